/*
 * Runs the application's startup and shutdown. On startup it keeps a single instance through a
 * named mutex, validates the configuration and the per-user settings file, then runs a
 * BackgroundWorker that checks for newer modules and campaign files while a modal loading dialog
 * blocks OnStartup. Only when that worker leaves bwAutoVersionUpResult true does startup start a
 * WIPE session, authenticate the user and show the ViewerGadget, whose settings events come back
 * to this class to rebuild the gadget for a new user. Shared state lives in the CurrentVariable
 * and SettingFilesValue singletons, which OnExit saves in part and then clears after releasing the
 * mutex and closing the windows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Threading;
using System.Xml;
using ImageViewerClient.AlbumViewer;
using ImageViewerClient.GadgetModel;
using ImageViewerClient.GadgetModel.Common;
using ImageViewerClient.GadgetModel.Const;
using ImageViewerClient.GadgetModel.ConnectionHelper;
using ImageViewerClient.GadgetModel.ConnectionHelper.VersionUp;
using ImageViewerClient.GadgetModel.Utility;
using ImageViewerClient.PhotoViewer;
using Ionic.Zip;
using ImageViewerClient.ViewerCommon;
using ImageViewerClient.ViewerCommon.Controller;
namespace ImageViewerClient
{
    /// <summary>
    /// App.xaml の相互作用ロジック
    /// </summary>
    public partial class App : System.Windows.Application
    {
        /// <summary>
        /// Shared log4net logger for every method here. It is named after the declaring type
        /// through reflection, so all entries carry the App class name.
        /// </summary>
        static readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Named mutex held from IsRunningForApplication until OnExit. It is non-null only while
        /// this process owns it, which is what lets OnExit release it without checking ownership
        /// again.
        /// </summary>
        private static Mutex mutexObject;

        /// <summary>
        /// Prefix of the mutex name. Two processes count as the same application only when this
        /// prefix and the suffix appended in IsRunningForApplication match exactly.
        /// </summary>
        private static string strAppConstName = "AutoStorageUploader";

        /// <summary>
        /// Runs _bwAutoVersionUp_DoWork off the UI thread. OnStartup starts it once, and
        /// _bwAutoVersionUp_RunWorkerCompleted can start it again when the user asks to retry after
        /// a timeout or connection error.
        /// </summary>
        private BackgroundWorker _bwAutoVersionUp;

        /// <summary>
        /// Modal dialog shown while the worker runs. OnStartup waits in its ShowDialog until the
        /// completed handler hides it, and OnExit closes it if the field is still set.
        /// </summary>
        private ImageViewerClient.ViewerCommon.LoadingDialog _loadingDialog;

        /// <summary>
        /// Gate that OnStartup reads after the loading dialog returns; startup goes on to the WIPE
        /// session and login only when it is true. DoWork sets it when campaign or order-link files
        /// were updated, and the completed handler sets it on NO_ERROR and clears it on unknown
        /// codes. It starts false and is not reset before a retry.
        /// </summary>
        private bool bwAutoVersionUpResult;

        /// <summary>
        /// ダイアログ操作結果 Get/Set
        /// </summary>
        [TypeConverter(typeof(DialogResultConverter))]
        public bool? DialogResult { get; set; }
        /// <summary>
        /// 起動処理
        /// </summary>
        protected override void OnStartup(StartupEventArgs e)
        {

            // Startup runs strictly in this order: exception hooks, single-instance check, file
            // checks, version-up worker behind the loading dialog, WIPE session start,
            // authentication, gadget. Each failure calls Shutdown, which does not return early
            // from this method, so every branch still reaches the closing log line.
            logger.Info("■Application起動処理を開始します■");

            //呼ばれないので有効にする必要あり(デフォルト有効にしておく)
            this.DispatcherUnhandledException += new DispatcherUnhandledExceptionEventHandler(App_DispatcherUnhandledException);
            // Both hooks are registered before any other step, so a failure in the checks, in the
            // worker's completed handler or in the login is logged and ends the application
            // through the handlers further down.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

            // A true result means another process already owns the named mutex, or the mutex could
            // not be created. This instance then shows the error, tries to bring the running
            // gadget to the front and shuts down without touching any settings file.
            if (this.IsRunningForApplication())
            {
                logger.Error(Messages.GetInstance.getMessage("ASU-ASC-999-004"));

                Messages.GetInstance.ShowMsg(Messages.GetInstance.getMessage("ASU-ASC-999-004"), MSG_TYPE.Error);

                // WakeupWindow is static and finds the other instance by process name and window
                // title, so it works even though this instance has created no window.
                App.WakeupWindow();

                this.Shutdown();
            }
            else
            {
                // 自動バージョンアップ処理
                // デーモン処理
                _bwAutoVersionUp = new BackgroundWorker();
                // The handlers are attached here, but the worker is only started further down,
                // after every file check has passed.
                _bwAutoVersionUp.DoWork += new DoWorkEventHandler(_bwAutoVersionUp_DoWork);
                _bwAutoVersionUp.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_bwAutoVersionUp_RunWorkerCompleted);

                // メッセージファイル検証
                logger.Debug("メッセージファイル検証");
                // The message file path comes from the MessageFilePath app setting. When that file
                // is missing, startup ends before checkFileInfo or the user settings check runs.
                if (File.Exists(ConfigurationManager.AppSettings["MessageFilePath"]))
                {
                    // checkFileInfo stops at the first missing or unparsable setting. Only after
                    // it passes is the per-user settings file copied from the template under the
                    // working directory if needed, checked, and bound to the UserSettings
                    // resource.
                    if (this.checkFileInfo())
                    {
                        // ユーザ設定ファイル検証＆コピー

                        this.checkUserSettingsFile(SettingFilesValue.GetInstance.GetAppUserConfigPath + "\\" + ConfigurationManager.AppSettings["UserSettingsFile"]
                                                , Environment.CurrentDirectory + "\\" + ConfigurationManager.AppSettings["MotoUserSettingsFile"]);


                        //Wipe connection 作成

                        CurrentVariable.GetInstance.WipeConnectionHelper = new GadgetModel.ConnectionHelper.WipeConnectionHelper();
                        
                            // 自動バージョンアップ情報データ取得＆VAnPの実行
                            _bwAutoVersionUp.RunWorkerAsync();

                            // The completed handler runs on this UI thread inside ShowDialog's
                            // message loop. The dialog therefore keeps the UI responsive while
                            // DoWork runs, and it returns once the handler hides it. During a
                            // retry the handler leaves it shown.
                            _loadingDialog = new LoadingDialog();
                            _loadingDialog.ShowDialog();
                            // Startup continues only while the gate is true. The default error
                            // branch forces it false, NO_ERROR sets it, and the other result codes
                            // leave whatever DoWork wrote. On a first run that is false unless a
                            // campaign or order-link update arrived.
                            if(bwAutoVersionUpResult)
                            {
                                // The session id is cleared before the WIPE start call. OnExit
                                // sends END_WIPE_CONNECTION only when the id is non-empty by then,
                                // so a run that never gets an id ends no session.
                                CurrentVariable.GetInstance.CurrentSessionId = string.Empty;
                                //Wipeセッション開始
                                int result = new WipeConnectionController().DoWIPEConnection(WIPE_CONNECTION_HELPER_NO.START_WIPE_CONNECTION);

                                // Any code other than NO_ERROR is logged with the numeric result,
                                // and the application ends without a message box.
                                if (result == WIPE_RESULT_CODES.NO_ERROR)
                                {
                                     
                                    // Authentication comes only after the WIPE session has
                                    // started, and the gadget is created only when it succeeds.
                                    UserAuthenticationController uac = new UserAuthenticationController();
                                   if( uac.doUserAuthentication())
                                    {
                                        //ガジェット
                                        ViewerGadget gadgetWindow = new ViewerGadget();
                                        // Both settings events are wired to this class so that a
                                        // user change made in the settings window can rebuild the
                                        // gadget through loginChangeUser. loginChangeUser wires
                                        // the same two handlers onto the replacement gadget.
                                        gadgetWindow.ApplyConfigSettingsEvent += this.slideshow_ApplyConfigSettingsEvent;
                                        gadgetWindow.OkConfigSettingsEvent += this.slideshow_OkConfigSettingsEvent;
                                        gadgetWindow.Show();

                                        // 起動引数「/navigation」の場合、各画面を個別に開くナビゲーション画面も表示する
                                        if (e.Args.Contains("/navigation"))
                                        {
                                            // Enumerable.Contains compares each argument with
                                            // default string equality. Only an argument that is
                                            // exactly /navigation, lower case included, opens this
                                            // extra window beside the gadget.
                                            new ImageViewerClient.AutoStorageUploader.WindowNavigation().Show();
                                        }
                                    }
                                    else
                                    {
                                        // This log line reads
                                        // CurrentVariable.GetInstance.UserInfo.UserID, so it
                                        // relies on UserInfo being set after a failed
                                        // authentication.
                                        logger.Error(Messages.GetInstance.getMessage("ASU-LOG-999-003", CurrentVariable.GetInstance.UserInfo.UserID));
                                        this.Shutdown();
                                    }
                                }
                                else
                                {
                                    // The WIPE result code goes into the log message, so the log
                                    // shows which code stopped startup.
                                    logger.Error(Messages.GetInstance.getMessage("ASU-LOG-999-002", result));
                                    this.Shutdown();
                                }
                            }
                            else
                            {
                                // Reached when the worker left the gate false. The completed
                                // handler has already shown any message, so this branch only shuts
                                // down.
                                this.Shutdown();
                            }
                        
                    }
                    else
                    {
                        logger.Error("設定ファイルの読み込みでエラーが発生しました。アプリケーションを終了します。");
                        Messages.GetInstance.ShowMsg(Messages.GetInstance.getMessage("ASU-ASC-999-002"), MSG_TYPE.Error);
                        this.Shutdown();
                    }
                }
                else
                {
                    // Both file-check failures show the same ASU-ASC-999-002 message to the user.
                    // Only the log text tells the message-file case apart from the checkFileInfo
                    // case.
                    logger.Error("メッセージファイルの読み込みでエラーが発生しました。アプリケーションを終了します。");
                    Messages.GetInstance.ShowMsg(Messages.GetInstance.getMessage("ASU-ASC-999-002"), MSG_TYPE.Error);
                    this.Shutdown();
                }
            }
            logger.Info("■Application起動処理を終了します■");
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        protected override void OnExit(ExitEventArgs e)
        {
            // Shutdown runs as a fixed sequence inside one try. The first unexpected exception is
            // logged with its stack trace and skips every later step. The settings save and the
            // upload-list step each have an inner catch, so their own failures do not stop the
            // rest.
            logger.Info("■Application終了処理を開始します■");

            try
            {
                #region Loadingの閉じ

                // This covers exits where startup shut down while the loading dialog was still
                // set. The field is set to null so the dialog is not closed a second time.
                if (_loadingDialog != null)
                {
                    _loadingDialog.Close();
                    _loadingDialog = null;
                }

                #endregion Loadingの閉じ

                #region ミューテックスの解放

                logger.Debug("ミューテックス解放");
                // The mutex was acquired on the UI thread, and OnExit also runs there; a mutex
                // must be released by the thread that owns it. A second instance has already set
                // the field to null in IsRunningForApplication and skips this step.
                if (mutexObject != null)
                {
                    mutexObject.ReleaseMutex();
                    mutexObject.Close();
                    mutexObject = null;
                }

                #endregion ミューテックスの解放

                #region ユーザー設定ファイル更新

                logger.Debug("ユーザ情報設定ファイル更新");

                try
                {
                    // The file is loaded fresh from disk. PreAlbumID and the gadget's previous
                    // left and top positions are written into it through
                    // UpDate_GlobalValues_UserSettings, and it is saved once. The FindResource
                    // lookup only decides whether the save happens.
                    if (File.Exists(CurrentVariable.GetInstance.UserSettingsFile))
                    {
                        XmlDataProvider userSettingsProvider = (XmlDataProvider)Application.Current.FindResource("UserSettings");
                        if (userSettingsProvider != null)
                        {
                            XmlDocument userSettingsDoc = new XmlDocument();
                            userSettingsDoc.Load(CurrentVariable.GetInstance.UserSettingsFile);

                            //PreAlbumIDの格納
                            new UpDate_GlobalValues_UserSettings().UpDateXmlNode(userSettingsDoc, "PreviousAlbumID", CurrentVariable.GetInstance.PreAlbumID);
                            new UpDate_GlobalValues_UserSettings().UpDateXmlNode(userSettingsDoc, "PreviousViewerGadgetLeftLocation", CurrentVariable.GetInstance.PreViewerGadgetLeftLocation);
                            new UpDate_GlobalValues_UserSettings().UpDateXmlNode(userSettingsDoc, "PreviousViewerGadgetTopLocation", CurrentVariable.GetInstance.PreViewerGadgetTopLocation);
                            userSettingsDoc.Save(CurrentVariable.GetInstance.UserSettingsFile);
                        }
                    }
                }
                catch (XmlException)
                {
                    // Only XmlException is caught here. A file or access error falls through to
                    // the outer catch and skips every remaining shutdown step.
                    logger.Error("ユーザー設定ファイルの保存に失敗しました。");
                }

                #endregion ユーザー設定ファイル更新

                #region アップロード用未処理リスト

                logger.Debug("アップロード未処理リストファイル更新");

                logger.Debug("List:画像Upload前の「アップロード未処理リスト情報」に、" + CurrentVariable.GetInstance.LstUnUploadFileInfo.Count.ToString() + "件存在します。");

                try
                {
                    // There are three outcomes for the pending upload list. With entries and
                    // IsListSavingAutomatically set, the list is written without asking. With
                    // entries otherwise, the user chooses. With no entries, any existing list file
                    // is deleted.
                    logger.Info("LstUnUploadFileInfo.Count = " + CurrentVariable.GetInstance.LstUnUploadFileInfo.Count);
                    if (CurrentVariable.GetInstance.LstUnUploadFileInfo.Count > 0)
                    {
                        if (CurrentVariable.GetInstance.IsListSavingAutomatically)
                        {
                            logger.Info("「アップロード未処理リストファイル」を自動保存します。");
                            new ImageUploadController().writeUnUploadFile();
                        }
                        else
                        {
                            // MessageBoxResult.No is the default button. Pressing Enter therefore
                            // takes the No branch, which deletes the UnUploadFile and drops the
                            // pending entries.
                            MessageBoxResult result = System.Windows.MessageBox.Show(Messages.GetInstance.getMessage("ASU-ASC-005-001")
                                                ,SettingFilesValue.GetInstance.GadgetAppName
                                                ,MessageBoxButton.YesNo
                                                ,MessageBoxImage.Warning
                                                ,MessageBoxResult.No);
                            if (result.Equals(MessageBoxResult.Yes))
                            {
                                logger.Info("「アップロード未処理リストファイル」を保存します。");
                                new ImageUploadController().writeUnUploadFile();
                            }
                            else
                            {
                                logger.Info("「アップロード未処理リストファイル」を削除します。");
                                // loginChangeUser reloads the list from this same UnUploadFile
                                // path whenever the file exists, so deleting the file is what
                                // actually drops the entries.
                                File.Delete(CurrentVariable.GetInstance.ImageUploadInfo.UnUploadFile);
                            } 
                        }
                    }
                    else
                    {
                        if (File.Exists(CurrentVariable.GetInstance.ImageUploadInfo.UnUploadFile))
                        {
                            File.Delete(CurrentVariable.GetInstance.ImageUploadInfo.UnUploadFile);
                        }
                    }
                }
                catch (Exception)
                {
                    // Any exception in the list step, including one from writeUnUploadFile or from
                    // the deletes, is logged without its detail, and shutdown continues with
                    // closing the windows.
                    logger.Error("アップロード未処理リストファイルの更新に失敗しました。");
                }
                #endregion アップロード用未処理リスト

                #region 各画面の処理

                logger.Debug("アルバム一覧画面（UI_ALBUMLIST）orアルバム内画像表示画面（UI_ALBUMIMAGELIST）を閉じる");
                // Each window type is looked up with FirstOrDefault, so only the first open window
                // of each type is closed. The order is album window, then settings window, then
                // gadget.
                ViewerWindow albumWindow = Application.Current.Windows.OfType<ViewerWindow>().FirstOrDefault();
                if (albumWindow != null)
                {
                    albumWindow.Close();
                }

                logger.Debug("アプリケーション設定画面（UI_SETTING）を閉じる");
                SettingWindow settingWindow = Application.Current.Windows.OfType<SettingWindow>().FirstOrDefault();
                if (settingWindow != null)
                {
                    settingWindow.Close();
                }

                logger.Debug("ガジェット（UI_UPLOAD）を閉じる");
                ViewerGadget gadgetWindow = Application.Current.Windows.OfType<ViewerGadget>().FirstOrDefault();
                if (gadgetWindow != null)
                {
                    gadgetWindow.Close();
                }

                #endregion 各画面の処理

                #region WIPEセッション

                logger.Debug("WIPEセッション終了");
                // The END call is sent only if a session id was obtained after startup cleared it.
                // The id is then set to null so the session is not ended twice.
                if (!string.IsNullOrEmpty(CurrentVariable.GetInstance.CurrentSessionId))
                {
                    new WipeConnectionController().DoWIPEConnection(WIPE_CONNECTION_HELPER_NO.END_WIPE_CONNECTION);
                    CurrentVariable.GetInstance.CurrentSessionId = null;
                }

                #endregion WIPEセッション

                #region タスクアイコン

                logger.Debug("タスクトレイのアイコン非表示");
                if (CurrentVariable.GetInstance.NotifyIcon != null)
                {
                    // Visible is set to false before Dispose, the same two steps loginChangeUser
                    // uses before it builds a new gadget.
                    CurrentVariable.GetInstance.NotifyIcon.Visible = false;
                    CurrentVariable.GetInstance.NotifyIcon.Dispose();
                }

                #endregion タスクアイコン

                #region 各情報クリア

                // The singleton state is cleared last because the steps above still read
                // ImageUploadInfo, UserSettingsFile and LstUnUploadFileInfo. Moving these lines
                // earlier would break the settings save and the list step. LstUnUploadFileInfo is
                // cleared rather than set to null, so it must not be null here.
                CurrentVariable.GetInstance.ProxyInfo = null;
                CurrentVariable.GetInstance.ImageUploadInfo = null;
                CurrentVariable.GetInstance.LstUnUploadFileInfo.Clear();
                CurrentVariable.GetInstance.SlideShowInfo = null;
                CurrentVariable.GetInstance.UserInfo = null;
                CurrentVariable.GetInstance.UserSettingsFile = null;
                CurrentVariable.GetInstance.WipeConnectionHelper = null;

                #endregion 各情報クリア
            }
            catch (Exception ex)
            {
                // Uses the same message, source and stack-trace layout as
                // App_DispatcherUnhandledException, so shutdown failures and unhandled errors read
                // alike in the log.
                logger.ErrorFormat("Message:{0} Source:{1} StackTrace:{2}", ex.Message, ex.Source, ex.StackTrace);
            }

            logger.Info("■Application終了処理を終了します■");
        }

        /// <summary>
        /// ガジェット状態を更新しサムネイル表示を更新
        /// </summary>
        /// <param name="sender">SlideShowSettingsView</param>
        /// <param name="e">イベント引数</param>
        private void slideshow_OkConfigSettingsEvent(object sender, RoutedEventArgs e)
        {
            // OK in the settings window rebuilds the gadget only when ChangeUser was set. This
            // handler leaves OnApplyFlg unchanged.
            if (CurrentVariable.GetInstance.ChangeUser)
            {
                this.loginChangeUser();
            }
        }

        /// <summary>
        /// ガジェット状態を更新しサムネイル表示を更新
        /// </summary>
        /// <param name="sender">SlideShowSettingsView</param>
        /// <param name="e">イベント引数</param>
        private void slideshow_ApplyConfigSettingsEvent(object sender, RoutedEventArgs e)
        {
            // Apply rebuilds the gadget in the same way and then sets OnApplyFlg. The flag is set
            // after loginChangeUser runs, so the check inside loginChangeUser sees the value left
            // by an earlier Apply.
            if (CurrentVariable.GetInstance.ChangeUser)
            {
                this.loginChangeUser();
            }

            CurrentVariable.GetInstance.OnApplyFlg = true;
        }

        #region 自動バージョンアップ処理

        /// <summary>
        /// 自動バージョンアップ処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">DoWorkEventArgs</param>
        private void _bwAutoVersionUp_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and reports only through e.Result and
            // bwAutoVersionUpResult. It first checks the ASU_Vup module. If that module is
            // current, it checks the campaign files and then, in a finally block, the order-link
            // file, each against the version stored in the local AutoVersion document. An
            // exception not caught here arrives in e.Error and is rethrown by the completed
            // handler.
            logger.Info("自動バージョンアップ処理 開始");

            // FATAL_ERROR is the code reported if either AutoVersion document fails to parse.
            // e.Result starts at 0, and every path below overwrites it.
            int resultCode = VER_UP_RESULT_CODES.FATAL_ERROR;
            e.Result = 0;

            StringBuilder cuVersion = new StringBuilder();

            XmlDocument loadXmlDoc = new XmlDocument();
            XmlDocument localXmlDoc = new XmlDocument();

            #region 1. AutoVersion.xmlの確認

            // There are two copies of the management file. The one under the working directory is
            // read for reference versions. The one in the download folder records the versions
            // last received. The local copy is created from the first when missing, so on a first
            // run both hold the same versions.
            string srvAutoVersion = System.Environment.CurrentDirectory + "\\" + ConfigurationManager.AppSettings["VerUp_ManagementFile"];
            string localAutoVersion = SettingFilesValue.GetInstance.VerUp_DownloadPath + "\\" + ConfigurationManager.AppSettings["VerUp_ManagementFile"];

            // A missing reference file is only logged here; the copy and the Load calls below
            // still use its path.
            if (!File.Exists(srvAutoVersion))
            {
                logger.Info(Messages.GetInstance.getMessage("ASU-LOG-001-002", "AutoVersionファイル【AutoVersion.xml】", "存在しません"));
            }

            if (!Directory.Exists(SettingFilesValue.GetInstance.VerUp_DownloadPath))
            {
                // The download folder is created before the copy below and before any module is
                // downloaded into it.
                Directory.CreateDirectory(SettingFilesValue.GetInstance.VerUp_DownloadPath);

                logger.Info("Folder:" + SettingFilesValue.GetInstance.VerUp_DownloadPath + "を作成しました。");
            }

            //download\AutoVersion.xmlファイルが存在しない場合はコピーする
            if (!File.Exists(localAutoVersion))
            {
                File.Copy(srvAutoVersion, localAutoVersion, true);
            }

            // Only XmlException is handled here. The worker then reports FATAL_ERROR, and the
            // completed handler takes its default branch.
            try
            {
                loadXmlDoc.Load(srvAutoVersion);
                localXmlDoc.Load(localAutoVersion);
            }
            catch(XmlException ex)
            {
                logger.Error("AutoVersionファイル【AutoVersion.xml】:" + ex.Message);
                e.Result = resultCode;
                return;
            }

            // The text of the first ASU_Vup element in the reference document is sent as the
            // current version of the Vup module. Item(0) expects that element to exist.
            string srvAsuVup = loadXmlDoc.GetElementsByTagName("ASU_Vup").Item(0).InnerText;
            UpDate_GlobalValues_UserSettings xmlUpdater = new UpDate_GlobalValues_UserSettings();

            // Vupモジュール本体ファイル（ASUVup.exe）でバージョンアップ
            resultCode = versionUpConnectionAsync(
                    SettingFilesValue.GetInstance.VerUp_ASU_Vup_SoftwareId,
                    srvAsuVup,
                    SettingFilesValue.GetInstance.VerUp_DownloadPath + "\\" + SettingFilesValue.GetInstance.VerUp_FileName_ASU_Vup,
                    out cuVersion);

            #endregion

            // A newer Vup module was downloaded into the download folder, so it is launched and
            // NEWEST_MODULE_EXIST is reported. The completed handler does nothing for that code,
            // so the gate keeps its previous value, normally false, and OnStartup shuts this
            // instance down.
            if (resultCode == VER_UP_RESULT_CODES.NO_ERROR_NEWEST_MODULE_EXIST)
            {
                // OS判定
                OperatingSystem objOS = Environment.OSVersion;
                // On Windows NT with major version 5 the module is simply started. From major
                // version 6 it is started with the RunAs verb, which needs UseShellExecute set to
                // true, and the worker waits for it to exit before reporting. On any other
                // platform nothing is launched, but the same log line and result follow.
                if (objOS.Platform == PlatformID.Win32NT)
                {
                    if (objOS.Version.Major == 5)           // XP OSが5.0、5.1、5.2
                    {
                        // Vupモジュール(バージョンアップ実施)
                        Process.Start(SettingFilesValue.GetInstance.VerUp_DownloadPath + "\\" + SettingFilesValue.GetInstance.VerUp_FileName_ASU_Vup);
                    }
                    else if (objOS.Version.Major >= 6)      // Vista、7、Server2008、Server2008R2 OSが6.0、6.1、以降(10等)
                    {
                        Process p = new Process();
                        p.StartInfo.FileName =  SettingFilesValue.GetInstance.VerUp_DownloadPath + "\\" + SettingFilesValue.GetInstance.VerUp_FileName_ASU_Vup;
                        p.StartInfo.Verb = "RunAs";
                        p.StartInfo.UseShellExecute = true;
                        p.Start();
                        p.WaitForExit();
                        p.Close();
                    }
                }
                // The log line names the module file from SettingFilesValue. e.Result carries
                // NEWEST_MODULE_EXIST back to the completed handler.
                logger.Info(Messages.GetInstance.getMessage("ASU-LOG-003-001", SettingFilesValue.GetInstance.VerUp_FileName_ASU_Vup));
                e.Result = resultCode;
                return;
            }
            else if (VER_UP_RESULT_CODES.NO_ERROR == resultCode)
            {
                // 最新

                try
                {
                    #region 2.キャンペーン情報

                    // CampaignInfoフォルダ
                    if (!Directory.Exists(SettingFilesValue.GetInstance.CampaignInfoPath))
                    {
                        Directory.CreateDirectory(SettingFilesValue.GetInstance.CampaignInfoPath);

                        logger.Info("Folder:" + SettingFilesValue.GetInstance.CampaignInfoPath + "を作成しました。");
                    }
                    // 広告画像ファイル
                    string localLinkImagePath = SettingFilesValue.GetInstance.CampaignInfoPath + "\\" + ConfigurationManager.AppSettings["VerUp_Campaign_UploaderLinkImage"];
                    // When the local campaign image is missing, it is copied from the
                    // LinkImagePath file. The local document's CampaignInfo version is also set to
                    // the reference version and saved, so the version check below starts from the
                    // reference value.
                    if (!File.Exists(localLinkImagePath))
                    {
                        File.Copy(ConfigurationManager.AppSettings["LinkImagePath"], localLinkImagePath, true);

                        // ローカルの最新ファイルの追加
                        xmlUpdater.UpDateXmlNode(localXmlDoc, "CampaignInfo",
                            loadXmlDoc.GetElementsByTagName("CampaignInfo").Item(0).InnerText);
                        localXmlDoc.Save(localAutoVersion); 
                    }
                    // [キャンペーン情報]ジャンプ情報
                    string localAppCampaignInfo = SettingFilesValue.GetInstance.CampaignInfoPath + "\\" + ConfigurationManager.AppSettings["VerUp_Campaig_AppCampaignInfo"];
                    // The campaign ini gets the same seeding. Its CampaignUrl is also pushed into
                    // SettingFilesValue right away from the new copy.
                    if (!File.Exists(localAppCampaignInfo))
                    {
                        File.Copy(ConfigurationManager.AppSettings["LinkOnUpLoaderPath"], localAppCampaignInfo, true);

                        // ローカルの最新ファイルの追加
                        xmlUpdater.UpDateXmlNode(localXmlDoc, "CampaignInfo",
                            loadXmlDoc.GetElementsByTagName("CampaignInfo").Item(0).InnerText);
                        localXmlDoc.Save(localAutoVersion);

                        // [キャンペーン情報]のCampaignUrlの設定を行う(個別バージョンアップ対策)
                        IniFile cu_linkOnUpLoaderIniFile = new IniFile(SettingFilesValue.GetInstance.CampaignInfoPath + "\\" + ConfigurationManager.AppSettings["VerUp_Campaig_AppCampaignInfo"]);
                        SettingFilesValue.GetInstance.setCampaignUri(cu_linkOnUpLoaderIniFile.IniReadValue("Campaign", "CampaignUrl"));
                    }

                    // The campaign version sent is read from the local document after the seeding
                    // above. A freshly seeded file is therefore always checked with the reference
                    // version.
                    string loadCampaignInfo = localXmlDoc.GetElementsByTagName("CampaignInfo").Item(0).InnerText;
                    resultCode = versionUpConnectionAsync(
                            SettingFilesValue.GetInstance.VerUp_CampaignInfo_SoftwareId,
                            loadCampaignInfo,
                            SettingFilesValue.GetInstance.VerUp_DownloadPath + "\\" + SettingFilesValue.GetInstance.VerUp_FileName_CampaignInfo,
                            out cuVersion);
                    // When a newer campaign archive arrives, the zip is read with Shift_JIS entry
                    // names and extracted into the download folder. Any entry that
                    // isEntryInsideFolder rejects is skipped.
                    if (resultCode == VER_UP_RESULT_CODES.NO_ERROR_NEWEST_MODULE_EXIST)
                    {
                        // キャンペーン関連ファイルの解凍
                        using (ZipFile zip1 = ZipFile.Read(SettingFilesValue.GetInstance.VerUp_DownloadPath + "\\" + SettingFilesValue.GetInstance.VerUp_FileName_CampaignInfo, new ReadOptions { Encoding = System.Text.Encoding.GetEncoding("shift_jis") }))
                        {
                            //上書きコピー
                            zip1.ExtractExistingFile = ExtractExistingFileAction.OverwriteSilently;
                            // Entries are extracted one at a time so that each name can be checked
                            // first; the overwrite action is passed per entry as well.
                            string runpath = SettingFilesValue.GetInstance.VerUp_DownloadPath;
                            foreach (ZipEntry entry in zip1)
                            {
                                // For example, an entry named ..\x.ini resolves outside runpath,
                                // so it is logged and skipped instead of written.
                                if (!isEntryInsideFolder(runpath, entry.FileName))
                                {
                                    logger.Error("キャンペーン情報の展開対象外のエントリ:" + entry.FileName);
                                    continue;
                                }
                                entry.Extract(runpath, ExtractExistingFileAction.OverwriteSilently);
                            }
                        }

                        // [広告用商材リンク]のCampaignUrlの設定を行う
                        if (File.Exists(ConfigurationManager.AppSettings["LinkOnUpLoaderPath"]))
                        {
                            // setCampaignUri is called here with the value from the
                            // LinkOnUpLoaderPath ini if that file exists. It is called again
                            // below, after this call, with the value from the ini under
                            // CampaignInfoPath.
                            IniFile cu_AppCampaignInfoIniFile = new IniFile(ConfigurationManager.AppSettings["LinkOnUpLoaderPath"]);
                            SettingFilesValue.GetInstance.setCampaignUri(cu_AppCampaignInfoIniFile.IniReadValue("Campaign", "CampaignUrl"));
                            
                        }

                        // ローカルの最新ファイルの追加
                        xmlUpdater.UpDateXmlNode(localXmlDoc, "CampaignInfo", cuVersion.ToString());
                        // The version returned by the helper replaces the local CampaignInfo
                        // version, so the next check starts from the new version.
                        localXmlDoc.Save(localAutoVersion);

                        // [キャンペーン情報]のCampaignUrlの設定を行う
                        IniFile cu_AppCampaignInfoIniFile2 = new IniFile(SettingFilesValue.GetInstance.CampaignInfoPath + "\\" + ConfigurationManager.AppSettings["VerUp_Campaig_AppCampaignInfo"]);
                        SettingFilesValue.GetInstance.setCampaignUri(cu_AppCampaignInfoIniFile2.IniReadValue("Campaign", "CampaignUrl"));

                        // Setting the gate here lets startup continue even though the completed
                        // handler does nothing for NEWEST_MODULE_EXIST. The finally block still
                        // overwrites e.Result with the order-link result.
                        bwAutoVersionUpResult = true;
                        e.Result = resultCode;
                    }
                    else
                    {
                        e.Result = resultCode;
                    }

                    #endregion
                }
                catch
                {
                    // The FATAL_ERROR written here does not reach the completed handler, because
                    // the finally block always assigns e.Result again from the order-link check.
                    logger.Error("キャンペーン情報失敗");
                    e.Result = VER_UP_RESULT_CODES.FATAL_ERROR;    //キャンペーン情報失敗
                }
                finally
                {
                    #region 3.アプリ用商材リンク(カメラメニューへのリンク)

                    // 商材情報リンク設定ファイルの取得(アプリ用)
                    string file_apporderlinkinfo = SettingFilesValue.GetInstance.CampaignInfoPath + "\\" + SettingFilesValue.GetInstance.VerUp_Filename_AppOrderLinkInfo;
                    if (!File.Exists(file_apporderlinkinfo))
                    {
                        File.Copy(ConfigurationManager.AppSettings["LinkInfoPath"],
                        file_apporderlinkinfo, true);

                        // ローカルの最新ファイルの追加
                            xmlUpdater.UpDateXmlNode(localXmlDoc,
                                    "AppOrderLinkInfo",
                                    loadXmlDoc.GetElementsByTagName("AppOrderLinkInfo").Item(0).InnerText);
                            localXmlDoc.Save(localAutoVersion);
                    }
                    string loadAppOrderLinkInfo = localXmlDoc.GetElementsByTagName("AppOrderLinkInfo").Item(0).InnerText;
                    // Because this runs in finally, its code becomes the worker's final result in
                    // the up-to-date branch, whatever the campaign step returned, unless this step
                    // itself throws.
                    resultCode = versionUpConnectionAsync(
                            SettingFilesValue.GetInstance.VerUp_AppOrderLinkInfo_SoftwareId,
                            loadAppOrderLinkInfo,
                            file_apporderlinkinfo,
                            out cuVersion);
                    if (resultCode == VER_UP_RESULT_CODES.NO_ERROR_NEWEST_MODULE_EXIST)
                    {
                                // ローカルの最新ファイルの追加
                                xmlUpdater.UpDateXmlNode(localXmlDoc, "AppOrderLinkInfo", cuVersion.ToString());
                                // The new order-link version is stored and saved, and the gate is
                                // opened, just as for a campaign update.
                                localXmlDoc.Save(localAutoVersion);

                                bwAutoVersionUpResult = true;
                                e.Result = resultCode;
                    }
                    else
                    {
                            e.Result = resultCode;
                    }

                    #endregion
                }
            }
            else
            {
                // Any other code from the Vup module check, for example TIMEOUT or
                // VUP_SERVER_CONNECTION_ERROR, is passed on unchanged to the completed handler.
                e.Result = resultCode;
            }

            logger.Info("自動バージョンアップ処理 終了");

        }


        /// <summary>
        /// Runs on the UI thread inside the loading dialog's message loop and turns e.Result into a
        /// gate value, a retry or a shutdown. A worker exception is rethrown before the try, so
        /// App_DispatcherUnhandledException handles it, and the finally that hides the dialog does
        /// not run in that case.
        /// </summary>
        private void _bwAutoVersionUp_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            logger.Info("自動バージョンアップ終了処理 開始");
            // Stays true unless a retry is started, so for every other code the dialog is hidden
            // and ShowDialog returns.
            bool hideLoadingDialog = true;
            if (e.Error != null)
            {
                // エラー時の処理
                throw e.Error;
            }
            try
            {
                // e.Result is unboxed as an int; every path in DoWork assigns an int code.
                switch((int)e.Result)
                {
                    case VER_UP_RESULT_CODES.NO_ERROR_NEWEST_MODULE_EXIST:
                        break;
                    case VER_UP_RESULT_CODES.NO_ERROR:
                        // NO_ERROR means all checked modules were current, and startup may
                        // continue.
                        bwAutoVersionUpResult = true;
                        break;
                    case VER_UP_RESULT_CODES.TIMEOUT:
                    case VER_UP_RESULT_CODES.VUP_SERVER_CONNECTION_ERROR:
                        // Timeout and connection errors ask the user through AlertDialog. A true
                        // result restarts the same worker, which is allowed because the worker is
                        // no longer busy once this handler runs, and the loading dialog stays
                        // shown for the new attempt.
                        AlertDialog dialog = new AlertDialog();
                        DialogResult = dialog.ShowDialog();
                        DialogResult = dialog.DialogResult;
                        logger.Error(Messages.GetInstance.getMessage("ASU-LOG-999-002", e.Result.ToString()));

                        if (DialogResult.Value)
                        {
                            // 再実行
                            _bwAutoVersionUp.RunWorkerAsync();
                            hideLoadingDialog = false;
                        }
                        break;
                    // CANNOTCREATFILE shows its own message and shuts down directly; the finally
                    // block still hides the dialog.
                    case VER_UP_RESULT_CODES.CANNOTCREATFILE:
                        logger.Error(Messages.GetInstance.getMessage("ASU-ASC-006-001", e.Result.ToString()));
                        Messages.GetInstance.ShowMsg(Messages.GetInstance.getMessage("ASU-ASC-006-001"), MSG_TYPE.Error);
                        this.Shutdown();
                        break;
                    // Any other code, FATAL_ERROR included, shows the generic error and forces the
                    // gate false, so OnStartup shuts down once the dialog returns.
                    default:
                        logger.Error(Messages.GetInstance.getMessage("ASU-LOG-999-004", e.Result.ToString()));
                        Messages.GetInstance.ShowMsg(Messages.GetInstance.getMessage("ASU-ASC-999-001"), MSG_TYPE.Error);

                        if (System.Windows.Application.Current != null)
                        {
                            bwAutoVersionUpResult = false;
                        }
                        break;
                }
                
            }
            finally
            {
                // Hiding the modal dialog ends its ShowDialog call, which lets OnStartup read the
                // gate and continue.
                if(hideLoadingDialog)
                {
                    _loadingDialog.Visibility = System.Windows.Visibility.Hidden;
                }
            }

            logger.Info("自動バージョンアップ終了処理 終了");
        }

        /// <summary>
        /// 展開先がフォルダ配下に収まるかの確認
        /// </summary>
        private static bool isEntryInsideFolder(string baseFolder, string entryName)
        {
            // Both paths are fully resolved before they are compared. With base C:\dl, the base
            // becomes C:\dl\; entry sub\a.ini gives C:\dl\sub\a.ini and passes, while ..\a.ini
            // gives C:\a.ini and fails. The appended separator stops a sibling such as C:\dl2 from
            // matching. An empty base means the current directory.
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            string targetPath = Path.GetFullPath(Path.Combine(basePath, entryName));
            // The comparison ignores case, as Windows paths do.
            return targetPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        #endregion 自動バージョンアップ処理

        #region VersionUp

        /// <summary>
        /// バージョンアップ処理
        /// </summary>
        /// <param name="softwareId">SoftwareID</param>
        /// <param name="version">バージョン</param>
        /// <param name="downLoadFile">Downloadファイル</param>
        /// <param name="outVersion">取得したバージョン</param>
        /// <returns>結果</returns>
        private int versionUpConnectionAsync(string softwareId, string version, String downLoadFile, out StringBuilder outVersion)
        {
            // Makes its call on the calling thread and returns whatever code GetNewestModule gives
            // back; the DoWork callers run it on the worker thread. outVersion gets a fresh
            // builder and is passed by ref. Callers read it as the new version only when the code
            // is NO_ERROR_NEWEST_MODULE_EXIST.
            int resultCode = VER_UP_RESULT_CODES.FATAL_ERROR;
            outVersion = new StringBuilder();                              //outVersion
            string proxyHost = string.Empty;                              //ホスト名
            int proxyPort = 0;                                              //port番号

            VupConnectionHelper _connectionHelper = new VupConnectionHelper();

            // ProxyInfo must be set before the worker runs, because it is read here
            // unconditionally. A UseFlg of 1 sends the configured host and port; any other value
            // sends null and -1.
            if (CurrentVariable.GetInstance.ProxyInfo.UseFlg == 1)
            {
                proxyHost = CurrentVariable.GetInstance.ProxyInfo.NetHost;//ホスト名
                proxyPort = CurrentVariable.GetInstance.ProxyInfo.NetPort;//port番号
            }
            else
            {
                proxyHost = null;                                         //ホスト名
                proxyPort = -1;                                           //port番号
            }

            // Every other connection parameter comes from SettingFilesValue, so the three callers
            // differ only in software id, version string and download path.
            resultCode = _connectionHelper.GetNewestModule(
                proxyHost,                                                              //ホスト名
                proxyPort,                                                              //port番号
                SettingFilesValue.GetInstance.VerUp_VupLogger,                          //log出力用クラスのインスタンス
                SettingFilesValue.GetInstance.VerUp_LogOutputDirectory,                 //方法のlogファイル格納場所
                SettingFilesValue.GetInstance.VerUp_TimeoutNum,                         //通信タイムアウト
                softwareId,                                                             //SoftwareID
                SettingFilesValue.GetInstance.VerUp_ClientId,                           //ClientID
                version,                                                                //バージョン
                downLoadFile,                                 //Downloadファイル
                SettingFilesValue.GetInstance.VerUp_FileVersionStringBuffer,            //ファイルバージョン入力バッファ件数
                ref outVersion                                                          //outVersion
                );

            return resultCode;
        }
        #endregion VersionUp

        #region 状態変更

        /// <summary>
        /// DispatcherUnhandledExceptionイベントハンドラ
        /// ユーザーが捕捉しなかったら？
        /// 起動処理・終了処理を含むすべてに適用される
        /// </summary>
        private void App_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            // Marking the exception handled keeps WPF from ending the process itself. The message
            // box can then be shown, and Shutdown still runs OnExit's save and cleanup steps.
            e.Handled = true;

            logger.ErrorFormat("Message:{0} Source:{1} StackTrace:{2}"
                    , e.Exception.Message, e.Exception.Source, e.Exception.StackTrace);

            System.Windows.MessageBox.Show("予期せぬErrorが発生しました。アプリケーションを終了します。"
                                                        , string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
            this.Shutdown();
        }

        /// <summary>
        /// UnhandledExceptionイベントハンドラ
        /// </summary>
        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Unlike the dispatcher event, this event offers no way to mark the exception handled.
            // ExceptionObject is cast with as, and the same message box text as the dispatcher
            // handler is shown.
            Exception ex = e.ExceptionObject as Exception;

            logger.ErrorFormat("Message:{0}Source:{1}StackTrace:{2}"
                                , ex.Message, ex.Source, ex.StackTrace);

            System.Windows.MessageBox.Show("予期せぬErrorが発生しました。アプリケーションを終了します。"
                                            , string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
            // バックグラウンドスレッドから呼ばれる場合があるため、UIスレッドで終了する
            this.Dispatcher.Invoke(() => this.Shutdown());
        }

        #endregion 状態変更

        #region 固有目的メソッド

        /// <summary>
        /// ミューテックスの確認
        /// </summary>
        private bool IsRunningForApplication()
        {
            // Returns true when another process already holds the named mutex or the mutex could
            // not be created. Returns false after this process has taken ownership, which it keeps
            // in mutexObject until OnExit.
            bool used = false;

            try
            {
                if (Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major >= 5)
                {
                    // On Windows NT 5 and later, the Global\ prefix puts the name in the global
                    // kernel namespace, so instances in other terminal sessions see it too. Other
                    // platforms use the name without the prefix.
                    mutexObject = new Mutex(false, "Global\\" + strAppConstName + "CCA88DAC-81AB-4493-AED1-17B2390D92A0");
                }
                else
                {
                    mutexObject = new Mutex(false, strAppConstName + "CCA88DAC-81AB-4493-AED1-17B2390D92A0");
                }
            }
            catch (ApplicationException)
            {
                // A failure to create the mutex is treated like a running instance, so startup
                // stops rather than running without the single-instance guard.
                return true;
            }

            bool owned;
            try
            {
                // WaitOne with a zero timeout tests and takes the mutex without blocking. An
                // AbandonedMutexException also hands ownership to this thread, so that case counts
                // as owned.
                owned = mutexObject.WaitOne(0, false);
            }
            catch (AbandonedMutexException)
            {
                // 前回のアプリケーションが解放せずに終了した場合も、ミューテックスは取得済み
                owned = true;
            }

            if (!owned)
            {
                used = true;
                // When the mutex is not owned, the handle is closed and the field set to null, so
                // OnExit does not try to release a mutex this process never held.
                mutexObject.Close();
                mutexObject = null;
            }

            return used;
        }

        /// <summary>
        /// Win32 calls used by WakeupWindow to find the running gadget by window title, restore it
        /// if minimized and bring it to the foreground.
        /// </summary>
        [DllImport("user32.dll")]
        static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("user32.dll")]
        static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);
        [DllImport("user32.dll")]
        static extern bool IsIconic(IntPtr hWnd);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        [DllImport("User32.dll")]
        private static extern int ShowWindow(IntPtr hWnd, int nCmdShow);

        /// <summary>
        /// 予め起動しているアプリケーションを手前に表示する
        /// </summary>
        private static void WakeupWindow()
        {
            // For each other process with this process's name, the window titled GadgetAppName is
            // looked up. FindWindow does not filter by process, so it returns the same top-level
            // window on every pass.
            Process current = Process.GetCurrentProcess();

            foreach (Process process in Process.GetProcessesByName(current.ProcessName))
            {
                if (process.Id != current.Id)
                {
                    IntPtr hWnd = FindWindow(null, SettingFilesValue.GetInstance.GadgetAppName);
                    if (hWnd != IntPtr.Zero)
                    {
                        if (IsIconic(hWnd))
                        {
                            // SW_RESTORE
                            ShowWindowAsync(hWnd, 9);
                        }
                        // A minimized window is restored first because SetForegroundWindow does
                        // not undo minimizing on its own.
                        SetForegroundWindow(hWnd);
                    }
                }
            }
        }

        /// <summary>
        /// 各設定ファイルのCheck
        /// </summary>
        private bool checkFileInfo()
        {
            // Checks app settings and required files in a fixed order and returns false at the
            // first failure, after logging which item failed. It returns true only when every
            // check passes. iu16 and dbl only receive TryParse output, so only whether a value
            // parses matters, not its range.
            logger.Info("各設定ファイルのCheck Stsrt");

            int iu16 = 0;
            double dbl = 0.0D;

            #region アプリケーション設定ファイル【AppConfig.xml】Check

            //実行Mode
            if (!ConfigurationManager.AppSettings["OnlineMode"].Equals(EXECUTE_MODE.ON_LINE.ToString()))
            {
                logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-006", "アプリケーション設定ファイル", "実行Mode"));
                return false;
            }

            //リテーラ―No
            if (!int.TryParse(ConfigurationManager.AppSettings["RetailerNo"], out iu16))
            {
                // The numeric settings are checked with int.TryParse: "30" passes, while "30s" or
                // an empty value fails. TimerSpan alone is parsed as a double, so "1.5" passes
                // only there.
                logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-006", "アプリケーション設定ファイル", "リテーラ―No"));
                return false;
            }

            //タイマーが実行される間隔【単位：秒】
            if (!double.TryParse(ConfigurationManager.AppSettings["TimerSpan"], out dbl))
            {
                logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-006", "アプリケーション設定ファイル", "タイマーが実行される間隔【単位：秒】"));
                return false;
            }

            //バルーンが表示される時間【単位：ミリ秒】
            if (!int.TryParse(ConfigurationManager.AppSettings["ShowedBalloon"], out iu16))
            {
                logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-006", "アプリケーション設定ファイル", "バルーンが表示される時間【単位：ミリ秒】"));
                return false;
            }

            //OperatorID
            if (!int.TryParse(ConfigurationManager.AppSettings["OperatorId"], out iu16))
            {
                logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-006", "アプリケーション設定ファイル", "オペレータId"));
                return false;
            }

            //ClientID
            if (!int.TryParse(ConfigurationManager.AppSettings["clientID"], out iu16))
            {
                logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-006", "アプリケーション設定ファイル", "ClientID"));
                return false;
            }

            //リトライ回数
            if (!int.TryParse(ConfigurationManager.AppSettings["retryCount"], out iu16))
            {
                logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-006", "アプリケーション設定ファイル", "RetryCount"));
                return false;
            }

            //リトライインターバル時間
            if (!int.TryParse(ConfigurationManager.AppSettings["retryinterval"], out iu16))
            {
                logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-006", "アプリケーション設定ファイル", "RetryInterval"));
                return false;
            }

            //Timeout時間
            if (!int.TryParse(ConfigurationManager.AppSettings["timeoutTime"], out iu16))
            {
                logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-006", "アプリケーション設定ファイル", "TimeoutTime"));
                return false;
            }

            //Timeout時間(VUP専用)
            if (!int.TryParse(ConfigurationManager.AppSettings["VerUp_TimeoutNum"], out iu16))
            {
                logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-006", "アプリケーション設定ファイル", "VerUp_TimeoutNum"));
                return false;
            }

            //VUP用ファイル入力バッファ件数
            if (!int.TryParse(ConfigurationManager.AppSettings["VerUp_FileVersionStringBuffer"], out iu16))
            {
                logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-006", "アプリケーション設定ファイル", "VerUp_FileVersionStringBuffer"));
                return false;
            }

            #endregion アプリケーション設定ファイル【AppConfig.xml】Check

            #region スライドショー項目【SlideShowTimeSpanList.xml】

            XmlDocument xmlDoc = new XmlDocument();
            List<SlideShowListFile> lstSlideShowListFile = new List<SlideShowListFile>();

            // The slide show file must exist, parse as XML, and contain at least one
            // SlideShowTimeSpan element and one SlideShowAlubmRange element anywhere in the
            // document. Their values are not checked here.
            if (File.Exists(ConfigurationManager.AppSettings["SlideShowItemsFile"]))
            {
                try
                {
                    xmlDoc.Load(ConfigurationManager.AppSettings["SlideShowItemsFile"]);
                }
                catch (XmlException ex)
                {
                    logger.Error(ex.Message);
                    return false;
                }
                //スライドショー待機時間
                XmlNodeList nodes = xmlDoc.GetElementsByTagName("SlideShowTimeSpan");
                if (nodes.Count <= 0)
                {

                    logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-002", "スライドショー項目【SlideShowTimeSpanList.xml】", "Element:SlideShowTimeSpan存在しない"));
                    return false;
                }

                //スライドショー対象アルバム
                nodes = xmlDoc.GetElementsByTagName("SlideShowAlubmRange");
                List<SlideShowListFile> stt_lstSlideShowListFile = new List<SlideShowListFile>();
                if (nodes.Count <= 0)
                {

                    logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-002", "スライドショー項目【SlideShowTimeSpanList.xml】", "Element:SlideShowAlubmRange存在しない"));
                    return false;
                }
            }
            else
            {
                logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-002", "スライドショー項目【SlideShowTimeSpanList.xml】", "存在しません"));
                return false;
            }
            #endregion

            #region 広告画像ファイル【LinkItem\UploaderLinkImage.png】

            // From here on, each required image, icon and ini path taken from app settings only
            // has to exist; the file contents are not read.
            string imagePath = ConfigurationManager.AppSettings["LinkImagePath"];
            if (!File.Exists(imagePath))
            {
                logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-002", "Image：キャンペーン情報【LinkItem\\UploaderLinkImage.png】", "存在しない"));
                return false;
            }

            #endregion 広告画像ファイル【LinkItem\UploaderLinkImage.png】

            #region [キャンペーン情報]ジャンプ情報【AppCampaignInfo.ini】

            string AppCampaignInfoFilePath = ConfigurationManager.AppSettings["LinkOnUpLoaderPath"];
            if (!File.Exists(AppCampaignInfoFilePath))
            {
                logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-002", "キャンペーン情報設定【AppCampaignInfo.ini】", "存在しない"));
                return false;
            }

            #endregion [キャンペーン情報]ジャンプ情報【AppCampaignInfo.ini】

            #region アプリ用商材リンク【AppOrderLinkInfo.ini】

            string appOrderLinkInfoFilePath = ConfigurationManager.AppSettings["LinkInfoPath"];
            if (!File.Exists(appOrderLinkInfoFilePath))
            {
                
                logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-002", "商材注文リンク設定ファイル名(Path付)【AppOrderLinkInfo.ini】", "存在しない"));
                return false;
            }

            #endregion アプリ用商材リンク【AppOrderLinkInfo.ini】

            #region ロゴ画像【Logo_Gadget.png】

            string ImageFolde = ConfigurationManager.AppSettings["LogoPath"];
            if (!File.Exists(ImageFolde))
            {
                logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-002", "Image：ロゴ【Logo_Gadget.png】名(Path付)", "存在しない"));
                return false;
            }

            #endregion ロゴ画像【Logo_Gadget.png】

            #region アプリケーションアイコン【TaskTrayIcon.ico】

            //AppIconImageFolder
            string appIconImageFolder = ConfigurationManager.AppSettings["AppIconPath"];
            if (!File.Exists(appIconImageFolder))
            {

                logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-002", "icon：アプリケーションアイコン【TaskTrayIcon.ico】名(Path付)", "存在しない"));
                return false;
            }

            #endregion アプリケーションアイコン【TaskTrayIcon.ico】

            #region 「TaskTrayIcon_Upload_1.ico」ファイル

            //UploadIconImageFolder_1			
            string uploadImageFolder_1 = ConfigurationManager.AppSettings["UploadIconPath_1"];
            if (!File.Exists(uploadImageFolder_1))
            {
                logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-002", "icon：画像アップロード中【TaskTrayIcon_Upload_1.ico】名(Path付)", "存在しない"));
                return false;
            }

            #endregion 「TaskTrayIcon_Upload_1.ico」ファイル

            #region 「TaskTrayIcon_Upload_2.ico」ファイル

            //UploadIconImageFolder_2
            string uploadImageFolder_2 = ConfigurationManager.AppSettings["UploadIconPath_2"];
            if (!File.Exists(uploadImageFolder_2))
            {

                logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-002", "icon：画像アップロード中【TaskTrayIcon_Upload_2.ico】名(Path付)", "存在しない"));
                return false;
            }

            #endregion 「TaskTrayIcon_Upload_2.ico」ファイル

            #region タスクアイコン画像(アップロード中用)間隔

            //タスクアイコン画像(アップロード中用)間隔
            if (!int.TryParse(ConfigurationManager.AppSettings["UploadIconChangeInterval"], out iu16))
            {
                // UploadIconChangeInterval is the one integer setting checked among the file
                // checks, and it must parse in the same way as the earlier ones.
                logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-006", "アプリケーション設定ファイル", "UploadIconChangeInterval"));
                return false;
            }

            #endregion タスクアイコン画像(アップロード中用)間隔

            #region アップロード促進画像【upload.png】

            //PromptUploadImagePath
            string promptUploadImagePath = ConfigurationManager.AppSettings["PromptUploadImagePath"];
            if (!File.Exists(promptUploadImagePath))
            {

                logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-002", "Image：アップロード促進画像【upload.png】名(Path付)", "存在しない"));
                return false;
            }

            #endregion アップロード促進画像【upload.png】

            #region ViewerLogoImage(大)

            //LoginLogo
            string loginLogoImgPath = ConfigurationManager.AppSettings["LoginLogo"];
            if (!File.Exists(loginLogoImgPath))
            {

                logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-002", "Image:Logo LogIn【Logo_Login.png】", "存在しない"));
                return false;
            }

            #endregion ViewerLogoImage(大)

            #region 用語情報【Words.xml】

            XmlDocument xmlDoc2 = new XmlDocument();
            // Words.xml must exist, parse, and contain AccountGuidance, RegisterURL and AccountID
            // elements. A single missing element fails the whole check.
            if (File.Exists(ConfigurationManager.AppSettings["WordsFile"]))
            {
                try
                {
                    xmlDoc2.Load(ConfigurationManager.AppSettings["WordsFile"]);
                }
                catch (XmlException ex)
                {
                    logger.Error(ex.Message);
                    return false;
                }
                XmlElement root = xmlDoc2.DocumentElement;

                //AccountGuidance
                if (xmlDoc2.GetElementsByTagName("AccountGuidance").Count == 0)
                {
                    logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-002", "Wordsファイル【Words.xml】", "Element:AccountGuidance存在しない"));
                    return false;
                }
                //RegisterUrlKeyName
                if (xmlDoc2.GetElementsByTagName("RegisterURL").Count == 0)
                {
                    logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-002", "Wordsファイル【Words.xml】", "Element:RegisterURL存在しない"));
                    return false;
                }
                //AccountIDGuidance
                if (xmlDoc2.GetElementsByTagName("AccountID").Count == 0)
                {
                    logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-002", "Wordsファイル【Words.xml】", "Element:AccountID存在しない"));
                    return false;
                }
                //AccountIDHeaderKeyName
                if (xmlDoc2.GetElementsByTagName("RegisterURL").Count == 0)
                {
                    logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-002", "Wordsファイル【Words.xml】", "Element:RegisterURL存在しない"));
                    return false;
                }
            }
            else
            {
                logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-002", "Wordsファイル【Words.xml】", "存在しません"));
                return false;
            }

            #endregion 用語情報【Words.xml】

            logger.Info("各設定ファイルの読み込み＆Check 正常終了");

            return true;
        }

        /// <summary>
        /// ユーザ情報設定ファイル【AppUserConfig.xml】の構成Check＆再作成
        /// </summary>
        /// <param name="UserSettingsFile">ユーザー設定ファイルパス</param>
        /// <param name="MotoUserSettingsFile">元のユーザー設定ファイルパス</param>
        private void checkUserSettingsFile(string UserSettingsFile, string MotoUserSettingsFile)
        {
            // Makes sure the per-user settings file exists and is well formed, falling back to the
            // template copy, and then binds the UserSettings XmlDataProvider to that path. Unlike
            // checkFileInfo, it checks every element without returning early, so each problem is
            // logged before a single recopy.
            logger.Debug("ユーザ情報設定ファイル【AppUserConfig.xml】の構成Check＆再作成 Start");

            int iu32 = 0;
            bool val = true;
            string udFileName = "ユーザ情報設定ファイル";
            XmlDocument UserSettingsFileDoc = new XmlDocument();

            //フォルダが存在しない場合
            if (!Directory.Exists(SettingFilesValue.GetInstance.GetAppUserConfigPath))
            {
                // The folder is created first because File.Copy below needs the target folder to
                // exist.
                Directory.CreateDirectory(SettingFilesValue.GetInstance.GetAppUserConfigPath);
                logger.Info("Folder:" + SettingFilesValue.GetInstance.GetAppUserConfigPath + "を作成しました。");
            }

            //ファイルが存在しない場合
            if (!File.Exists(UserSettingsFile))
            {
                // A missing user file is first copied from the template and then checked like any
                // other.
                logger.Info(Messages.GetInstance.getMessage("ASU-LOG-001-004", udFileName, MotoUserSettingsFile));
                File.Copy(MotoUserSettingsFile, UserSettingsFile, true);
            }

            try
            {
                UserSettingsFileDoc.Load(UserSettingsFile);
            }
            catch (XmlException ex)
            {
                // A parse failure skips the element checks and goes straight to the recopy.
                logger.Error(ex.Message);
                val = false;
            }

            if (val)
            {
                // Every element must be present. SavePassword, SlideShowSpanIndex,
                // SlideShowAlbumRangeIndex, StyleTheme, UseFlg, NetPort and BalloonVisible must
                // also parse as int, so <NetPort>8080</NetPort> passes and an empty NetPort fails.
                if (UserSettingsFileDoc.GetElementsByTagName("UserSettings").Count == 0)
                {
                    logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-002", udFileName, "UserSettings"));
                    val = false;
                }

                if (UserSettingsFileDoc.GetElementsByTagName("UserID").Count == 0)
                {
                    logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-001", udFileName, "UserID"));
                    val = false;
                }

                if (UserSettingsFileDoc.GetElementsByTagName("Password").Count == 0)
                {
                    logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-001", udFileName, "Password"));
                    val = false;
                }

                if (UserSettingsFileDoc.GetElementsByTagName("SavePassword").Count == 0)
                {
                    logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-001", udFileName, "SavePassword"));
                    val = false;
                }
                else if (!int.TryParse(UserSettingsFileDoc.GetElementsByTagName("SavePassword").Item(0).InnerText, out iu32))
                {
                    logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-003", udFileName, "SavePassword"));
                    val = false;
                }

                if (UserSettingsFileDoc.GetElementsByTagName("SlideShowSpanIndex").Count == 0)
                {
                    logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-001", udFileName, "SlideShowSpanIndex"));
                    val = false;
                }
                else if (!int.TryParse(UserSettingsFileDoc.GetElementsByTagName("SlideShowSpanIndex").Item(0).InnerText, out iu32))
                {
                    logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-003", udFileName, "SlideShowSpanIndex"));
                    val = false;
                }

                if (UserSettingsFileDoc.GetElementsByTagName("SlideShowAlbumRangeIndex").Count == 0)
                {
                    logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-001", udFileName, "SlideShowAlbumRangeIndex"));
                    val = false;
                }
                else if (!int.TryParse(UserSettingsFileDoc.GetElementsByTagName("SlideShowAlbumRangeIndex").Item(0).InnerText, out iu32))
                {
                    logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-003", udFileName, "SlideShowAlbumRangeIndex"));
                    val = false;
                }

                if (UserSettingsFileDoc.GetElementsByTagName("StyleTheme").Count == 0)
                {
                    logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-001", udFileName, "StyleTheme"));
                    val = false;
                }
                else if (!int.TryParse(UserSettingsFileDoc.GetElementsByTagName("StyleTheme").Item(0).InnerText, out iu32))
                {
                    logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-003", udFileName, "StyleTheme"));
                    val = false;
                }

                if (UserSettingsFileDoc.GetElementsByTagName("UseFlg").Count == 0)
                {
                    logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-001", udFileName, "UseFlg"));
                    val = false;
                }
                else if (!int.TryParse(UserSettingsFileDoc.GetElementsByTagName("UseFlg").Item(0).InnerText, out iu32))
                {
                    logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-003", udFileName, "UseFlg"));
                    val = false;
                }

                if (UserSettingsFileDoc.GetElementsByTagName("NetHost").Count == 0)
                {
                    logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-001", udFileName, "NetHost"));
                    val = false;
                }

                if (UserSettingsFileDoc.GetElementsByTagName("NetPort").Count == 0)
                {
                    logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-001", udFileName, "NetPort"));
                    val = false;
                }
                else if (!int.TryParse(UserSettingsFileDoc.GetElementsByTagName("NetPort").Item(0).InnerText, out iu32))
                {
                    logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-003", udFileName, "NetPort"));
                    val = false;
                }

                if (UserSettingsFileDoc.GetElementsByTagName("NetID").Count == 0)
                {
                    logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-001", udFileName, "NetID"));
                    val = false;
                }

                if (UserSettingsFileDoc.GetElementsByTagName("NetPW").Count == 0)
                {
                    logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-001", udFileName, "NetPW"));
                    val = false;
                }

                if (UserSettingsFileDoc.GetElementsByTagName("BalloonVisible").Count == 0)
                {
                    logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-001", udFileName, "BalloonVisible"));
                    val = false;
                }
                else if (!int.TryParse(UserSettingsFileDoc.GetElementsByTagName("BalloonVisible").Item(0).InnerText, out iu32))
                {
                    logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-003", udFileName, "BalloonVisible"));
                    val = false;
                }

                if (UserSettingsFileDoc.GetElementsByTagName("PreviousAlbumID").Count == 0)
                {
                    logger.Error(Messages.GetInstance.getMessage("ASU-LOG-001-001", udFileName, "PreviousAlbumID"));
                    val = false;
                }
            }

            //構成に誤りがある場合は元ファイルから再作成
            if (!val)
            {
                // With overwrite set to true, the whole file is replaced, so every setting in it,
                // valid or not, returns to the template values. The provider is then pointed at
                // this path in both cases.
                logger.Info(Messages.GetInstance.getMessage("ASU-LOG-001-002", udFileName, "構成に誤りがあるため、" + MotoUserSettingsFile + "から再作成しました"));
                File.Copy(MotoUserSettingsFile, UserSettingsFile, true);
            }
            ((XmlDataProvider)Resources["UserSettings"]).Source = new Uri(UserSettingsFile);
        }

      

        /// <summary>
        /// Rebuilds the UI for a newly chosen user. It closes the album window, closes the settings
        /// window when OnApplyFlg is set, closes the current gadget and removes the tray icon, then
        /// shows a new gadget. It then points UnUploadFile at the new user's list and reloads that
        /// list if it exists. ChangeUser is reset on every path that returns normally.
        /// </summary>
        private void loginChangeUser()
        {
            ViewerWindow albumWindow = Application.Current.Windows.OfType<ViewerWindow>().FirstOrDefault();
            if (albumWindow != null)
            {
                // The album window is closed before the gadget is replaced, as OnExit also does.
                albumWindow.Close();
            }

            if (CurrentVariable.GetInstance.OnApplyFlg)
            {
                SettingWindow settingWindow = Application.Current.Windows.OfType<SettingWindow>().FirstOrDefault();
                if (settingWindow != null)
                {
                    settingWindow.Close();
                }
            }

            //ガジェット
            ViewerGadget guadgetWindow = Application.Current.Windows.OfType<ViewerGadget>().FirstOrDefault();
            guadgetWindow.Close();

            if (CurrentVariable.GetInstance.NotifyIcon != null)
            {
                // The old tray icon is hidden and disposed here, before the new gadget is shown.
                CurrentVariable.GetInstance.NotifyIcon.Visible = false;
                CurrentVariable.GetInstance.NotifyIcon.Dispose();
            }

            // The new ViewerGadget gets the same two handlers as in OnStartup, so later user
            // changes come through this method again.
            ViewerGadget gadgetWindow = new ViewerGadget();
            gadgetWindow.ApplyConfigSettingsEvent += this.slideshow_ApplyConfigSettingsEvent;
            gadgetWindow.OkConfigSettingsEvent += this.slideshow_OkConfigSettingsEvent;
            gadgetWindow.Show();

            // The list path is built from folder, user id and extension; for example, folder U,
            // user a01 and extension .lst give U/a01.lst. Each user therefore keeps a separate
            // pending list.
            ImageUploadController uploadController = new ImageUploadController();
            //ファイルパスは可変なため
            CurrentVariable.GetInstance.ImageUploadInfo.UnUploadFile = CurrentVariable.GetInstance.ImageUploadInfo.UnUploadFolder + "/" + CurrentVariable.GetInstance.UserInfo.UserID + CurrentVariable.GetInstance.ImageUploadInfo.UnUploadExtension;
            if (File.Exists(CurrentVariable.GetInstance.ImageUploadInfo.UnUploadFile))
            {
                CurrentVariable.GetInstance.LstUnUploadFileInfo = uploadController.getUnUpLoadFileInfo(CurrentVariable.GetInstance.ImageUploadInfo.UnUploadFile);
                // CheckEnableCapacity(null) decides whether the reloaded list fits. When it does
                // not, a balloon is shown, and both the user's list file and the in-memory list
                // are dropped before returning.
                if (uploadController.CheckEnableCapacity(null))
                {
                    logger.Info("画像サイズがストレージ使用可能サイズ以下です。");
                }
                else
                {
                    string message = Messages.GetInstance.getMessage("ASU-ASC-002-006");
                    logger.Error(message);
                    uploadController.ShowBalloon(ImageUploadController.ShowBalloonType.error, message);
                    File.Delete(CurrentVariable.GetInstance.ImageUploadInfo.UnUploadFile);
                    CurrentVariable.GetInstance.LstUnUploadFileInfo.Clear();
                    // ChangeUser is reset on this early return too, so the next OK or Apply does
                    // not rebuild the gadget again.
                    CurrentVariable.GetInstance.ChangeUser = false;
                    return;
                }
            }
            CurrentVariable.GetInstance.ChangeUser = false;
        }
        #endregion 固有目的メソッド
    }
}
