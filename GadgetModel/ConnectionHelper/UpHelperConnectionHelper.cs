/*
 * Uploads one image file to a server as a multipart/form-data HTTP POST and turns the server's
 * reply into an int result code. ImageUpload is the entry point: it calls ImageUploadConnect
 * repeatedly, retrying on timeouts and connection errors with a fixed sleep between tries. Each
 * attempt reads the file, computes a 16-bit additive checksum, encrypts the password with Rijndael
 * and encodes it with a randomly chosen character table, then posts all of this with the file
 * bytes, through the proxy held in the fields that SetProxy updates. The reply is split into a
 * session ID and an UpHelper code, which ErrorConvert maps onto ResultCodeList values. The helpers
 * that can fail catch their own exceptions and return a code instead.
 */
namespace ImageViewerClient.GadgetModel.ConnectionHelper
{
    using System;
    using System.Text;
    using System.Net;
    using System.IO;
    using System.Security.Cryptography;
    using log4net;
    using System.Threading;

    /// <summary>
    /// UpHelperAPI利用時の各機能を定義したユーティリティクラス
    /// </summary>
    public class UpHelperConnectionHelper
    {
        /// <summary>
        /// Log4Netレガシーログ出力用のロガー
        /// </summary>
        public static ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// ImageServer返却値列挙
        /// </summary>
        private enum ResultCodeList
        {
            /// <summary>
            /// These are the values ImageUpload returns: 0 is success, -2000 to -2005 come from
            /// ErrorConvert, -2006 from file reading, and -5000 and -5001 drive the retry loop;
            /// failures outside these paths become FATAL_ERROR.
            /// </summary>
            NO_ERROR = 0,
            FATAL_ERROR = -100,
            UPHELPER_FATAL_ERROR = -2000,
            INVALID_SETTING_VALUE = -2001,
            INVALID_IMAGE = -2002,
            AUTHORIZATION_ERROR = -2003,
            IMAGE_UPLOAD_ERROR = -2004,
            SERVER_ERROR = -2005,
            FILE_NOT_FOUND_ERROR = -2006,
            TIMEOUT = -5000,
            CONNECTION_ERROR = -5001,
            HTTP_ERROR = -6000,
        }

        /// <summary>
        /// UpHelper返却値列挙
        /// </summary>
        private enum UphelperErrorCodeList
        {
            // エラーコード（UpHelperからの戻りコード）
            VUPAPIERR_NOERR = 0,
            /// <summary>
            /// These are the codes the server reports in its resultCode element. ErrorConvert maps
            /// each listed non-zero code onto ResultCodeList, with 3 and 4 both becoming
            /// AUTHORIZATION_ERROR.
            /// </summary>
            VUPAPIERR_INPUTPARAMETERERROR = 1,
            VUPAPIERR_IMAGECHECKERROR = 2,
            VUPAPIERR_SESSIONSTARTERROR = 3,
            VUPAPIERR_USERAUTHENTICATIONERROR = 4,
            VUPAPIERR_IMAGEUPLOADERROR = 5,
            VUPAPIERR_SERVERERROR = 1000,
            VUPAPIERR_ERROR = 9999,
        }

        #region フィールド

        /// <summary>送信用のWebRequest</summary>
        private HttpWebRequest webreq;
        /// <summary>送信用のプロキシ</summary>
        private WebProxy webProxy;
        /// <param name="appProxyAddress">プロキシサーバ名（IPアドレスもしくは名前解決可能なホスト名）</param>
        private string appProxyAddress = null;
        /// <param name="appProxyPort">プロキシポート番号</param>
        private int appProxyPort = 0;
        /// <param name="appWipeVerson">ビューワのバージョン</param>
        private string appWipeVerson = null;
        /// <param name="appOperatorId">操作者ID</param>
        private int appOperatorId = 0;
        /// <param name="appRetryCount">リトライ回数</param>
        private int appRetryCount = 0;
        /// <param name="appRetryInterval">リトライインターバル</param>
        private int appRetryInterval = 0;
        /// <param name="appTimeoutTime">ビューワのタイムアウト時間</param>
        private int appTimeoutTime = 0;
        /// <param name="clientInfo">ビューワ識別用</param>
        private int clientInfo = 0;
        /// <summary>データの境界線値</summary>
        private String boundary = "BOUND";
        #endregion

