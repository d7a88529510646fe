/*
 * Holds the state of one image upload as a plain property bag: two integer status codes, the
 * folder, extension and file name recorded as not uploaded, and a user capacity container. No
 * member validates, derives or links values, so callers own every field and its meaning.
 */
using ImageViewerClient.GadgetModel.ConnectionHelper.Container;

namespace ImageViewerClient.GadgetModel.Common
{
    public class ImageUpload
    {
        #region メンバフィールド
        /// <summary>
        /// Both status fields start at 0 until a caller sets them, and nothing here limits their
        /// range.
        /// </summary>
        private int preImageCheckStatus;
        private int imageUploadStatus;
        private string unUploadFolder;
        private string unUploadExtension;
        private string unUploadFile;
        /// <summary>
        /// Holds a reference only, so the getter returns the same object that was set.
        /// </summary>
        private UserCapacityContainer userCapacityContainer;
        #endregion

        #region プロパティ
        public int PreImageCheckStatus
        {
            set { this.preImageCheckStatus = value; }
            get { return this.preImageCheckStatus; }
        }

        public int ImageUploadStatus
        {
            set { this.imageUploadStatus = value; }
            get { return this.imageUploadStatus; }
        }

        public string UnUploadFolder
        {
            set { this.unUploadFolder = value; }
            get { return this.unUploadFolder; }
        }

        public string UnUploadExtension
        {
            set { this.unUploadExtension = value; }
            get { return this.unUploadExtension; }
        }

        public string UnUploadFile
        {
            set { this.unUploadFile = value; }
            get { return this.unUploadFile; }
        }

        public UserCapacityContainer UserCapacityContainer
        {
            set { this.userCapacityContainer = value; }
            get { return this.userCapacityContainer; }
        }

        #endregion
    }
}
