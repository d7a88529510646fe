 /*
  * Asks a native library for the latest module for a software ID, client ID and version, and turns
  * its raw return codes into this class's own result codes. GetNewestModule first installs a
  * certificate check on the process-wide ServicePointManager. It then calls
  * VupComm_GetLatestModule up to the requested number of times, sending each raw code through
  * ErrorConvert. The loop stops early on success, on "no newer module" or on a fatal error, and
  * retries on every other code. The version string filled by the native call is returned through
  * the ref argument, and any exception ends the run as FATAL_ERROR.
  */
 #region using

using System;
using System.Reflection;
using System.Text;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using log4net;
using System.Runtime.InteropServices;
using ImageViewerClient.GadgetModel.Utility;

#endregion


namespace ImageViewerClient.GadgetModel.ConnectionHelper.VersionUp
{
    public class VupConnectionHelper
    {

        /// <summary>
        /// Shared by every instance, since it is static; it logs each native call's arguments and
        /// result at Debug level and exceptions at Error level.
        /// </summary>
        public static ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #region dll code

        /// <summary>
        /// The downloadVersion builder is marshalled as an ANSI string output buffer, and
        /// fileVersionStringBuffer tells the native side its size. Both come from the same value in
        /// GetNewestModule.
        /// </summary>
        [DllImport(".\\VupCommBrg.dll")]
        private static extern
        int VupComm_GetLatestModule(
                 string proxyAddress,
                 int proxtPort,
                 bool vupLogger,
                 string vupLogOutputDirectory,
                 string softwareId,
                 string clientId,
                 string version,
                 string downloadPath,
                 int fileVersionStringBuffer,
                 [MarshalAs(UnmanagedType.LPStr), Out] StringBuilder downloadVersion);

        /// <summary>
        /// Raw return codes of VupComm_GetLatestModule, used only as case labels in ErrorConvert.
        /// </summary>
        private enum VupErrorCodeList
        {
            VUPAPIERR_NOERR = 0,
            VUPAPIERR_ERROR = (-1),
            VUPAPIERR_FILENOTFOUND = (1),
            VUPAPIERR_INVARIDARG = (1000),
            VUPAPIERR_NONEXPECTCALL = (1001),
            VUPAPIERR_CANNOTCREATFILE = (1002),
            VUPAPIERR_ILLEGALSYSTEM = (2000),
            VUPAPIERR_OUTOFMEMORY = (2001),
            VUPAPIERR_HOSTNOTFOUND = (3000),
            VUPAPIERR_CANNOTCONNECT = (3001),
            VUPAPIERR_TIMEOUT = (3002),
            VUPAPIERR_ILLEGALSHUTDOWN = (3003),
            VUPAPIERR_HTTPNOTFOUND = (4000),
            VUPAPIERR_HTTPSERVERERROR = (4001),
            VUPAPIERR_HTTPERROR = (4002),
            VUPAPIERR_SVRERRESULTERR = (5000),
            /// <summary>
            /// MIN and MAX are matched only as these exact values. A code such as 5500 matches no
            /// case and falls to the default branch, which maps it to the same connection error.
            /// </summary>
            VUPAPIERR_SVRERRORMIN = (5001),
            VUPAPIERR_SVRERRORMAX = (5999),
            VUPAPIERR_USERCANCEL = (6000)
        }

        #endregion dll code



        #region original code
        /// <summary>
        /// Accepts a server certificate only when SslPolicyErrors reports no problem of any kind,
        /// such as a name mismatch or a broken chain.
        /// </summary>
        private bool OnRemoteCertificateValidationCallback(Object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }
        #endregion original code


