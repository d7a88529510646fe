/*
 * Runs one numbered request through ExecuteConnection and turns its result code into user
 * interaction. A connection error or timeout brings up a retry dialog, and a login error on any
 * request except LOG_IN brings up the login window. Any other failure code is shown as a message.
 * The constructor copies settings into the shared WipeConnectionParameter instance, so the
 * settings in effect are whatever SettingFilesValue held when the last controller was built.
 * DoWIPEConnection may repeat the request or ask the application to shut down.
 * DoWIPEConnectionAsync makes a single synchronous call with no dialogs and leaves every error to
 * its caller, as CheckEnableCapacityAsync does through its out parameter.
 */
using System.ComponentModel;
using System.Reflection;
using log4net;
using ImageViewerClient.GadgetModel.Common;
using ImageViewerClient.GadgetModel.Const;
using ImageViewerClient.ViewerCommon;
using ImageViewerClient.GadgetModel.Utility;


namespace ImageViewerClient.ViewerCommon.Controller
{
    /// <summary>
    /// WIPE接続制御用Controller
    /// </summary>
    public class WipeConnectionController
    {
        /// <summary>
        /// ロガー インスタンス
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// DialogResultプロパティ
        /// </summary>
        [TypeConverter(typeof(System.Windows.DialogResultConverter))]
        public bool? DialogResult { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WipeConnectionController()
        {
            // Every new controller overwrites these fields on the shared WipeConnectionParameter
            // instance.
            logger.Debug("WipeConnectionController.cs-コンストラクタ　Stsrt");
            //WIPE接続用パラメータ情報
            WipeConnectionParameter.GetInstance.WipeVersion = SettingFilesValue.GetInstance.WipeVersion;
            WipeConnectionParameter.GetInstance.OperatorId = SettingFilesValue.GetInstance.OperatorId;
            WipeConnectionParameter.GetInstance.ClientID = SettingFilesValue.GetInstance.ClientID;
            WipeConnectionParameter.GetInstance.LocalId = SettingFilesValue.GetInstance.LocalId;
            WipeConnectionParameter.GetInstance.ClientVersion = SettingFilesValue.GetInstance.ClientVersion;
            WipeConnectionParameter.GetInstance.ClientName = SettingFilesValue.GetInstance.ClientName;
            WipeConnectionParameter.GetInstance.RetryCount = SettingFilesValue.GetInstance.RetryCount;
            WipeConnectionParameter.GetInstance.Retryinterval = SettingFilesValue.GetInstance.RetryInterval;
            WipeConnectionParameter.GetInstance.TimeoutTime = SettingFilesValue.GetInstance.TimeoutTime;
            WipeConnectionParameter.GetInstance.AppServerUrl = SettingFilesValue.GetInstance.AppServerUrl;
            // These last three fields are set only here; the upload parameter built by
            // ImageUploadController does not carry them.
            WipeConnectionParameter.GetInstance.EndpoindAddress = SettingFilesValue.GetInstance.EndpoindAddress;
            WipeConnectionParameter.GetInstance.FlagIgnoreCertification = SettingFilesValue.GetInstance.FlagIgnoreCertification;
            WipeConnectionParameter.GetInstance.StorageType = SettingFilesValue.GetInstance.StorageType;

            logger.Debug("WipeConnectionController.cs-コンストラクタ　End");
        
        }
        
        /// <summary>
        /// 指定したWIPE通信処理
        /// </summary>
        /// <param name="wipeConnectionHelperNo">WIPE通信パターン</param>
        /// <returns>結果コード</returns>
        public int DoWIPEConnection(int wipeConnectionHelperNo)
        {
            logger.Info("指定したWIPE通信処理　開始");

            // This starting value is never returned, because the do loop always runs the request
            // at least once before the result is read.
            int wipeResult = WIPE_RESULT_CODES.FATAL_ERROR;

            //通信処理再実行を行うかどうか
            bool retryFlg = false;
            
            // One ExecuteConnection is reused for every retry pass of the loop.
            ExecuteConnection executeConnection = new ExecuteConnection();

            AlertDialog ad = null;

            // The request repeats only while the user picks retry on a dialog; other results leave
            // after one pass.
            do
            {
                // Cleared at the start of each pass, so a retry chosen on an earlier pass does not
                // carry over to a pass that ends with a different result.
                retryFlg = false;

                wipeResult = executeConnection.executeWIPEConnection(wipeConnectionHelperNo);
                
                switch (wipeResult)
                {
                    case WIPE_RESULT_CODES.NO_ERROR:
                        {
                            logger.Info(Messages.GetInstance.getMessage("ASU-LOG-000-001", "WIPE_CONNECTION_HELPER_NO:" + wipeConnectionHelperNo.ToString()));
                            
                            break;
                        }

                    case WIPE_RESULT_CODES.CONNECTION_ERROR:
                    case WIPE_RESULT_CODES.TIMEOUT:
                        {
                            //接続不可能エラー
                            //結果コードが-5000か-5001のとき、エラーダイアログを表示する
                            logger.Error(Messages.GetInstance.getMessage("ASU-LOG-999-002", wipeResult.ToString()));

                            // A new AlertDialog is built on each failing pass, so every retry that
                            // fails again shows a fresh dialog.
                            ad = new AlertDialog();

                            DialogResult = ad.ShowDialog();

                            // The window's own DialogResult property is read after the modal call
                            // returns, and that value decides what happens next.
                            DialogResult = ad.DialogResult;

                            // A null dialog result prints as an empty string, so closing the
                            // dialog without a choice neither retries nor shuts down.
                            if (!string.IsNullOrEmpty(DialogResult.ToString()))
                            {
                                // True means the user chose to reconnect, so the same request runs
                                // again on the next pass.
                                if (DialogResult.Value)
                                {
                                    retryFlg = true;
                                    logger.Debug("接続エラー画面【ImageViewerClient.ViewerCommon.AlertDialog.xaml】再接続");
                                }
                                else
                                {
                                    // False asks the WPF application to shut down. The method
                                    // still finishes: the loop ends and the error code is returned
                                    // to the caller.
                                    retryFlg = false;
                                    logger.Debug("接続エラー画面【ImageViewerClient.ViewerCommon.AlertDialog.xaml】キャンセル");
                                    //アプリケーションのシャットダウンメソッドを呼び出し
                                    System.Windows.Application.Current.Shutdown();
                                }
                            }
                            
                            break;
                        }

                    case WIPE_RESULT_CODES.LOGIN_ERROR:
                        {
                            //『-1003：認証エラー』の場合、
                            logger.Error(Messages.GetInstance.getMessage("ASU-LOG-999-003", wipeResult.ToString()));
                            
                            //IDパスワード再入力実施する。
                            if (!WIPE_CONNECTION_HELPER_NO.LOG_IN.Equals(wipeConnectionHelperNo))
                            {//初回通信処理への対応
                                // The login window shows only on requests other than LOG_IN, where
                                // a login error means the current credentials no longer work.
                                LoginWindow loginWindow = new LoginWindow();

                                //操作モード初期化：新規
                                loginWindow.IsEditUserId = false;

                                //ユーザー認証画面ダイアログ表示
                                DialogResult = loginWindow.ShowDialog();

                                DialogResult = loginWindow.DialogResult;

                                // A true result sends the same request again with the loop. Any
                                // other result ends the loop and shuts the application down, as
                                // cancelling the alert dialog does.
                                if (DialogResult.Value)
                                {
                                    retryFlg = true;
                                }
                                else
                                {
                                    retryFlg = false;

                                    //アプリケーションのシャットダウンメソッドを呼び出し
                                    System.Windows.Application.Current.Shutdown();
                                }
                            }
                                
                            break;
                        }
                        
                    // Authority errors are logged with the album id and not retried. The helper
                    // converts the service's 7xx item authority codes to ALREADY_LOGIN.
                    case WIPE_RESULT_CODES.ALREADY_LOGIN:

                        {
                            // The album id comes from the shared WipeConnectionParameter, so the
                            // log names whichever album a caller last stored there.
                            logger.Error(Messages.GetInstance.getMessage("ASU-LOG-002-009",
                                                                        WipeConnectionParameter.GetInstance.AlbumId));

                            break;
                        }

                    // This branch catches every code not matched above, FATAL_ERROR included, and
                    // returns it unchanged after the message.
                    default:
                        {
                            //上記以外の場合、
                            logger.Error(Messages.GetInstance.getMessage("ASU-LOG-999-004", wipeResult.ToString()));
                            
                            // Any other code shows a message and is not retried.
                            Messages.GetInstance.ShowMsg(Messages.GetInstance.getMessage("ASU-ASC-999-001"), MSG_TYPE.Error);

                            break;
                        }
                }

            } while (retryFlg);

            // END_WIPE_CONNECTION is always reported as success, whatever the request returned.
            if (WIPE_CONNECTION_HELPER_NO.END_WIPE_CONNECTION.Equals(wipeConnectionHelperNo))
            {
                // Example: a timeout on END_WIPE_CONNECTION that the user closes without choosing
                // leaves the loop with the timeout code, which is then replaced by NO_ERROR here.
                wipeResult = WIPE_RESULT_CODES.NO_ERROR;
            }

            logger.Info("指定したWIPE通信処理　終了");

            return wipeResult;
        }

        /// <summary>
        /// 指定したWIPE通信処理（非同期）
        ///   このメソッドは中で例外のハンドリングをしないので、必ず呼び出し元で例外ハンドリング、結果コードハンドリングをすること
        /// </summary>
        /// <param name="wipeConnectionHelperNo">WIPE通信パターン</param>
        /// <returns>結果コード</returns>
        public int DoWIPEConnectionAsync(int wipeConnectionHelperNo)
        {
            // The request runs exactly once, and the result comes back as a plain int after the
            // call finishes, not as a task.
            int wipeResult = WIPE_RESULT_CODES.FATAL_ERROR;
            
            ExecuteConnection executeConnection = new ExecuteConnection();

            // This call has no try block, so any exception it throws reaches the caller, and no
            // dialog, retry or shutdown happens here.
            wipeResult = executeConnection.executeWIPEConnection(wipeConnectionHelperNo);

            // Same as in DoWIPEConnection: END_WIPE_CONNECTION always reports success.
            if (WIPE_CONNECTION_HELPER_NO.END_WIPE_CONNECTION.Equals(wipeConnectionHelperNo))
            {
                // Callers such as CheckEnableCapacityAsync compare the result to NO_ERROR, so an
                // END_WIPE_CONNECTION request always counts as successful there.
                wipeResult = WIPE_RESULT_CODES.NO_ERROR;
            }

            //呼び出し元で例外ハンドリング、結果コードハンドリングをすること
            return wipeResult;
        }

    }
}
