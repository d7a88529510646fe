/*
 * Runs one server request chosen by a request number and keeps the shared connection state in step
 * with it. The method reads the session ID from CurrentVariable, and the parameters and earlier
 * results from the WipeConnectionParameter singleton, into locals. It calls the matching
 * WipeConnectionHelper method, which may overwrite some locals through out arguments, and then
 * writes every local back. The returned integer is the helper's result code, or the fatal error
 * code when the number is unknown.
 */
using log4net;
using System.Reflection;
using ImageViewerClient.GadgetModel.Common;
using ImageViewerClient.GadgetModel.Const;

namespace ImageViewerClient.GadgetModel.Utility
{
    /// <summary> 
    ///  ==========================================================
    /// |    ExecuteConnectionクラス                              |
    /// |                       対応バージョン: DORLEVIO Ver2.2.0|  
    /// |                        更新日: 2016/10/07                |
    ///  ----------------------------------------------------------
    /// </summary> 
    public class ExecuteConnection
    {
        /// <summary> ロガー取得 </summary>
        public static ILog logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// WirePicASU接続
        /// </summary>
        public int executeWIPEConnection(int wipeConnectionHelperNo)
        {
            //接続時設定情報呼び出し
            string sessionId = CurrentVariable.GetInstance.CurrentSessionId;
            // Each local starts with the stored value, so a request that does not fill it writes
            // the same value back instead of clearing it.
            ConnectionHelper.Container.AlbumListContainer[] albumlist 
                = Common.WipeConnectionParameter.GetInstance.WipeAlbumListContainer;
            ConnectionHelper.Container.UserCapacityContainer capacityTotal 
                = Common.WipeConnectionParameter.GetInstance.WipeUserCapacityContainer;
            ConnectionHelper.Container.AlbumImageListContainer[] immage 
                = Common.WipeConnectionParameter.GetInstance.WipeAlbumImageListContainer;
            string userId = CurrentVariable.GetInstance.UserInfo.UserID;
            string userStorageRootId = Common.WipeConnectionParameter.GetInstance.UserStorageRootId;
            string newAlbumId = string.Empty;
            string createdAlbumId = Common.WipeConnectionParameter.GetInstance.CreatedAlbumId;
            // Keeps the fatal error code only on the default branch; every other branch replaces
            // it with the helper's return value.
            int reValue = WIPE_RESULT_CODES.FATAL_ERROR;
            string proxyHost = string.Empty;
            int proxyPort = 0;

            // With the proxy flag on, host and port come from the proxy settings; otherwise the
            // host is null and the port -1, and only the start connection call receives them.
            if (CurrentVariable.GetInstance.ProxyInfo.UseFlg == PROXY_USE_FLG.USE)
            {
                proxyHost = CurrentVariable.GetInstance.ProxyInfo.NetHost;
                proxyPort = CurrentVariable.GetInstance.ProxyInfo.NetPort;
            }
            else
            {
                proxyHost = null;
                proxyPort = -1;
            }

            //処理分岐
            switch (wipeConnectionHelperNo)
            {
                //初期起動
                case WIPE_CONNECTION_HELPER_NO.START_WIPE_CONNECTION:
                    // Takes every connection setting from the singleton, so those values must be
                    // set before this request; the new session ID comes back through sessionId.
                    reValue 
                        = CurrentVariable.GetInstance.WipeConnectionHelper.StartWipeConnection(
                                CurrentVariable.GetInstance.UserInfo.UserID,
                                CurrentVariable.GetInstance.UserInfo.Password,
                                Common.WipeConnectionParameter.GetInstance.WipeVersion,
                                Common.WipeConnectionParameter.GetInstance.OperatorId,
                                Common.WipeConnectionParameter.GetInstance.ClientID,
                                Common.WipeConnectionParameter.GetInstance.LocalId,
                                Common.WipeConnectionParameter.GetInstance.ClientVersion,
                                Common.WipeConnectionParameter.GetInstance.ClientName,
                                Common.WipeConnectionParameter.GetInstance.RetryCount,
                                Common.WipeConnectionParameter.GetInstance.Retryinterval,
                                Common.WipeConnectionParameter.GetInstance.TimeoutTime,
                                Common.WipeConnectionParameter.GetInstance.EndpoindAddress,
                                Common.WipeConnectionParameter.GetInstance.FlagIgnoreCertification,
                                proxyHost,
                                proxyPort,
                                out sessionId);
                    break;
                //終了
                case WIPE_CONNECTION_HELPER_NO.END_WIPE_CONNECTION:
                    // Sends the current session ID and has no out argument, so sessionId keeps its
                    // value and is stored back unchanged if it is not empty.
                    reValue
                        = CurrentVariable.GetInstance.WipeConnectionHelper.EndWipeConnection(
                                Common.WipeConnectionParameter.GetInstance.WipeVersion,
                                sessionId);
                    break;
                //ログイン情報取得
                case WIPE_CONNECTION_HELPER_NO.LOG_IN:
                    // The same variable is both the session ID sent and the out argument, so its
                    // old value is passed in before the call replaces it.
                    reValue 
                        = CurrentVariable.GetInstance.WipeConnectionHelper.Login(
                                CurrentVariable.GetInstance.UserInfo.UserID,
                                CurrentVariable.GetInstance.UserInfo.Password,
                                Common.WipeConnectionParameter.GetInstance.WipeVersion,
                                sessionId,
                                out sessionId);
                    break;
                //アルバムリストと容量情報取得
                case WIPE_CONNECTION_HELPER_NO.GET_ALBUM_LIST_AND_USER_CAPACITY:
                    // Fills the album list, capacity and storage root ID locals; the root ID saved
                    // below is what a later create album request sends.
                    reValue
                        = CurrentVariable.GetInstance.WipeConnectionHelper.GetAlbumListAndUserCapacity(
                                CurrentVariable.GetInstance.UserInfo.UserID,
                                CurrentVariable.GetInstance.UserInfo.Password,
                                Common.WipeConnectionParameter.GetInstance.WipeVersion,
                                Common.WipeConnectionParameter.GetInstance.GetLatestCapFlag,
                                Common.WipeConnectionParameter.GetInstance.StorageType,
                                out albumlist, 
                                out capacityTotal, 
                                out userStorageRootId,
                                sessionId,
                                out sessionId);
                    break;
                //アルバム配下画像情報取得
                case WIPE_CONNECTION_HELPER_NO.GET_ALBUM_IMAGE_LIST:
                    // Uses the AlbumId stored in the singleton, so a caller must set it before
                    // this request; the result replaces the stored album image array.
                    reValue
                        = CurrentVariable.GetInstance.WipeConnectionHelper.GetAlbumImageList(
                                CurrentVariable.GetInstance.UserInfo.UserID,
                                CurrentVariable.GetInstance.UserInfo.Password,
                                Common.WipeConnectionParameter.GetInstance.WipeVersion,
                                sessionId,
                                Common.WipeConnectionParameter.GetInstance.AlbumId,
                                out immage,
                                out sessionId);
                    break;
                //アルバム作成
                case WIPE_CONNECTION_HELPER_NO.CREATE_ALBUM:
                    // Sends the stored album name and the storage root ID read at the start, and
                    // returns the new album's ID through createdAlbumId.
                    reValue
                        = CurrentVariable.GetInstance.WipeConnectionHelper.CreateAlbum(
                                CurrentVariable.GetInstance.UserInfo.UserID,
                                CurrentVariable.GetInstance.UserInfo.Password,
                                Common.WipeConnectionParameter.GetInstance.WipeVersion,
                                sessionId,
                                Common.WipeConnectionParameter.GetInstance.CreateAlbumName,
                                userStorageRootId,
                                out createdAlbumId,
                                out sessionId);
                    break;
                // An unknown number is logged with its value and returns at once, so neither the
                // session ID nor any stored result is written.
                default:
                    //エラーログ出力(メッセージID:ASU-LOG-999-005:switch文にMethodNameが存在しない)
                    logger.Error(Messages.GetInstance.getMessage("ASU-LOG-999-005", wipeConnectionHelperNo.ToString()));
                    return reValue;
            }

            //セッションID格納
            if(!string.IsNullOrEmpty(sessionId))
                CurrentVariable.GetInstance.CurrentSessionId = sessionId;

            // Results are written back one property at a time, each under its own lock, so another
            // thread can see some updated and others not yet. If a helper call throws, control
            // never reaches here and nothing is stored.
            Common.WipeConnectionParameter.GetInstance.WipeAlbumListContainer = albumlist;
            Common.WipeConnectionParameter.GetInstance.WipeUserCapacityContainer = capacityTotal;
            Common.WipeConnectionParameter.GetInstance.WipeAlbumImageListContainer = immage;
            Common.WipeConnectionParameter.GetInstance.UserStorageRootId = userStorageRootId;
            // Requests other than 6 store the id read at the start, so the last created album id
            // is kept.
            Common.WipeConnectionParameter.GetInstance.CreatedAlbumId = createdAlbumId;

            return reValue;
        }
    }
}
