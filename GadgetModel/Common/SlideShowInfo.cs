/*
 * Holds slide show settings as plain properties, each of which reads and writes its own field with
 * no checks, so callers must keep the values consistent themselves.
 */
using System;
using System.Collections;

namespace ImageViewerClient.GadgetModel.Common
{
    /// <summary> 
    ///  ==========================================================
    /// |    SlideShowInfoクラス                                   |
    /// |                       対応バージョン: DORLEVIO Ver2.2.0|  
    /// |                        更新日: 2014/07/01                |
    ///  ----------------------------------------------------------
    /// </summary> 
    public class SlideShowInfo
    {
        #region メンバフィールド
        /// <summary>
        /// Plain fields with no locking, unlike WipeConnectionParameter, so concurrent use needs
        /// outside synchronisation.
        /// </summary>
        private int timeSpan;
        /// <summary>
        /// No range is enforced, so negative or zero values are stored as given.
        /// </summary>
        private int albumRange;
        /// <summary>
        /// The array reference is stored and returned as is, so changes a caller makes to its
        /// elements are seen through this property.
        /// </summary>
        private string[] albumIDs;
        /// <summary>動的配列</summary>
        private ArrayList imageURLs;
        /// <summary>
        /// Like the other int fields, this is zero until it is set.
        /// </summary>
        private int preAlbumRange;
        private int albumIndex;
        #endregion

        #region プロパティ

        public int TimeSpan
        {
            get { return this.timeSpan; }
            set { this.timeSpan = value; }
        }

        public int AlbumRange
        {
            get { return this.albumRange; }
            set { this.albumRange = value; }
        }

        public string[] AlbumIDs
        {
            get { return this.albumIDs; }
            set { this.albumIDs = value; }
        }

        /// <summary>動的配列 プロパティ</summary>
        public ArrayList ImageURLs
        {
            // ArrayList holds its items as object, so readers must cast each entry back to its own
            // type.
            get { return this.imageURLs; }
            set { this.imageURLs = value; }
        }

        public int PreAlbumRange
        {
            get { return this.preAlbumRange; }
            set { this.preAlbumRange = value; }
        }

        public int AlbumIndex
        {
            get { return this.albumIndex; }
            set { this.albumIndex = value; }
        }

        #endregion

    }
}
