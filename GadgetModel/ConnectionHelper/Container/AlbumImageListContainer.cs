/*
 * Holds one entry of an album image list: an image ID, a display-order index and three thumbnail
 * URLs. Each is exposed through a get/set property that reads or writes its backing field with no
 * checks or conversion.
 */
namespace ImageViewerClient.GadgetModel.ConnectionHelper.Container
{
    /// <summary>アルバム画像一覧の結果内容格納オブジェクト</summary>
    public class AlbumImageListContainer
    {
        #region  メンバー変数
        /// <summary>
        /// The ID and the three URL fields stay null until assigned, so readers must expect null on
        /// an entry that was only partly filled.
        /// </summary>
        private string imageId = null;
        /// <summary>
        /// Starts at -1, not 0, so an entry whose order was never set is distinct from the first
        /// position.
        /// </summary>
        private int imageSortIndex = -1;
        private string smallThumbnailUrl = null;
        private string middleThumbnailUrl = null;
        private string largeThumbnailUrl = null;
        #endregion

        #region プロパティ

        ///<summary>画像ＩＤ(string)</summary>
        public string ImageId
        {
            get { return imageId; }
            set { imageId = value; }
        }

        ///<summary>表示順インデックス(int)</summary>
        public int ImageSortIndex
        {
            get { return imageSortIndex; }
            set { imageSortIndex = value; }
        }

        ///<summary>小サイズサムネイルURL (string)</summary>
        public string SmallThumbnailUrl
        {
            get { return smallThumbnailUrl; }
            set { smallThumbnailUrl = value; }
        }

        ///<summary>中サイズサムネイルURL (string)</summary>
        public string MiddleThumbnailUrl
        {
            get { return middleThumbnailUrl; }
            set { middleThumbnailUrl = value; }
        }

        ///<summary>大サイズサムネイルURL (string)</summary>
        public string LargeThumbnailUrl
        {
            get { return largeThumbnailUrl; }
            set { largeThumbnailUrl = value; }
        }
        #endregion
    }
}
