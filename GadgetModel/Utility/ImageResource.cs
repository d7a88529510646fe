/*
 * Loads three icons once, from file paths in the application settings, when the singleton is first
 * requested, and hands them out through locked properties. GetInstance uses double-checked locking
 * and the private constructor does the loading, so the first caller pays for the file reads.
 */
using System;
using System.Drawing;
using System.Configuration;

namespace ImageViewerClient.GadgetModel.Utility
{
    /// <summary> 
    ///  ==========================================================
    /// |    ImageResource                                        |
    /// |                       対応バージョン: DORLEVIO Ver2.2.0|  
    /// |                        更新日: 2016/10/25                |
    ///  ----------------------------------------------------------
    /// </summary>
    public sealed class ImageResource
    {
        //ロガー取得
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        private static volatile ImageResource _icoInstance;
        private static object syncRoot = new Object();
        /// <summary>
        /// The icon fields are static even though instance properties reach them, so they belong to
        /// the type as well as to the single instance.
        /// </summary>
        private static System.Drawing.Icon normalIcon;
        private static System.Drawing.Icon uploadIcon1;
        private static System.Drawing.Icon uploadIcon2;

        private ImageResource()
        {
            setImageResourceData();
        }

        public static ImageResource GetInstance
        {
            get
            {
                if (_icoInstance == null)
                {
                    // If loading an icon throws inside the constructor, the exception leaves
                    // GetInstance, _icoInstance stays null, and the next call tries the whole load
                    // again.
                    lock (syncRoot)
                    {
                        if (_icoInstance == null) 
                            _icoInstance = new ImageResource();
                    }
                }

                return _icoInstance;
            }
        }

        public System.Drawing.Icon NormalIcon
        {
            set 
            {
                // The icon object is shared rather than copied, so every caller gets the same Icon
                // instance.
                lock (syncRoot)
                {
                    normalIcon = value;
                }
            }
            get
            {
                lock (syncRoot)
                {
                    return normalIcon;
                }
            }
        }

        public System.Drawing.Icon UploadIcon1
        {
            set
            {
                lock (syncRoot)
                {
                    uploadIcon1 = value;
                }
            }
            get
            {
                lock (syncRoot)
                {
                    return uploadIcon1;
                }
            }
        }

        public System.Drawing.Icon UploadIcon2
        {
            set
            {
                lock (syncRoot)
                {
                    uploadIcon2 = value;
                }
            }
            get
            {
                lock (syncRoot)
                {
                    return uploadIcon2;
                }
            }
        }

        private void setImageResourceData()
        {
            logger.Debug("タスクトレイアイコンの読み込み開始");
            
            // Monitor locks are reentrant, so taking syncRoot here and again in each setter, while
            // GetInstance already holds it, does not deadlock on the same thread.
            lock (syncRoot)
            {
                // Each path comes from AppSettings; a missing key or unreadable file makes the
                // Icon constructor throw, and icons set before that stay assigned in the static
                // fields.
                this.NormalIcon = new System.Drawing.Icon(ConfigurationManager.AppSettings["AppIconPath"]);
                this.UploadIcon1 = new System.Drawing.Icon(ConfigurationManager.AppSettings["UploadIconPath_1"]);
                this.UploadIcon2 = new System.Drawing.Icon(ConfigurationManager.AppSettings["UploadIconPath_2"]);
            }

            logger.Debug("タスクトレイアイコンの読み込み終了");
        }
    }
}