        #region パブリックメソッド

        #region UpHelperConnectionHelperコンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="proxyAddress">プロキシサーバのアドレス</param>
        /// <param name="proxyPort">プロキシポート番号</param>
        /// <param name="wipeVerson">Wipeビューワバージョン</param>
        /// <param name="operatorId">操作者ID</param>
        /// <param name="retryCount">リトライ回数</param>
        /// <param name="retryInterval">リトライ間隔</param>
        /// <param name="timeoutTime">ビューワのタイムアウト時間</param>
        public UpHelperConnectionHelper(string proxyAddress, int proxyPort, string wipeVerson, int operatorId, int retryCount, int retryInterval, int timeoutTime)
        {
            //コネクション接続用メンバ変数に値を設定
            appProxyAddress = proxyAddress;
            appProxyPort = proxyPort;
            appWipeVerson = wipeVerson;
            appOperatorId = operatorId;
            // Clamped to at least 1 so ImageUpload always makes one attempt; a retryCount of 0 or
            // -5 gives 1 try, and 3 gives up to 3.
            appRetryCount = Math.Max(retryCount, 1);
            // Passed straight to Thread.Sleep, so it is in milliseconds.
            appRetryInterval = retryInterval;
            // This is in seconds: ImageUploadConnect multiplies it by 1000 for
            // HttpWebRequest.Timeout, so 30 becomes 30000 ms.
            appTimeoutTime = timeoutTime;
            clientInfo = 2; // UpHelperのバージョンとiPad端末識別用に2を固定設定
            // One WebProxy is created here and reused; each proxied attempt only replaces its
            // Address, so SetProxy values take effect on the next attempt.
            webProxy = new WebProxy();
        }
        #endregion

        #region ImageUpload メソッド

        /// <summary>
        /// イメージアップロード用connectメソッド
        /// </summary>
        /// <param name="appPostUrl">接続するサーバのURL</param>
        /// <param name="userId">ユーザID</param>
        /// <param name="password">暗号化前パスワード</param>
        /// <param name="i_SessionId">画像遠隔管理システムのセッションID</param>
        /// <param name="o_Session">応答されるセッションID</param>
        /// <param name="albumId">アップロード対象患者のアルバムID</param>
        /// <param name="imagePath">送信対象ファイルの絶対パス</param>
        /// <returns>処理結果</returns>
        public int ImageUpload(string appPostUrl,
            string userId,
            string password,
            string i_SessionId,
            string albumId,
            string imagePath,
            out string o_Session)
        {
            // The loop below always runs at least once because of the constructor's clamp, so this
            // initial value is always overwritten by an attempt's result.
            int retCode = (int)ResultCodeList.NO_ERROR;
            int retryMax = appRetryCount;
            // Only timeouts are counted; connection errors retry without adding to it, so the
            // count reaches retryMax only when every attempt timed out.
            int timeoutCount = 0;
            int loopCount = 0;
            string sessionId = null;

            try
            {
                // Each pass is one upload attempt. With retryMax 3, a TIMEOUT, then a
                // CONNECTION_ERROR, then a TIMEOUT gives three attempts and returns TIMEOUT
                // (-5000) with timeoutCount 2; any other code, success or a server-side error,
                // stops the loop at once and is returned.
                for (loopCount = 0; loopCount < retryMax; loopCount++)
                {
                    logger.Debug("(S) ImageUploadConnect( appPostUrl = " + appPostUrl + ", userId = " + userId + ", i_SessionId = " + i_SessionId + ", albumId = " + albumId + ", imagePath = " + imagePath + ")");
                    // sessionId is overwritten on every pass, so the caller gets the value from
                    // the last attempt, which is null unless that attempt's reply was split
                    // successfully.
                    retCode = ImageUploadConnect(appPostUrl, userId, password, i_SessionId, albumId, imagePath, out sessionId);
                    logger.Debug("(E) ImageUploadConnect( ErrorCode = " + retCode + ", resSessionId = " + sessionId + ")");
                    // タイムアウトエラー以外はループを抜ける
                    if ((int)ResultCodeList.TIMEOUT == retCode)
                    {
                        timeoutCount++;
                    }
                    else if ((int)ResultCodeList.CONNECTION_ERROR == retCode)
                    {
                        // ネットワーク関連エラーの場合はリトライ
                    }
                    else
                    {
                        // 通常エラーの場合とリトライ成功時
                        break;
                    }

                    // タイムアウトエラー回数が規定リトライ回数に達した場合はループを抜ける
                    if (retryMax == timeoutCount)
                    {
                        break;
                    }

                    // This runs after every timeout or connection error that doesn't end the loop,
                    // including after the final attempt unless every attempt timed out, so that
                    // case waits once more before returning.
                    Thread.Sleep(appRetryInterval);
                }
            }
            //UpHelperコネクションで発生したその他の例外をキャッチして、エラーログを出力する
            catch (Exception ex)
            {
                // ImageUploadConnect catches its own exceptions, so this path is reached only when
                // logging or sleeping throws, for example Thread.Sleep with a negative interval
                // other than -1; it replaces whatever code the last attempt gave.
                retCode = (int)ResultCodeList.FATAL_ERROR;

                logger.Error("ImageUpload(ErrorCode:" + retCode + "ExceptionMessage:" + ex.Message + ")");
            }

            o_Session = sessionId;
            return retCode;    //当メソッドの呼び出し元に処理結果を返却

        }
        #endregion

