/*
 * Validates sign-in and proxy settings entered on screens. Account checks the user ID and then the
 * password, and isValidatProxy checks the host and then the port, handing back the parsed port
 * number. Each field check tests for emptiness, then length through isSizeMax or isSizeRange, then
 * a character-class regular expression, and stops at the first failure. The private helpers return
 * true to mean the input failed, while Account returns true only when both of its fields pass.
 */
namespace ImageViewerClient.GadgetModel.Utility
{
    using System.Reflection;
    using System.Text;
    using System.Text.RegularExpressions;

    /// <summary>
    /// 入力チェッククラス
    /// </summary>
    public class InputCheck
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InputCheck()
        {
        }
        #endregion

        #region メンバ変数
        /// <summary>ロガー</summary>
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>ユーザID正規表現パターン</summary>
        private static readonly string FORMATPATTERN_1 = @"^[A-Z0-9a-z!#%'=`|~\+\*?_\-\^\./]+@[A-Z0-9a-z!#%'=`|~\+\*?_\-\^\./]+\.[A-Z0-9a-z!#%'=`|~\+\*?_\-\^/]+$";

        /// <summary>パスワード正規表現パターン</summary>
        private static readonly string FORMATPATTERN_2 = @"^[A-Z0-9a-z\-_@\.']+$";

        /// <summary>ホスト正規表現パターン</summary>
        private static readonly string FORMATPATTERN_3 = @"^[A-Z0-9a-z!#%'=`|~\+\*?_\-\^\./@]+$";

        /// <summary>ポート番号正規表現パターン</summary>
        private static readonly string FORMATPATTERN_4 = @"^[0-9]+$";

        /// <summary>
        /// SJIS做成
        /// </summary>
        private static System.Text.Encoding sjisEnc = System.Text.Encoding.GetEncoding("Shift_JIS");
        #endregion

        #region 認証画面用メソッド
        /// <summary>
        /// ユーザID、パスワードのチェック
        /// </summary>
        /// <param name="userId">ユーザID</param>
        /// <param name="password">パスワード</param>
        /// <returns>true - 入力チェックエラー　false -　入力チェック　成功</returns>
        public bool Account(string userId, string password)
        {
            // A failed user ID check returns false at once, so the password is not examined.
            if (isUserID(userId))
            {
                return false;
            }

            if (isUserPassword(password))
            {
                return false;
            }

            // This is reached only when both checks passed, so true here means the pair is
            // acceptable, the opposite sense from the helpers.
            return true;
        }

        #region 入力値チェック
        /// <summary>
        /// ユーザIDチェック
        /// </summary>
        private bool isUserID(string userId)
        {
            bool flag = false;

            // 入力があることのチェック
            if (string.IsNullOrEmpty(userId))
            {
                // Null and empty input are rejected before Length is read, which keeps isSizeMax
                // from being handed null.
                return true;
            }

            // 文字数チェック
            if (isSizeMax(userId, 256))
            {
                // Up to 256 characters pass, because isSizeMax flags only lengths strictly
                // greater, so 257 fails.
                return true;
            }

            // 文字種チェック
            if (!Regex.IsMatch(userId, FORMATPATTERN_1))
            {
                return true;
            }

            return flag;
        }

        /// <summary>
        /// ユーザパスワードチェック
        /// </summary>
        private bool isUserPassword(string password)
        {
            bool flag = false;

            // 入力があることのチェック
            if (string.IsNullOrEmpty(password))
            {
                return true;
            }

            // 文字数チェック(6～20桁)
            if (isSizeRange(password, 6, 20))
            {
                // Lengths 6 through 20 inclusive pass, while 5 and 21 are both errors.
                return true;
            }

            // 文字種チェック
            if (!Regex.IsMatch(password, FORMATPATTERN_2))
            {
                // Only letters, digits, hyphen, underscore, @, dot and apostrophe are allowed, so
                // a space or a non-ASCII character fails.
                return true;
            }
            return flag;
        }
        #endregion

        #region 文字数チェック
        /// <summary>
        /// 文字数範囲チェック
        /// </summary>
        private bool isSizeRange(string str, int min, int max)
        {
            bool flag = false;

            // Both bounds are tested and either one sets the flag; neither returns early, so the
            // order of the two tests does not matter.
            if (isSizeMin(str, min))
            {
                flag = true;
            }

            if (isSizeMax(str, max))
            {
                flag = true;
            }

            return flag;
        }

        /// <summary>
        /// 文字列の長さのチェック(下限)
        /// </summary>
        private bool isSizeMin(string str, int min)
        {
            bool flag = false;

            // A length equal to min is accepted. Length counts UTF-16 code units, not encoded
            // bytes.
            if (str.Length < min)
            {
                flag = true;
            }

            return flag;
        }

