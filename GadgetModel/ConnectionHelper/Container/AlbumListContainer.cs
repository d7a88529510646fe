using System;

namespace ImageViewerClient.GadgetModel.ConnectionHelper.Container
{
    /// <summary>
    ///  ==========================================================
    /// |    AlbumListContainerクラス                             |
    /// |                       対応バージョン: DORLEVIO Ver2.2.0|  
    /// |                        更新日: 2014/07/01                |
    ///  ----------------------------------------------------------
    /// </summary>
    public class AlbumListContainer
    {
        #region メンバフィールド

        /// <summary>
        /// Fields stay null until set, so readers must handle a partly filled entry.
        /// </summary>
        private string albumId = null;
        private string albumName = null;
        private string albumType = null;
        private string albumTopImage = null;
        /// <summary>
        /// -1 marks an entry that has no sort position assigned yet.
        /// </summary>
        private int albumSortIndex = -1;
        /// <summary>
        /// Left at DateTime.MinValue until set.
        /// </summary>
        private DateTime createDateTime;

        #endregion

        #region プロパティ

        public string AlbumId
        {
            get { return this.albumId; }
            set { this.albumId = value; }
        }

        public string AlbumName
        {
            get { return this.albumName; }
            set { this.albumName = value; }
        }

        public string AlbumType
        {
            get { return this.albumType; }
            set { this.albumType = value; }
        }

        public string AlbumTopImage
        {
            get { return this.albumTopImage; }
            set { this.albumTopImage = value; }
        }

        public int AlbumSortIndex
        {
            get { return this.albumSortIndex; }
            set { this.albumSortIndex = value; }
        }

        public DateTime CreateDateTime
        {
            get { return createDateTime; }
            set { createDateTime = value; }
        }

        #endregion
    }
}