        #region SetProxy メソッド

        /// <summary>
        /// set接続情報メソッド
        /// </summary>
        /// <returns>処理結果</returns>
        public int SetProxy(string proxyAddress, int proxyPort)
        {
            int retCode = (int)ResultCodeList.NO_ERROR;
            try
            {
                // This only stores the values; the proxy URI is built from them inside
                // ImageUploadConnect, so the change applies from the next attempt on, and a null
                // address there means no proxy at all.
                appProxyAddress = proxyAddress;
                appProxyPort = proxyPort;
            }
            //UpHelperコネクションで発生したその他の例外をキャッチして、エラーログを出力する
            catch (Exception ex)
            {
                retCode = (int)ResultCodeList.FATAL_ERROR;
                logger.Error("SetProxy(ErrorCode:" + retCode + "ExceptionMessage:" + ex.Message + ")");
            }
            return retCode;
        }
        #endregion

        #endregion

        #region プライベートメソッド

        #region ImageUploadConnect メソッド

        /// <summary>
        /// imageUploadConnectメソッド
        /// </summary>
        /// <param name="appPostUrl">接続するサーバのURL</param>
        /// <param name="userId">ユーザID</param>
        /// <param name="password">暗号化前パスワード</param>
        /// <param name="i_SessionId">画像遠隔管理システムのセッションID</param>
        /// <param name="o_Session">応答されるセッションID</param>
        /// <param name="albumId">アップロード対象患者のアルバムID</param>
        /// <param name="imagePath">送信対象ファイルの絶対パス</param>
        /// <returns>処理結果</returns>
        private int ImageUploadConnect(string appPostUrl,
            string userId,
            string password,
            string i_SessionId,
            string albumId,
            string imagePath,
            out string o_Session)
        {
            //ローカル変数
            int retCode = (int)ResultCodeList.NO_ERROR;
            String uphelperResCode = null;
            String sessionIdFromServ = null;
            // The two streams are closed after the try/catch rather than in a using block, so they
            // are released whether the attempt succeeded or a catch ran.
            Stream st = null;
            StreamReader sr = null;

            try
            {
                // 送信対象ファイル名の取得（拡張子を含む）
                string restPathPoint = null;
                string dataFileName = null;

                // The file name is rebuilt from its name and extension, so a path ending in a.jpg
                // gives a + .jpg = a.jpg, which is sent as the filename of the uploadImage part.
                restPathPoint = Path.GetFileNameWithoutExtension(imagePath);

                string strExtention = Path.GetExtension(imagePath);

                dataFileName = restPathPoint + strExtention;

                //送信対象バイナリファイルの取得
                logger.Debug("(S) GetFileByteArray( imagePath = " + imagePath + ")");
                retCode = GetFileByteArray(imagePath, out byte[] dataBinary);
                logger.Debug("(E) GetFileByteArray( ErrorCode = " + retCode + ")");

                // retCode is already FILE_NOT_FOUND_ERROR when this is thrown, and the matching
                // catch only logs, so -2006 is what this attempt returns and ImageUpload stops
                // without retrying.
                if (retCode == (int)ResultCodeList.FILE_NOT_FOUND_ERROR)
                {
                    throw new FileNotFoundException();
                }
                if (retCode != (int)ResultCodeList.NO_ERROR)
                {
                    // Any other read failure ends in the general catch, which overwrites retCode
                    // with FATAL_ERROR.
                    throw new Exception();
                }

                // チェックサムの取得
                int checkSum = 0;
                logger.Debug("(S) GetCheckSum( )");
                // The checksum covers only the raw file bytes, not the multipart framing, and is
                // sent as the checkSum field.
                retCode = GetCheckSum(dataBinary, out checkSum);
                logger.Debug("(E) GetCheckSum( ErrorCode = " + retCode + ", checkSum = " + checkSum + ")");
                if (retCode != (int)ResultCodeList.NO_ERROR)
                {
                    throw new Exception();
                }

                string encPasswordStr = null;
                string tableNumStr = null;
                logger.Debug("(S) PasswordEncryption( )");
                // The encoded password and the index of the table used to encode it go into the
                // form together as the password and tableNo fields.
                retCode = PasswordEncryption(password, out encPasswordStr, out tableNumStr);
                logger.Debug("(E) PasswordEncryption( ErrorCode = " + retCode + ", tableNo = " + tableNumStr + ")");
                if (retCode != (int)ResultCodeList.NO_ERROR)
                {
                    throw new Exception();
                }

                // Only the text framing is encoded as UTF-8; the file bytes are copied in
                // unchanged.
                Encoding encoding = Encoding.GetEncoding("utf-8");

                // WebRequestの作成
                webreq = (HttpWebRequest)WebRequest.Create((appPostUrl));
                //イメージデータをwebサーバへのsubmitするためのrequest作成処理
                webreq.Method = "POST";
                // The timeout applies to GetRequestStream and GetResponse, and when it expires
                // they throw a WebException with status Timeout, which is handled below.
                webreq.Timeout = appTimeoutTime * 1000;

                // The same boundary string appears in this header, in every part opener from
                // GetPostData and in the closing footer; the server splits the parts on it.
                webreq.ContentType = "multipart/form-data; boundary=" + boundary;

                // プロキシの設定
                if (appProxyAddress == null)
                {
                    // Setting Proxy to null sends the request directly, bypassing any system
                    // default proxy.
                    webreq.Proxy = null;
                }
                else
                {
                    // Joins the address and port into an http URI; a value that doesn't form a
                    // valid URI throws UriFormatException, which ends as FATAL_ERROR.
                    String uriString = "http://" + appProxyAddress + ":" + appProxyPort;
                    var objUri = new Uri(uriString);
                    webProxy.Address = objUri;
                    webreq.Proxy = webProxy;
                }

                // ヘッダ情報のpost対象データを作成
                String postHeaderData = null;

                // postHeaderData starts null, which string concatenation treats as empty. The
                // eight text fields follow in this order, each as its own part, with the file part
                // header appended after them.
                postHeaderData += GetPostData("userId", userId);
                postHeaderData += GetPostData("password", encPasswordStr);
                postHeaderData += GetPostData("sessionId", i_SessionId);
                postHeaderData += GetPostData("tableNo", tableNumStr);
                postHeaderData += GetPostData("albumId", albumId);
                postHeaderData += GetPostData("opId", appOperatorId.ToString());
                postHeaderData += GetPostData("clientInfo", clientInfo.ToString());
                postHeaderData += GetPostData("checkSum", checkSum.ToString());

                // This opens the file part with an octet-stream type; the file bytes follow
                // directly after the blank line, and the footer closes the body.
                postHeaderData = postHeaderData + "--" + boundary + "\r\nContent-Disposition: form-data; name=\"uploadImage\"; filename=\"" + dataFileName + "\"\r\nContent-Type: application/octet-stream\r\n\r\n";

                // フッタ情報のpost対象データを作成
                String postHFooterData = "\r\n--" + boundary + "--";

                // postHeaderDataをバイト配列に格納
                byte[] postHeader = encoding.GetBytes(postHeaderData);

                // postHFooterDataをバイト配列に格納
                byte[] postFooter = encoding.GetBytes(postHFooterData);

                // webreqにContentLengthを格納
                webreq.ContentLength = postHeader.Length + dataBinary.Length + postFooter.Length;

                // post対象データ全体のバイナリ配列を定義する
                byte[] postBinary = new byte[postHeader.Length + dataBinary.Length + postFooter.Length];

                // 配列全体にpostHeaderをコピー
                postHeader.CopyTo(postBinary, 0);

                // 配列全体に送信対象ファイルのバイナリをコピー
                dataBinary.CopyTo(postBinary, postHeader.Length);

                // 配列全体にpostFooterをコピー
                postFooter.CopyTo(postBinary, postHeader.Length + dataBinary.Length);

                // post対象のRequestStreamの作成
                using (Stream postReqTemp = webreq.GetRequestStream())
                {
                    // 送信対象ファイルをwebサーバへsbmitする
                    postReqTemp.Write(postBinary, 0, postBinary.Length);
                }

                // 応答データの取得
                var res = (HttpWebResponse)webreq.GetResponse();

                // 応答データのストリームデータを取得
                st = res.GetResponseStream();

                // Streamデータの文字コードをUTF8に指定
                sr = new StreamReader(st);

                // 文字列変数にレスポンスを格納
                string resMessage = sr.ReadToEnd();

                //応答データを処理するメソッドにパラメータを渡す
                retCode = GetServerResponse(resMessage, ref sessionIdFromServ, ref uphelperResCode);
                // A reply that can't be split into the expected positions fails here as
                // FATAL_ERROR with a null session ID. After this check, a resultCode that isn't an
                // integer makes int.Parse throw FormatException, which also ends as FATAL_ERROR,
                // while the parsed session ID is still returned.
                if (retCode != (int)ResultCodeList.NO_ERROR)
                {
                    throw new Exception();
                }

                // uphelperの返却値をWipeの返却値に変換
                retCode = this.ErrorConvert(int.Parse(uphelperResCode));

            }
            catch (FileNotFoundException ex)
            {
                logger.Error("ImageUploadConnect(ErrorCode:" + retCode + "FileNotFoundException:" + ex.Message + ")");
            }
            catch (WebException ex)
            {
                // The status name is compared as text. Timeout becomes TIMEOUT, which ImageUpload
                // counts; every other status, including an HTTP error status thrown by
                // GetResponse, becomes CONNECTION_ERROR, which ImageUpload retries.
                if ("Timeout" == ex.Status.ToString())    //タイムアウトエラー時
                {
                    retCode = (int)ResultCodeList.TIMEOUT;
                    logger.Error("ImageUploadConnect(ErrorCode:" + retCode + "WebExceptionMessage:" + ex.Message + ")");
                }
                else
                {
                    retCode = (int)ResultCodeList.CONNECTION_ERROR;
                    logger.Error("ImageUploadConnect(ErrorCode:" + retCode + "WebExceptionMessage:" + ex.Message + ")");
                }
            }
            //UpHelperコネクションで発生したその他の例外をキャッチして、エラーログを出力する
            catch (Exception ex)
            {
                // This catches the exceptions thrown on purpose above after a helper reported
                // failure, plus URI, parse and other unexpected errors.
                retCode = (int)ResultCodeList.FATAL_ERROR;
                logger.Error("ImageUploadConnect(ErrorCode:" + retCode + "ExceptionMessage:" + ex.Message + ")");
            }
            // 処理終了時にストリームを開放する
            if (null != st)
            {
                // This runs after any catch, so streams opened before a failure are still closed.
                st.Close();
            }
            if (null != sr)
            {
                sr.Close();
            }
            // This is null unless GetServerResponse split the reply successfully.
            o_Session = sessionIdFromServ;
            return retCode;    //当メソッドの呼び出し元に処理結果を返却
        }
        #endregion

