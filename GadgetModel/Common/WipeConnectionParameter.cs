/*
 * Keeps one process-wide set of server connection settings and the results of earlier requests:
 * login and client parameters, retry and timeout values, the endpoint, and the album list,
 * capacity and album image data that calls return. GetInstance creates the single object lazily
 * with double-checked locking, and every property reads or writes its field under the same static
 * lock. ExecuteConnection reads these values before a request and writes the results back
 * afterwards, so this object carries state from one request to the next.
 */
using System;
using ImageViewerClient.GadgetModel.ConnectionHelper.Container;

namespace ImageViewerClient.GadgetModel.Common
{
    /// <summary> 
    ///  ==========================================================
    /// |    WipeConnectionParameterクラス                        |
    /// |                       対応バージョン: DORLEVIO Ver2.2.0|  
    /// |                        更新日: 2014/07/01                |
    ///  ----------------------------------------------------------
    /// </summary> 
    public class WipeConnectionParameter
    {
        #region メンバフィールド
        /// <summary>
        /// Marked volatile so that a thread which sees a non-null reference outside the lock also
        /// sees a fully constructed object.
        /// </summary>
        private static volatile WipeConnectionParameter _instance;
        /// <summary>
        /// One lock object guards both creation and every property, so all accessors on all threads
        /// serialize on it; each lock covers a single read or a single write, not a read-then-write
        /// sequence across properties.
        /// </summary>
        private static object syncRoot = new Object();

        /// <summary>
        /// These three start as null and the flag as false; the other reference fields default to
        /// null and the integers to 0 until they are set.
        /// </summary>
        private string appServerUrl = null;
        private string endpoindAddress = null;
        private bool flagIgnoreCertification = false;
        private bool getLatestCapFlag;
        /// <summary>
        /// The arrays are stored and returned by reference, so a caller holding one can change its
        /// elements outside the lock.
        /// </summary>
        private ConnectionHelper.Container.AlbumListContainer[] wipeAlbumListContainer;
        private ConnectionHelper.Container.UserCapacityContainer wipeUserCapacityContainer;
        private ConnectionHelper.Container.AlbumImageListContainer[] wipeAlbumImageListContainer;
        private string userItemId;
        private string createAlbumName;
        private string createdAlbumId;
        private string albumId;
        private string wipeVersion;
        private int operatorId;
        private int clientID;
        private string localId;
        private string clientVersion;
        private string clientName;
        private int retryCount;
        private int retryinterval;
        private int timeoutTime;
        private string userStorageRootId = null;
        private string[] storageType;

        #endregion

        /// <summary>
        /// Private so that GetInstance is the only way to obtain the object.
        /// </summary>
        private WipeConnectionParameter() { }

        public static WipeConnectionParameter GetInstance
        {
            get
            {
                // The first check skips the lock once the instance exists; the second check,
                // inside the lock, stops two threads that both saw null from creating two objects.
                if (_instance == null)
                {
                    lock (syncRoot)
                    {
                        if (_instance == null) 
                            _instance = new WipeConnectionParameter();
                    }
                }

                return _instance;
            }
        }

        #region プロパティ

        /// <summary>
        /// ExecuteConnection reads this only for the album list and capacity request.
        /// </summary>
        public bool GetLatestCapFlag
        {
            get { lock (syncRoot) { return this.getLatestCapFlag; } }
            set { lock (syncRoot) { this.getLatestCapFlag = value; } }
        }

        public ConnectionHelper.Container.AlbumListContainer[] WipeAlbumListContainer
        {
            get { lock (syncRoot) { return this.wipeAlbumListContainer; } }
            set { lock (syncRoot) { this.wipeAlbumListContainer = value; } }
        }

        public ConnectionHelper.Container.UserCapacityContainer WipeUserCapacityContainer
        {
            get { lock (syncRoot) { return this.wipeUserCapacityContainer; } }
            set { lock (syncRoot) { this.wipeUserCapacityContainer = value; } }
        }

        public ConnectionHelper.Container.AlbumImageListContainer[] WipeAlbumImageListContainer
        {
            get { lock (syncRoot) { return this.wipeAlbumImageListContainer; } }
            set { lock (syncRoot) { this.wipeAlbumImageListContainer = value; } }
        }

        public string UserItemId
        {
            get { lock (syncRoot) { return this.userItemId; } }
            set { lock (syncRoot) { this.userItemId = value; } }
        }

        public string CreateAlbumName
        {
            get { lock (syncRoot) { return this.createAlbumName; } }
            set { lock (syncRoot) { this.createAlbumName = value; } }
        }

        /// <summary>
        /// ExecuteConnection writes this back after every recognised request, using either the
        /// value the create album call returned or the value read before the request.
        /// </summary>
        public string CreatedAlbumId
        {
            get { lock (syncRoot) { return this.createdAlbumId; } }
            set { lock (syncRoot) { this.createdAlbumId = value; } }
        }

        public string AlbumId
        {
            get { lock (syncRoot) { return this.albumId; } }
            set { lock (syncRoot) { this.albumId = value; } }
        }

        public string WipeVersion
        {
            get { lock (syncRoot) { return this.wipeVersion; } }
            set { lock (syncRoot) { this.wipeVersion = value; } }
        }

        public int OperatorId
        {
            get { lock (syncRoot) { return this.operatorId; } }
            set { lock (syncRoot) { this.operatorId = value; } }
        }

        public int ClientID
        {
            get { lock (syncRoot) { return this.clientID; } }
            set { lock (syncRoot) { this.clientID = value; } }
        }

        public string LocalId
        {
            get { lock (syncRoot) { return this.localId; } }
            set { lock (syncRoot) { this.localId = value; } }
        }

        public string ClientVersion
        {
            get { lock (syncRoot) { return this.clientVersion; } }
            set { lock (syncRoot) { this.clientVersion = value; } }
        }

        public string ClientName
        {
            get { lock (syncRoot) { return this.clientName; } }
            set { lock (syncRoot) { this.clientName = value; } }
        }

        public int RetryCount
        {
            get { lock (syncRoot) { return this.retryCount; } }
            set { lock (syncRoot) { this.retryCount = value; } }
        }

        public int Retryinterval
        {
            get { lock (syncRoot) { return this.retryinterval; } }
            set { lock (syncRoot) { this.retryinterval = value; } }
        }

        public int TimeoutTime
        {
            get { lock (syncRoot) { return this.timeoutTime; } }
            set { lock (syncRoot) { this.timeoutTime = value; } }
        }

        public string AppServerUrl
        {
            get { lock (syncRoot) { return this.appServerUrl; } }
            set { lock (syncRoot) { this.appServerUrl = value; } }
        }

        public string EndpoindAddress
        {
            get { lock (syncRoot) { return this.endpoindAddress; } }
            set { lock (syncRoot) { this.endpoindAddress = value; } }
        }

        public bool FlagIgnoreCertification
        {
            get { lock (syncRoot) { return this.flagIgnoreCertification; } }
            set { lock (syncRoot) { this.flagIgnoreCertification = value; } }
        }

        public string[] StorageType
        {
            get { lock (syncRoot) { return this.storageType; } }
            set { lock (syncRoot) { this.storageType = value; } }
        }

        /// <summary>
        /// Filled by the album list and capacity request and sent with album creation, so creating
        /// an album before that request sends whatever is stored, which is null at first.
        /// </summary>
        public string UserStorageRootId
        {
            get { lock (syncRoot) { return this.userStorageRootId; } }
            set { lock (syncRoot) { this.userStorageRootId = value; } }
        }

        #endregion

    }
}
