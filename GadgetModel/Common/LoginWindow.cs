/*
 * Carries the data for a login screen: a WPF BitmapImage logo, a guidance text and an account ID,
 * each exposed through a plain get/set property with no checks.
 */
using System.Windows.Media.Imaging;

namespace ImageViewerClient.GadgetModel.Common
{
    /// <summary> 
    ///  ==========================================================
    /// |    LoginWindowクラス                                    |
    /// |                       対応バージョン: DORLEVIO Ver2.2.0|  
    /// |                        更新日: 2016/10/25                |
    ///  ----------------------------------------------------------
    /// </summary> 
    public class LoginWindow
    {
        /// <summary>
        /// All three fields stay null until set, so anything that reads them must cope with null.
        /// </summary>
        private BitmapImage logoLogIn;
        private string guidance;
        private string accountID;

        #region プロパティ

        public BitmapImage LogoLogIn
        {
            set { this.logoLogIn = value; }
            get { return this.logoLogIn; }
        }

        public string Guidance
        {
            set { this.guidance = value; }
            get { return this.guidance; }
        }

        public string AccountID
        {
            set { this.accountID = value; }
            get { return this.accountID; }
        }

        #endregion
    }
}