        #region GetServerResponse メソッド

        /// <summary>
        /// サーバからの応答データを解析するメソッド
        /// </summary>
        /// <param name="xmlData">応答XMLデータ</param>
        /// <param name="sessionIdFromWipe">応答セッションID</param>
        /// <param name="resultCodeFromWipe">応答結果コード</param>
        /// <returns>処理結果</returns>
        private int GetServerResponse(string xmlData, ref string sessionIdFromWipe, ref string resultCodeFromWipe)
        {
            //ローカル変数
            int retCode = (int)ResultCodeList.NO_ERROR;
            try
            {
                // Splitting on line breaks, angle brackets and the two element names breaks the
                // reply into pieces, so the session ID and result code land at the fixed indices 7
                // and 13; this depends on the reply's exact layout, line breaks and element order.
                string[] separators = { "\r\n", "sessionId", "resultCode", "<", ">", "</" };

                string[] xmlArray = xmlData.Split(separators, StringSplitOptions.None);

                // A reply that splits into fewer than 14 pieces throws IndexOutOfRangeException,
                // and a null reply throws NullReferenceException; both end in the catch below.
                sessionIdFromWipe = xmlArray[7];

                resultCodeFromWipe = xmlArray[13];
            }
            //応答データ処理時の例外をキャッチして、エラーログを出力する
            catch (Exception ex)
            {
                retCode = (int)ResultCodeList.FATAL_ERROR;
                logger.Error("GetServerResponse(ErrorCode:" + retCode + "ExceptionMessage:" + ex.Message + ")");
                // Only the session ID is cleared; resultCodeFromWipe keeps whatever it had, but
                // the caller stops on the error code before reading it.
                sessionIdFromWipe = null;
            }
            return retCode;
        }
        #endregion

