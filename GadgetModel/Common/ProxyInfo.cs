/*
 * Holds proxy settings as a plain mutable object, pairing the current host and port with the
 * previously set host and port, alongside a use flag and authentication credentials. Every
 * property reads and writes its backing field directly, with no validation or conversion, so
 * callers must check ranges and nulls themselves.
 */
namespace ImageViewerClient.GadgetModel.Common
{
    /// <summary>
    /// Only a parameterless constructor exists, so a new instance starts with both hosts, the ID
    /// and the password null, and the flag and both ports 0, until the setters run.
    /// </summary>
    public class ProxyInfo
    {
        #region メンバ変数

        /// <summary>
        /// The previous host and port sit beside the current ones, but nothing in this class copies
        /// one pair into the other, so callers must update each pair themselves.
        /// </summary>
        private string previousHost = null;
        private string netHost = null;
        /// <summary>
        /// The flag is a plain int rather than a bool; this class gives no meaning to any value, so
        /// 0 (the default) and any other number are stored as given.
        /// </summary>
        private int useFlg;
        private int previousPort;
        private int netPort;
        /// <summary>
        /// The ID and password are kept as plain strings exactly as set; no encoding or encryption
        /// happens in this class.
        /// </summary>
        private string netID;
        private string netPW;

        #endregion

        /// <summary>
        /// 使用proxyフラグ
        /// </summary>
        #region UseFlg プロパティ

        public int UseFlg
        {
            set
            {
                useFlg = value;
            }
            get
            {
                return this.useFlg;
            }
        }
        #endregion

        /// <summary>
        /// 接続先前回設定ホスト名
        /// </summary>
        #region PreviousHost プロパティ

        public string PreviousHost
        {
            set
            {
                this.previousHost = value;
            }
            get
            {
                return this.previousHost;
            }
        }
        #endregion

        /// <summary>
        /// 接続先設定ホスト名
        /// </summary>
        #region NetHost プロパティ

        public string NetHost
        {
            set
            {
                netHost = value;
            }
            get
            {
                return netHost;
            }
        }
        #endregion

        /// <summary>
        /// 接続先前回設定ポート
        /// </summary>
        #region PreviousPort プロパティ

        public int PreviousPort
        {
            set
            {
                this.previousPort = value;
            }
            get
            {
                return this.previousPort;
            }
        }
        #endregion

        /// <summary>
        /// 接続先設定ポート
        /// </summary>
        #region NetPort プロパティ

        public int NetPort
        {
            // Any int is accepted here, including 0, negatives and values above 65535, so port
            // range checks belong to the caller.
            set
            {
                netPort = value;
            }
            get
            {
                return netPort;
            }
        }
        #endregion

        /// <summary>
        /// 認証IDプロパティ
        /// </summary>
        #region NetID プロパティ

        public string NetID
        {
            set
            {
                netID = value;
            }
            get
            {
                return netID;
            }
        }
        #endregion

        /// <summary>
        /// 認証パスワードプロパティ
        /// </summary>
        #region NetPW プロパティ

        public string NetPW
        {
            set
            {
                netPW = value;
            }
            get
            {
                return netPW;
            }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        #region ProxyInfo()

        public ProxyInfo()
        {
        }
        #endregion
    }
}
