/*
 * Modal sign-in dialog. The constructor fills the form from shared settings and CurrentVariable,
 * and wires up a registration link and a session-switch handler. The sign-in handler checks the
 * entered account, stores it in CurrentVariable and runs the log-in connection. On success it
 * saves the account and closes the window. On every close the authentication result is copied into
 * a DialogResult property that hides the base one, so a caller reads success through a LoginWindow
 * reference, and a Windows session logon, logoff or console disconnect closes the dialog without
 * success.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media.Imaging;
using ImageViewerClient.GadgetModel.Utility;
using ImageViewerClient.GadgetModel.Common;
using ImageViewerClient.GadgetModel.Const;
using ImageViewerClient.ViewerCommon.Controller;
using log4net;
using Microsoft.Win32;
using System.Configuration;

namespace ImageViewerClient.ViewerCommon
{
    /// <summary>
    /// LoginWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class LoginWindow : Window
    {
        #region === メンバ変数 ===

        private static readonly ILog logger
            = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private InputCheck inputCheck;
        private UpDate_GlobalValues_UserSettings updateUsersettings;
        /// <summary>
        /// Becomes true only when the log-in connection returns NO_ERROR; it is reset to false at
        /// the start of each sign-in attempt.
        /// </summary>
        private bool resultUserAuthentication;
        #endregion

        #region == グローバル変数 ===
        /// <summary>
        /// Read only in the Loaded handler, so a caller must set it after construction and before
        /// the window is shown to lock the user ID box.
        /// </summary>
        public bool IsEditUserId = true;
        #endregion

        #region ***モディファイドダイアログリザルト***
        /// <summary>
        /// プロパティ DialogResult を新規にする(diagresult && preferresult)
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(DialogResultConverter))]
        new public bool? DialogResult { get; set; }
        #endregion

        #region  === Constructor ===
        /// <summary>
        /// LoginWindow
        /// </summary>
        public LoginWindow()
        {
            logger.Info("LoginWindow.xaml.cs-コンストラクタ　Stsrt");
            InitializeComponent();
            // SessionSwitch is a static system event. The handler closes this window when the
            // session changes. It is detached when the window closes.
            Microsoft.Win32.SystemEvents.SessionSwitch += new SessionSwitchEventHandler(SystemEvents_SessionSwitch);
            inputCheck = new InputCheck();
            
            updateUsersettings = new UpDate_GlobalValues_UserSettings();
            resultUserAuthentication = false;

            Title = SettingFilesValue.GetInstance.GadgetAppName;
            // The LoginLogo app setting is a file path; FileInfo.FullName resolves a relative one
            // against the process's current directory before it becomes an absolute URI.
            Logo.Source = new BitmapImage(new System.Uri(new FileInfo(System.Configuration.ConfigurationManager.AppSettings["LoginLogo"]).FullName));
            teb_LoginID.Text = SettingFilesValue.GetInstance.AccountID;

            // User ID input is capped at 256 characters and the password at 20.
            teb_UserId.MaxLength = 256;
            pab_Password.MaxLength = 20;

            teb_guidance.Text = SettingFilesValue.GetInstance.Guidance;

            //ユーザ登録案内
            hyperLinkRegister.Inlines.Add(SettingFilesValue.GetInstance.RegisterURL);
            hyperLinkRegister.Click += new RoutedEventHandler(hyperLinkRegister_Click);
            // The click handler opens this URI, so RegisterURL must be an absolute URI; the Uri
            // constructor throws for a relative string.
            hyperLinkRegister.NavigateUri = new Uri(SettingFilesValue.GetInstance.RegisterURL);

            // 初期値設定
            teb_UserId.Text = CurrentVariable.GetInstance.UserInfo.UserID;
            pab_Password.Password = CurrentVariable.GetInstance.UserInfo.Password;

            /******************************************************************************/
            Closed += (sender, e) => this.DialogResult = resultUserAuthentication;
            // Together with the handler just above, every close copies resultUserAuthentication
            // into the hidden DialogResult and detaches the session handler. That DialogResult is
            // a plain property, so it neither closes the window nor sets the base Window result.
            // After a successful sign-in the handler is already detached, and removing a delegate
            // that is not attached does nothing.
            Closed += (sender, e) => Microsoft.Win32.SystemEvents.SessionSwitch -= new SessionSwitchEventHandler(SystemEvents_SessionSwitch);
            but_SignIn.Click += new RoutedEventHandler(but_SignIn_Click);
            this.Loaded += new RoutedEventHandler(LoginWindow_Loaded);
            logger.Info("LoginWindow.xaml.cs-コンストラクタ　End");
        }
        #endregion

        #region === イベント===
        private void hyperLinkRegister_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Hyperlink link = sender as Hyperlink;
                if (link == null) return;
                // UseShellExecute hands the URI to the shell, which opens it with the default
                // handler; any failure is only logged.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(link.NavigateUri.AbsoluteUri) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                logger.ErrorFormat("Message:{0} Source:{1} StackTrace:{2}", ex.Message, ex.Source, ex.StackTrace);
            }
        }

        void LoginWindow_Loaded(object sender, RoutedEventArgs e)
        {
            teb_UserId.IsEnabled = IsEditUserId;
        }

        void but_SignIn_Click(object sender, RoutedEventArgs e)
        {
            logger.Info("LoginWindow.but_SignIn_Click　Start");

            WipeConnectionController wipeCtl = new WipeConnectionController();
            // Reset so that a failed retry after an earlier attempt cannot leave a stale true
            // behind.
            resultUserAuthentication = false;
            string CurrentSessionId = CurrentVariable.GetInstance.CurrentSessionId;
            string userid = teb_UserId.Text;
            string password = pab_Password.Password;
            bool isSave = (bool)chb_SavePassword.IsChecked;

            // When input validation fails a message is shown and nothing is stored or sent; the
            // window stays open.
            if (inputCheck.Account(userid, password) == false)
            {
                Messages.GetInstance.ShowMsg(Messages.GetInstance.getMessage("ASU-ASC-003-002"),MSG_TYPE.Information);
            }
            else
            {
                //ログイン情報に入力したアカウントをセットする（データを格納する）
                CurrentVariable.GetInstance.UserInfo.UserID = userid;
                CurrentVariable.GetInstance.UserInfo.Password = password;
                // Per-user pending-upload file path: folder, a slash, the user ID and the
                // extension. For example, folder "C:/up", user "abc" and extension ".dat" give
                // "C:/up/abc.dat".
                CurrentVariable.GetInstance.ImageUploadInfo.UnUploadFile =
                    CurrentVariable.GetInstance.ImageUploadInfo.UnUploadFolder + "/" + CurrentVariable.GetInstance.UserInfo.UserID + CurrentVariable.GetInstance.ImageUploadInfo.UnUploadExtension;

                //queryPIBの実行
                int iRet = wipeCtl.DoWIPEConnection(WIPE_CONNECTION_HELPER_NO.LOG_IN);
                // Connection and fatal errors are only logged, and a login error also shows a
                // message; in these cases the window stays open for another try. Any other code
                // closes the window with the result still false.
                switch (iRet)
                {
                    case WIPE_RESULT_CODES.NO_ERROR:
                        resultUserAuthentication = true;
                        break;
                    case WIPE_RESULT_CODES.CONNECTION_ERROR:
                    case WIPE_RESULT_CODES.WIPE_FATAL_ERROR:
                        logger.Error(Messages.GetInstance.getMessage("ASU-LOG-999-002",iRet.ToString()));
                        break;
                    case WIPE_RESULT_CODES.LOGIN_ERROR:
                        logger.Error(Messages.GetInstance.getMessage("ASU-LOG-999-003",iRet.ToString()));
                        Messages.GetInstance.ShowMsg(Messages.GetInstance.getMessage("ASU-ASC-003-001"),MSG_TYPE.Information);
                        break;
                    default:
                        logger.Error(Messages.GetInstance.getMessage("ASU-LOG-999-004",iRet.ToString()));
                        this.Close();
                        break;
                }

                //ログイン処理
                if (resultUserAuthentication == true)
                {
                    //storeUserData
                    CurrentVariable.GetInstance.UserInfo.PreUserID = userid;
                    CurrentVariable.GetInstance.UserInfo.PrePassword = password;

                    // The credentials go to the user settings update together with the
                    // save-password checkbox state. The session handler is then detached, and
                    // closing the window sets DialogResult to true.
                    updateUsersettings.Account(userid, password, isSave);
                    Microsoft.Win32.SystemEvents.SessionSwitch -= new SessionSwitchEventHandler(SystemEvents_SessionSwitch);
                    //closeWindow.
                    this.Close();
                }
                logger.Info("LoginWindow.but_SignIn_Click　End");
            }
        }
        #endregion

        #region ***ユーザーセッション切替を受けて、子ウインドウを閉じる***
        private void SystemEvents_SessionSwitch(object sender, SessionSwitchEventArgs e)
        {
            logger.Info("ユーザーセッション切替 開始");
            // Only these three reasons close the dialog; any other switch reason, such as
            // SessionLock, is logged and ignored.
            switch (e.Reason)
            {
                case SessionSwitchReason.ConsoleDisconnect:
                case SessionSwitchReason.SessionLogon:
                case SessionSwitchReason.SessionLogoff:
                    Close();
                    break;
            }
            logger.Info("ユーザーセッション切替 終了");
        }
        #endregion
    }
}