        #region GetFileByteArray メソッド

        /// <summary>
        /// アップロードファイルをバイナリ変換するメソッド
        /// </summary>
        /// <param name="filename">アップロードファイル名（フルパス）</param>
        /// <param name="fileByteArray">ファイルのバイナリデータ</param>
        /// <returns>処理結果</returns>
        private int GetFileByteArray(String filename, out byte[] fileByteArray)
        {
            int retCode = (int)ResultCodeList.NO_ERROR;
            byte[] result = null;

            try
            {
                // Opening throws FileNotFoundException for a missing file, which gets its own
                // code; a missing directory throws DirectoryNotFoundException instead and ends as
                // FATAL_ERROR.
                using var fileSt = new FileStream(filename, FileMode.Open, FileAccess.Read);

                // The whole file is read into one array sized from its length, so a file longer
                // than int.MaxValue bytes can't be read here and returns FATAL_ERROR.
                result = new Byte[fileSt.Length];
                fileSt.Read(result, 0, System.Convert.ToInt32(fileSt.Length));
                fileSt.Close();
            }
            catch (FileNotFoundException ex)
            {
                retCode = (int)ResultCodeList.FILE_NOT_FOUND_ERROR;
                logger.Error("GetFileByteArray(ErrorCode:" + retCode + "FileNotFoundException:" + ex.Message + ")");
            }
            catch (Exception ex)    //ファイル読込処理でエラーが発生した場合
            {
                retCode = (int)ResultCodeList.FATAL_ERROR;
                logger.Error("GetFileByteArray(ErrorCode:" + retCode + "ExceptionMessage:" + ex.Message + ")");
            }
            // This is null when opening fails; a failure during Read leaves an allocated array,
            // but the caller throws on any non-zero code before using it.
            fileByteArray = result;
            return retCode;
        }
        #endregion

