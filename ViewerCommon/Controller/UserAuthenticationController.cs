/*
 * Decides whether the user is authenticated. When account saving is on, it first tries a login
 * with the stored credentials through WipeConnectionController. If saving is off, or that login
 * gets LOGIN_ERROR, it opens LoginWindow and accepts a true dialog result. Connection errors,
 * timeouts and other result codes return false without showing the window.
 */
using ImageViewerClient.GadgetModel.Common;
using ImageViewerClient.GadgetModel.Const;
using ImageViewerClient.GadgetModel.Utility;
using ImageViewerClient.ViewerCommon.Controller;
using log4net;
using System;
using System.ComponentModel;
using System.Reflection;

namespace ImageViewerClient.ViewerCommon.Controller
{
    /// <summary>
    /// ユーザー認証 用Controller
    /// </summary>
    public class UserAuthenticationController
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
        public UserAuthenticationController(){ }


        /// <summary>
        /// ユーザー認証 制御メソッド
        /// </summary>
        /// <returns>認証結果</returns>
        public bool doUserAuthentication()
        {
            logger.Info("ユーザー認証処理　開始");

            bool ret = false;

            // When no saved login is tried, this default stays in place, so the LOGIN_ERROR test
            // below depends only on the save flag.
            int wipeResult = WIPE_RESULT_CODES.FATAL_ERROR;

            //保存フラグ
            int saveFlg = CurrentVariable.GetInstance.UserInfo.SaveFlg;

            WipeConnectionController wipeConnectionController = new WipeConnectionController();

            LoginWindow loginWindow = null;

            if (USER_ACCOUNT_SAVE.SAVE.Equals(saveFlg))
            {//『→　入力したユーザー情報の保存の有無　＝　1：保存する』の場合
                
                //『→ 前回情報でのWIPE通信情報取得処理 を実行する。』
                wipeResult = wipeConnectionController.DoWIPEConnection(WIPE_CONNECTION_HELPER_NO.LOG_IN);

                switch (wipeResult)
                {
                    case WIPE_RESULT_CODES.NO_ERROR:
                        {
                            //前回情報でのWIPE通信情報取得処理　の結果　＝　0：成功。の場合、
                            logger.Debug("ログイン正常終了");

                            ret = true;

                            // Only a successful saved login copies the current user id and
                            // password into the Pre fields.
                            CurrentVariable.GetInstance.UserInfo.PreUserID = CurrentVariable.GetInstance.UserInfo.UserID;
                            CurrentVariable.GetInstance.UserInfo.PrePassword = CurrentVariable.GetInstance.UserInfo.Password;

                            break;
                        }
                    case WIPE_RESULT_CODES.CONNECTION_ERROR:
                    case WIPE_RESULT_CODES.TIMEOUT:
                        {
                            //『-5000 or -5001：接続エラー』の場合、
                            logger.Error(Messages.GetInstance.getMessage("ASU-LOG-999-002", wipeResult.ToString()));

                            break;
                        }
                    case WIPE_RESULT_CODES.LOGIN_ERROR:
                        {
                            //『-1003：認証エラー』の場合、
                            logger.Error(Messages.GetInstance.getMessage("ASU-LOG-999-003", wipeResult.ToString()));

                            // The user sees the authentication error before the login window
                            // opens, because LOGIN_ERROR also matches the condition below.
                            Messages.GetInstance.ShowMsg(Messages.GetInstance.getMessage("ASU-ASC-003-001"), MSG_TYPE.Error);

                            break;
                        }
                    default:
                        {
                            //上記以外の場合、
                            logger.Error(Messages.GetInstance.getMessage("ASU-LOG-999-004", wipeResult.ToString()));

                            break;
                        }
                }

            }

            // A save flag that is neither SAVE nor NOT_SAVE skips both blocks and returns false.
            if (USER_ACCOUNT_SAVE.NOT_SAVE.Equals(saveFlg) || WIPE_RESULT_CODES.LOGIN_ERROR.Equals(wipeResult))
            {
                logger.Debug("SaveFlg が「0：保存しない」or resultCode が「認証エラー」の場合");

                //ユーザー認証画面を表示する
                loginWindow = new LoginWindow();

                DialogResult = loginWindow.ShowDialog();

                // The window's own DialogResult replaces the value ShowDialog returned; true from
                // the window is counted as a successful login.
                DialogResult = loginWindow.DialogResult;

                if (DialogResult.Value)
                {
                    //認証成功なら、終了
                    ret = true;
                }

            }

            logger.Info("ユーザー認証処理　終了");

            return ret;

        }

    }
}