        /// <summary>
        /// 最新モジュールを取得する
        /// </summary>
        /// <param name="proxyAddress">プロキシ名</param>
        /// <param name="proxtPort">プロキシポート</param>
        /// <param name="vupLogger">ログ出力フラグ</param>
        /// <param name="vupLogOutputDirectory">ログ出力ディレクトリ</param>
        /// <param name="timeoutNum">試行回数</param>
        /// <param name="softwareId">ソフトウェアＩＤ</param>
        /// <param name="clientId">クライアントＩＤ</param>
        /// <param name="version">更新対象バージョン</param>
        /// <param name="downloadPath">ダウンロード先</param>
        /// <param name="fileVersionStringBuffer">最新モジュールバージョン格納領域サイズ</param>
        /// <param name="downloadVersion">最新モジュールバージョン</param>
        /// <returns>処理結果</returns>
        public int GetNewestModule(
                string proxyAddress,
                int proxtPort,
                bool vupLogger,
                string vupLogOutputDirectory,
                int timeoutNum,
                string softwareId,
                string clientId,
                string version,
                string downloadPath,
                int fileVersionStringBuffer,
                ref StringBuilder downloadVersion)
        {
            // The assignment replaces the callback for the whole application domain, not only for
            // this call, and is repeated on every call.
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(OnRemoteCertificateValidationCallback);

            // Both start at 0. Since the loop always runs at least once, responseInfo is
            // overwritten unless the first native call throws, in which case the catch sets it to
            // FATAL_ERROR.
            int result = 0;
            int responseInfo = 0;
            // timeoutNum is a count of attempts, not a time. Zero or negative still makes one
            // attempt.
            int tryNum = Math.Max(timeoutNum, 1);
            int i = 0;
            // Created before the try block, so a negative fileVersionStringBuffer throws
            // ArgumentOutOfRangeException to the caller instead of becoming FATAL_ERROR. The same
            // builder is reused by every attempt.
            StringBuilder downloadVersion_Res = new StringBuilder(fileVersionStringBuffer);


            try
            {
                // Example: timeoutNum 3 and the native call returning 3002 each time gives TIMEOUT
                // (-5000) three times. The loop ends by its count and returns -5000.
                for (i = 0; i < tryNum; i++)
                {
                    logger.Debug("(S) VupComm_GetLatestModule( proxyAddress = " + proxyAddress
                                       + ", proxtPort = " + proxtPort
                                       + ", vupLogger = " + vupLogger
                                       + ", vupLogOutputDirectory = " + vupLogOutputDirectory
                                       + ", softwareId = " + softwareId
                                       + ", clientId = " + clientId
                                       + ", version = " + version
                                       + ", downloadPath = " + downloadPath
                                       + ", fileVersionStringBuffer = " + fileVersionStringBuffer + ")");

                    // Failures to load the DLL or find the entry point surface here as exceptions
                    // and are caught below as FATAL_ERROR.
                    result = VupComm_GetLatestModule(
                                        proxyAddress,
                                        proxtPort,
                                        vupLogger,
                                        vupLogOutputDirectory,
                                        softwareId,
                                        clientId,
                                        version,
                                        downloadPath,
                                        fileVersionStringBuffer,
                                        downloadVersion_Res);

                    logger.Debug("(E) VupComm_GetLatestModule( ErrorCode = " + result + ", downloadVersion_Res = " + downloadVersion_Res + ")");

                    // 戻り値をエラーコードの変換処理へ
                    responseInfo = ErrorConvert(result);

                    // 0 is NO_ERROR, so a successful download ends the retries at once.
                    if (responseInfo == 0)
                    {
                        // 通信成功の場合
                        break;
                    }
                    // (responseInfo != 0) の場合↓
                    if (responseInfo == (int)resultCodeList.NO_ERROR_NEWEST_MODULE_NOEXIST)
                    {
                        // 最新のモジュールが存在しない場合
                        break;
                    }
                    //上記２以外の場合は、
                    if (responseInfo == (int)resultCodeList.FATAL_ERROR)
                    {
                        // 致命的なエラーの場合
                        break;
                    }
                    // それ以外であれば、i<tryNumまで自分を繰り返します
                }
            }
            catch (System.Exception ex)
            {
                // その他例外処理を全てここで。
                responseInfo = (int)resultCodeList.FATAL_ERROR;
                // The error code and the message are joined with no separator between them.
                logger.Error("GetNewestModule(ErrorCode:" + responseInfo + "ExceptionMessage:" + ex.Message + ")");
            }


            // The caller's builder is replaced by the internal one even on failure, so it holds
            // whatever the last native call left there. It is empty if no call completed.
            downloadVersion = downloadVersion_Res;
            return responseInfo;
        }