        #region チェックサム計算メソッド

        // チェックサムの取得メソッド
        private int GetCheckSum(byte[] bynaryImage, out int checkSum)
        {
            // ローカル変数の宣言
            int retCode = (int)ResultCodeList.NO_ERROR;
            int index = 0;
            int checksumF = 0;

            try
            {
                // Every byte is added as a value from 0 to 255 and the running sum is kept within
                // 16 bits, so the result is the byte sum modulo 65536; an empty array gives 0.
                for (index = 0; index < bynaryImage.Length; index++)
                {
                    checksumF = checksumF + bynaryImage[index];

                    // 16ビットを超えた分を除く
                    if (0xFFFF < checksumF)
                    {
                        // One subtraction is enough because each added byte is at most 255, so
                        // 65530 + 20 = 65550 becomes 14.
                        checksumF = checksumF - 0x10000;
                    }
                }
            }
            //チェックサム計算時の例外をキャッチして、エラーログを出力する
            catch (Exception ex)
            {
                // A null array throws before the loop starts, so checkSum comes back as 0 together
                // with FATAL_ERROR.
                retCode = (int)ResultCodeList.FATAL_ERROR;
                logger.Error("GetCheckSum(ErrorCode:" + retCode + "ExceptionMessage:" + ex.Message + ")");
            }
            checkSum = checksumF;
            return retCode;
        }
        #endregion