        /// <summary>
        /// 文字列の長さのチェック(上限)
        /// </summary>
        private bool isSizeMax(string str, int max)
        {
            bool flag = false;

            // A length equal to max is accepted.
            if (max < str.Length)
            {
                flag = true;
            }

            return flag;
        }
        #endregion
        #endregion

        #region プロキシ情報設定用メソッド
        /// <summary>
        /// プロキシ情報設定画面の項目チェック
        /// </summary>
        /// <param name="host">ホスト</param>
        /// <param name="port">ポート番号</param>
        /// <param name="intPort">数値型に変換したポート番号</param>
        /// <returns>true - 入力チェックエラー / false - 入力チェック　成功</returns>
        public bool isValidatProxy(string host, string port, out int intPort)
        {
            bool flag = false;
            // intPort is an out parameter, so it must be assigned before any return; it stays 0
            // when the host check fails.
            intPort = 0;

            if (isHost(host))
            {
                return true;
            }

            // On success isPort leaves the parsed value in intPort for the caller.
            if (isPort(port, out intPort))
            {
                return true;
            }

            return flag;
        }

        #region ホストのチェック
        /// <summary>
        /// ホストのチェック
        /// </summary>
        private bool isHost(string host)
        {
            bool flag = false;

            // ホストがEmptyならエラーとする。
            if (string.IsNullOrEmpty(host))
            {
                return true;
            }

            // 文字数超過でエラー
            if (isSizeMax(host, 256))
            {
                return true;
            }

            // 文字種チェック
            if (!Regex.IsMatch(host, FORMATPATTERN_3))
            {
                // Unlike the user ID pattern, this one is a single run of allowed characters with
                // no required dot, so localhost passes, while a host containing a colon or a space
                // fails.
                return true;
            }


            return flag;
        }
        #endregion

        #region ポート番号
        /// <summary>
        /// ポート番号チェック
        /// </summary>
        /// <param name="port">ポート番号</param>
        /// <param name="intPort">数値型に変換したポート番号</param>
        private bool isPort(string port, out int intPort)
        {
            bool flag = false;
            intPort = 0;

            // 入力があることのチェック
            if (string.IsNullOrEmpty(port))
            {
                return true;
            }

            // 文字種チェック
            if (!Regex.IsMatch(port, FORMATPATTERN_4))
            {
                // Only digits are allowed, so a sign, spaces or a decimal point are rejected
                // before parsing.
                return true;
            }

            // 数値型変換
            if (isStrToInt(port, out intPort))
            {
                // The pattern sets no length limit, so a digit string beyond the int range, such
                // as 99999999999, passes the pattern but fails here.
                return true;
            }

            // 入力可能範囲
            if (isNumRange(intPort, 0, 65535))
            {
                // For example, 70000 parses but is rejected, while 080 parses to 80 and passes.
                return true;
            }

            return flag;
        }

        /// <summary>
        /// ポート番号の数値範囲チェック
        /// </summary>
        /// <param name="intPort">数値型変換したポート番号</param>
        /// <param name="min">TCPのポート番号の最小値（0）</param>
        /// <param name="max">TCPのポート番号の最大値（65535）</param>
        private bool isNumRange(int intPort, int min, int max)
        {
            // The flag starts as an error and is cleared only when the value lies between min and
            // max inclusive.
            bool flag = true;

            if (min <= intPort && intPort <= max)
            {
                flag = false;
            }

            return flag;
        }

        /// <summary>
        /// 文字列を整数に変換
        /// </summary>
        /// <param name="port">変換前の文字列</param>
        /// <param name="intPort">変換後の整数</param>
        private bool isStrToInt(string port, out int intPort)
        {
            bool flag = true;
            intPort = 0;

            // TryParse sets intPort to 0 on failure, and the result is negated so that true means
            // the text could not be parsed.
            flag = !int.TryParse(port, out intPort);

            return flag;
        }
        #endregion
        #endregion

        #region 全角半角チェック
        /// <summary>
        /// 全角文字チェック
        /// </summary>
        private bool isZenkaku(string str)
        {
            logger.Debug("Method：isZenkaku【全角チェック】");

            if (string.IsNullOrEmpty(str))
            {
                str = string.Empty;
            }

            // Null has already been replaced by an empty string, so this byte count always
            // receives a string.
            int cnt = sjisEnc.GetByteCount(str);

            // True only when every character takes two Shift_JIS bytes; for example, あい gives 4
            // bytes for a length of 2. An empty string gives 0 == 0, so it also returns true.
            return cnt == (str.Length * 2);
        }

        /// <summary>
        /// 半角文字チェック
        /// </summary>
        private bool isHankaku(string str)
        {
            logger.Debug("Method：isHankaku【半角チェック】");

            if (string.IsNullOrEmpty(str))
            {
                str = string.Empty;
            }

            int cnt = sjisEnc.GetByteCount(str);

            // True when each character encodes to a single Shift_JIS byte, as ASCII letters and
            // half-width katakana do; null or empty input also returns true.
            return cnt == (str.Length);
        }
        #endregion
    }
}