        /// <summary>
        /// エラーコードを変換する
        /// </summary>
        /// <param name="resultCode">ＶＵＰ側エラーコード</param>
        /// <returns>変換後エラーコード</returns>
        private int ErrorConvert(int resultCode)
        {
            // Every switch branch, default included, overwrites this value. The initial 0 is never
            // returned as it stands.
            int returnCode = 0;
            logger.Debug("ErrorConvert(OriginalErrorCode:" + resultCode + ")");

            // Net mapping: 0 gives 0, -1 gives -100, 1 gives -3000, 1002 gives -3002, 3002 gives
            // -5000. Every other code gives -3001, which GetNewestModule treats as retryable.
            switch (resultCode)
            {
                case (int)VupErrorCodeList.VUPAPIERR_NOERR:
                    returnCode = (int)resultCodeList.NO_ERROR;
                    break;
                // -1 maps to FATAL_ERROR, one of the three results that stop further attempts.
                case (int)VupErrorCodeList.VUPAPIERR_ERROR:
                    returnCode = (int)resultCodeList.FATAL_ERROR;
                    break;
                // A missing file on the server side is reported as the non-error outcome "no newer
                // module", which also ends the loop.
                case (int)VupErrorCodeList.VUPAPIERR_FILENOTFOUND:
                    returnCode = (int)resultCodeList.NO_ERROR_NEWEST_MODULE_NOEXIST;
                    break;
                case (int)VupErrorCodeList.VUPAPIERR_INVARIDARG:
                    returnCode = (int)resultCodeList.VUP_SERVER_CONNECTION_ERROR;
                    break;
                case (int)VupErrorCodeList.VUPAPIERR_NONEXPECTCALL:
                    returnCode = (int)resultCodeList.VUP_SERVER_CONNECTION_ERROR;
                    break;
                // The native side could not create the download file. This stays a distinct code,
                // but it is still retried like a connection error.
                case (int)VupErrorCodeList.VUPAPIERR_CANNOTCREATFILE:
                    returnCode = (int)resultCodeList.CANNOTCREATFILE;
                    break;
                case (int)VupErrorCodeList.VUPAPIERR_ILLEGALSYSTEM:
                    returnCode = (int)resultCodeList.VUP_SERVER_CONNECTION_ERROR;
                    break;
                case (int)VupErrorCodeList.VUPAPIERR_OUTOFMEMORY:
                    returnCode = (int)resultCodeList.VUP_SERVER_CONNECTION_ERROR;
                    break;
                case (int)VupErrorCodeList.VUPAPIERR_HOSTNOTFOUND:
                    returnCode = (int)resultCodeList.VUP_SERVER_CONNECTION_ERROR;
                    break;
                case (int)VupErrorCodeList.VUPAPIERR_CANNOTCONNECT:
                    returnCode = (int)resultCodeList.VUP_SERVER_CONNECTION_ERROR;
                    break;
                // The only native code that maps to TIMEOUT. It is retried, and it is returned
                // only if the last attempt also times out.
                case (int)VupErrorCodeList.VUPAPIERR_TIMEOUT:
                    returnCode = (int)resultCodeList.TIMEOUT;
                    break;
                case (int)VupErrorCodeList.VUPAPIERR_ILLEGALSHUTDOWN:
                    returnCode = (int)resultCodeList.VUP_SERVER_CONNECTION_ERROR;
                    break;
                case (int)VupErrorCodeList.VUPAPIERR_HTTPNOTFOUND:
                    returnCode = (int)resultCodeList.VUP_SERVER_CONNECTION_ERROR;
                    break;
                case (int)VupErrorCodeList.VUPAPIERR_HTTPSERVERERROR:
                    returnCode = (int)resultCodeList.VUP_SERVER_CONNECTION_ERROR;
                    break;
                case (int)VupErrorCodeList.VUPAPIERR_HTTPERROR:
                    returnCode = (int)resultCodeList.VUP_SERVER_CONNECTION_ERROR;
                    break;
                case (int)VupErrorCodeList.VUPAPIERR_SVRERRESULTERR:
                    returnCode = (int)resultCodeList.VUP_SERVER_CONNECTION_ERROR;
                    break;
                case (int)VupErrorCodeList.VUPAPIERR_SVRERRORMIN:
                    returnCode = (int)resultCodeList.VUP_SERVER_CONNECTION_ERROR;
                    break;
                case (int)VupErrorCodeList.VUPAPIERR_SVRERRORMAX:
                    returnCode = (int)resultCodeList.VUP_SERVER_CONNECTION_ERROR;
                    break;
                // A user cancel is reported to the caller as a connection error, so it is retried
                // like one.
                case (int)VupErrorCodeList.VUPAPIERR_USERCANCEL:
                    returnCode = (int)resultCodeList.VUP_SERVER_CONNECTION_ERROR;
                    break;
                // Any native code not listed above is a failure and maps to the connection error.
                default:
                    returnCode = (int)resultCodeList.VUP_SERVER_CONNECTION_ERROR;
                    break;
            }
            return returnCode;
        }

        /// <summary>
        /// 変換後エラーコードの一覧
        /// </summary>
        private enum resultCodeList
        {
            /// <summary>
            /// These values are what GetNewestModule returns as an int. Zero means success, and the
            /// rest are negative so they cannot collide with the raw native codes.
            /// </summary>
            NO_ERROR = 0,                                // 正常終了
            FATAL_ERROR = -100,                          // 致命的なエラー
            NO_ERROR_NEWEST_MODULE_NOEXIST = -3000,      // 最新のモジュールが存在しない                        
            VUP_SERVER_CONNECTION_ERROR = -3001,         // サーバ接続または通信中に何らかの問題が発生
            CANNOTCREATFILE = -3002,                     // ダウンロード結果を格納するファイルが作成できない                      
            TIMEOUT = -5000,                             // サーバーからの返却待ちがタイムアウト
            HTTP_ERROR = -6000                           // サーバーがHTTPエラーを返却
        }
    }
}