        #region パスワード暗号化メソッド

        /// <summary>
        /// パスワード暗号化メソッド
        /// </summary>
        /// <returns>処理結果</returns>
        private int PasswordEncryption(string password, out string encPassword, out string tableNum)
        {
            int retCode = (int)ResultCodeList.NO_ERROR;
            int num = 0;
            StringBuilder sb = new StringBuilder();

            try
            {
                // アルゴリズム(暗号化方式)宣言
                RijndaelManaged r = new RijndaelManaged();
                // 暗号化モード設定
                r.Mode = CipherMode.ECB;
                // 秘密キー生成
                byte[] secretKey = r.Key;
                // 初期化ベクトル
                byte[] iv = r.IV;

                EncryptionTable argTable = new EncryptionTable();
                SeacretKey updHelperKey = new SeacretKey();

                // 暗号化対象の文字列
                byte[] rectSrc = Encoding.GetEncoding("ISO-8859-1").GetBytes(password);
                // 配列格納用の配列
                byte[] rectSrc2 = new byte[updHelperKey.SECKEY.Length];

                // Buffer.BlockCopy copies raw bytes, which lets the sbyte key array fill a byte
                // array of the same length; that length sets the key size.
                Buffer.BlockCopy(updHelperKey.SECKEY, 0, rectSrc2, 0, updHelperKey.SECKEY.Length);

                secretKey = rectSrc2;

                // メモリストリーム
                MemoryStream ms = new MemoryStream();
                // 暗号化ストリーム
                CryptoStream cs = new CryptoStream(ms, r.CreateEncryptor(secretKey, iv), CryptoStreamMode.Write);

                // 暗号化書込み
                cs.Write(rectSrc, 0, rectSrc.Length);
                // ダメ押し
                cs.Close();
                // 暗号化されたものを取得
                byte[] dest = ms.ToArray();
                // 取得されたものをクローズ
                ms.Close();
                //暗号化の公式テーブル整備
                String[] forumulaTable = argTable.TABLE;
                // A new Random picks the table on each call, so the same password yields different
                // text from call to call; the chosen index is returned as tableNum.
                System.Random random = new System.Random();
                // 取りうる数値
                num = random.Next(0, forumulaTable.Length);

                while (num == forumulaTable.Length)
                {
                    num = random.Next(0, forumulaTable.Length);
                }

                // 暗号化のテーブルを選択
                string l_tbl = forumulaTable[num];

                //暗号化処理
                int d, j, k;
                // The ciphertext is encoded three bytes at a time into four characters of the
                // chosen table: a 16-byte ciphertext gives five full groups (20 characters) plus
                // one leftover byte (2 characters and ==), 24 characters in all. Indices run from
                // 0 to 63, so each table has to hold at least 64 characters.
                for (int i = 0, n = dest.Length; n > 0; n -= 3)
                {
                    d = dest[i++]; if (d < 0) d += 256;
                    // When only one byte is left, j is 0, so the second character carries only the
                    // low 2 bits of d.
                    j = n <= 1 ? 0 : dest[i++]; if (j < 0) j += 256;
                    sb.Append(l_tbl[d >> 2]);
                    sb.Append(l_tbl[((d & 3) << 4) | ((j & 0xf0) >> 4)]);
                    if (n > 2)
                    {
                        k = dest[i++]; if (k < 0) k += 256;
                        sb.Append(l_tbl[((j & 0x0f) << 2) | ((k & 192) >> 6)]);
                        sb.Append(l_tbl[k & 0x3f]);
                    }
                    else if (n == 2)
                    {
                        // With two bytes left, the group becomes three characters plus a single =
                        // pad.
                        sb.Append(l_tbl[((j & 0x0f) << 2)]);
                        sb.Append("=");
                    }
                    else
                    {
                        sb.Append("==");
                    }
                }
            }
            //パスワード暗号化時の例外をキャッチして、エラーログを出力する
            catch (Exception ex)
            {
                retCode = (int)ResultCodeList.FATAL_ERROR;
                logger.Error("PasswordEncryption(ErrorCode:" + retCode + "ExceptionMessage:" + ex.Message + ")");
            }
            // Both outputs are set even on failure, when tableNum may be 0 and encPassword empty
            // or partial; ImageUploadConnect then throws on the error code and never sends them.
            tableNum = num.ToString();
            encPassword = sb.ToString();
            //当メソッドの呼び出し元に処理結果を返却
            return retCode;
        }
        #endregion

