/*
 * Holds the settings for an image upload connection as plain get/set properties: client and
 * operator identity, version strings, retry and timeout values, an optional HTTP proxy, the server
 * URL, the album Id and the upload file name. No property validates, converts or depends on
 * another, so callers can fill in whichever values they need, in any order, and then hand the
 * object on.
 */
namespace ImageViewerClient.GadgetModel.Common
{
    /// <summary>
    /// 图片上传KeyCode模块接口参数结构体.
    /// </summary>
    public class UpHelperConnectionParameter
    {               
        private string wipeVersion;
        private int operatorId;
        private int clientID;
        private string localId;
        private string clientVersion;
        private string clientName;
        /// <summary>
        /// Retry count, retry interval and timeout all start at 0 and accept any int, negatives
        /// included; nothing in this class gives them a unit.
        /// </summary>
        private int retryCount;
        private int retryinterval;
        private int timeoutTime;
        /// <summary>
        /// The proxy fields start unset: a null address and port -1, which lies outside the TCP
        /// port range of 0 to 65535, so an untouched instance can be told apart from one that was
        /// given a proxy.
        /// </summary>
        private string proxyAddress = null;
        private int proxyPort = -1;
        /// <summary>
        /// Starts null even though its summary calls it required; nothing in this class enforces
        /// that.
        /// </summary>
        private string appServerUrl = null;
        private string albumId;
        private string upLoadFile;

        /// <summary>
        /// Sets nothing, so every field keeps the default shown above: null for all strings, 0 for
        /// the numbers, and -1 for the proxy port.
        /// </summary>
        public UpHelperConnectionParameter()
        {
        }

        /// <summary>
        /// 格式展示版本.
        /// </summary>
        public string WipeVersion
        {
            get { return wipeVersion; }
            set { wipeVersion = value; }
        }

        /// <summary>
        /// 操作者Id.
        /// </summary>
        public int OperatorId
        {
            get { return operatorId; }
            set { operatorId = value; }
        }

        /// <summary>
        /// 终端Id.
        /// </summary>
        public int ClientID
        {
            get { return clientID; }
            set { clientID = value; }
        }

        /// <summary>
        /// 本机编号.
        /// </summary>
        public string LocalId
        {
            get { return localId; }
            set { localId = value; }
        }

        /// <summary>
        /// 客户端版本.
        /// </summary>
        public string ClientVersion
        {
            get { return clientVersion; }
            set { clientVersion = value; }
        }

        /// <summary>
        /// 客户端类型.
        /// </summary>
        public string ClientName
        {
            get { return clientName; }
            set { clientName = value; }
        }

        /// <summary>
        /// 重试次数.
        /// </summary>
        public int RetryCount
        {
            get { return retryCount; }
            set { retryCount = value; }
        }

        /// <summary>
        /// 重试间隔.
        /// </summary>
        public int Retryinterval
        {
            get { return retryinterval; }
            set { retryinterval = value; }
        }

        /// <summary>
        /// 流式通讯输出端设置的超时时间.
        /// </summary>
        public int TimeoutTime
        {
            get { return timeoutTime; }
            set { timeoutTime = value; }
        }

        /// <summary>
        /// Http代理服务器地址.
        /// </summary>
        public string ProxyAddress
        {
            get { return proxyAddress; }
            set { proxyAddress = value; }
        }
        /// <summary>
        /// Http代理服务器端口.
        /// </summary>
        public int ProxyPort
        {
            get { return proxyPort; }
            set { proxyPort = value; }
        }

        /// <summary>
        /// 服务器进行请求的地址，由客户端必需要指定.
        /// </summary>
        public string AppServerUrl
        {
            get { return appServerUrl; }
            set { appServerUrl = value; }
        }

        /// <summary>
        /// 相册Id.
        /// </summary>
        public string AlbumId
        {
            get { return albumId; }
            set { albumId = value; }
        }

        /// <summary>
        /// 上传文件名.
        /// </summary>
        public string UpLoadFile
        {
            get { return upLoadFile; }
            set { upLoadFile = value; }
        }
    }
}