        #region POSTデータ生成メソッド

        //POSTデータ生成メソッド
        private string GetPostData(string name, string value)
        {
            // ローカル変数の初期化
            string postData = null;

            // postDataを作成
            postData = "--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + name + "\"" + "\r\nContent-Type: text/plain; charset=UTF-8\r\n\r\n" + value + "\r\n";

            // Each part starts with --boundary, names its field in the Content-Disposition header,
            // carries the value as UTF-8 text unchanged and ends with CRLF, so parts can be
            // concatenated directly.
            return postData;
        }
        #endregion

        #region UpHelperエラーコード返却値Wipe返却値変換メソッド

        /// <summary>
        /// UpHelperエラーコード変換メソッド
        /// </summary>
        /// <param name="resultCode">UpHelperの返却値</param>
        /// <returns>処理結果</returns>
        private int ErrorConvert(int resultCode)
        {
            // ローカル変数の初期化
            int processResult;

            logger.Debug("ErrorConvert(OriginalErrorCode:" + resultCode + ")");

            // Listed UpHelper codes map to ResultCodeList values, so 4 becomes -2003; any other
            // value, including 0 and unlisted codes such as 7, gives NO_ERROR.
            switch (resultCode)
            {
                case (int)UphelperErrorCodeList.VUPAPIERR_INPUTPARAMETERERROR:
                    processResult = (int)ResultCodeList.INVALID_SETTING_VALUE;
                    break;
                case (int)UphelperErrorCodeList.VUPAPIERR_IMAGECHECKERROR:
                    processResult = (int)ResultCodeList.INVALID_IMAGE;
                    break;
                case (int)UphelperErrorCodeList.VUPAPIERR_SESSIONSTARTERROR:
                case (int)UphelperErrorCodeList.VUPAPIERR_USERAUTHENTICATIONERROR:
                    processResult = (int)ResultCodeList.AUTHORIZATION_ERROR;
                    break;
                case (int)UphelperErrorCodeList.VUPAPIERR_IMAGEUPLOADERROR:
                    processResult = (int)ResultCodeList.IMAGE_UPLOAD_ERROR;
                    break;
                case (int)UphelperErrorCodeList.VUPAPIERR_SERVERERROR:
                    processResult = (int)ResultCodeList.SERVER_ERROR;
                    break;
                case (int)UphelperErrorCodeList.VUPAPIERR_ERROR:
                    processResult = (int)ResultCodeList.UPHELPER_FATAL_ERROR;
                    break;
                default:
                    processResult = (int)ResultCodeList.NO_ERROR;
                    break;
            }

            return processResult;
        }
        #endregion
        #endregion
    }

    // 暗号化キー取得クラス
    internal class SeacretKey
    {
        /// <summary>
        /// PasswordEncryption copies this array into the Rijndael key, so its 16 entries set a
        /// 128-bit key size.
        /// </summary>
        public sbyte[] SECKEY = {
            0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,
            0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00
        };
    }
}
