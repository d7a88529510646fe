/*
 * Holds the client's process-wide state as a single lazily created instance: the login user, proxy
 * settings, slide-show options, image-upload paths, the tray NotifyIcon, the session id, the
 * connection helper and several flags. The first read of GetInstance runs the private constructor,
 * which allocates the info objects and then calls setCurrentVariable to fill them from the user
 * settings XML file and the application configuration. Every property reads or writes its field
 * under the one static syncRoot lock, which is the same lock that guards instance creation.
 * Because the constructor runs while GetInstance already holds syncRoot, the nested locks in
 * setCurrentVariable and in the property setters re-enter the monitor on the same thread instead
 * of blocking.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Timers;
using System.Windows.Forms;
using System.Xml;
using System.Reflection;
using ImageViewerClient.GadgetModel.ConnectionHelper;
using ImageViewerClient.GadgetModel.Utility;

using log4net;
using ImageViewerClient.GadgetModel.WipeImplService;
using ImageViewerClient.GadgetModel.Common;
using ImageViewerClient.GadgetModel.Const;

namespace ImageViewerClient.GadgetModel.Common
{
    /// <summary>
    /// Current保存変数クラス
    /// </summary>
    public class CurrentVariable
    {
        /// <summary>Current保存変数クラスのインスタンス</summary>
        private static volatile CurrentVariable _instance;

        /// <summary>Current保存変数クラスの同期オブジェクト</summary>
        private static object syncRoot = new Object();

        /// <summary>ロガー</summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>ローカル保存ファイル名称</summary>
        private string userSettingsFile;

        /// <summary>ユーザー情報</summary>
        private UserInfo userInfo;

        /// <summary>適用クリックフラッグ</summary>
        private bool onApplyFlg = true;

        /// <summary>ProxyName変数</summary>
        private ProxyInfo proxyInfo;

        /// <summary>スライドショー情報</summary>
        private SlideShowInfo slideShowInfo;

        /// <summary>中止の最後に実施したアルバムID</summary>
        private string preAlbumID;

        /// <summary>バルーンメッセージ表示フラグ「1」：表示する「0」：表示しない</summary>
        private int balloonVisibleFlg;

        /// <summary>画像アップロード情報</summary>
        private ImageUpload imageUploadInfo;

        /// <summary>アップロード未処理リスト情報</summary>
        private List<UnUpLoadFile> lstUnUploadFileInfo = new List<UnUpLoadFile>();

        /// <summary>バルーンアプリケーションの外部表示用ポインタ</summary>
        private NotifyIcon notifyIcon = null;

        /// <summary>セッションID</summary>
        private string currentSessionId;

        /// <summary>通信ヘルパーインスタンス</summary>
        private WipeConnectionHelper wipeConnectionHelper;

        /// <summary>リスト表示が自動保存がされているか</summary>
        private bool isListSavingAutomatically = false;

        /// <summary>別のユーザに切り替えた判定フラグ</summary>
        private bool changeUser = false;

        /// <summary>プロキシサーバに接続しなおしたかどうか</summary>
        private bool reconnected = false;

        /// <summary>既起動済みのビューワ画面の左上の座標</summary>
        private string preViewerGadgetLeftLocation;

        /// <summary>既起動済みのビューワ画面の左上の座標</summary>
        private string preViewerGadgetTopLocation;

        /// <summary>
        /// ローカル保存ファイル名称
        /// </summary>
        public string UserSettingsFile
        {
            // Each accessor in this class takes the shared static syncRoot, so a read never
            // overlaps an assignment made on another thread; the lock covers only the field access
            // itself, not any later use of the returned object.
            get
            {
                // 変数ロック
                lock (syncRoot)
                {
                    return userSettingsFile;
                }
            }

            set
            {
                // 変数ロック
                lock (syncRoot)
                {
                    userSettingsFile = value;
                }
            }
        }

        /// <summary>
        /// ユーザー情報
        /// </summary>
        public UserInfo UserInfo
        {
            get
            {
                // 変数ロック
                lock (syncRoot)
                {
                    return userInfo;
                }
            }

            set
            {
                // 変数ロック
                lock (syncRoot)
                {
                    userInfo = value;
                }
            }
        }

        /// <summary>
        /// 適用クリックフラッグ
        /// </summary>
        public bool OnApplyFlg
        {
            get
            {
                // 変数ロック
                lock (syncRoot)
                {
                    return onApplyFlg;
                }
            }

            set
            {
                // 変数ロック
                lock (syncRoot)
                {
                    onApplyFlg = value;
                }
            }
        }

        /// <summary>
        /// ProxyName変数
        /// </summary>
        public ProxyInfo ProxyInfo
        {
            get
            {
                // 変数ロック
                lock (syncRoot)
                {
                    return proxyInfo;
                }
            }

            set
            {
                // 変数ロック
                lock (syncRoot)
                {
                    proxyInfo = value;
                }
            }
        }

        /// <summary>
        /// スライドショー情報
        /// </summary>
        public SlideShowInfo SlideShowInfo
        {
            get
            {
                // 変数ロック
                lock (syncRoot)
                {
                    return slideShowInfo;
                }
            }

            set
            {
                // 変数ロック
                lock (syncRoot)
                {
                    slideShowInfo = value;
                }
            }
        }

        /// <summary>
        /// 中止の最後に実施したアルバムID
        /// </summary>
        public string PreAlbumID
        {
            get
            {
                // 変数ロック
                lock (syncRoot)
                {
                    return preAlbumID;
                }
            }

            set
            {
                // 変数ロック
                lock (syncRoot)
                {
                    preAlbumID = value;
                }
            }
        }

        /// <summary>
        /// バルーンメッセージ表示フラグ
        /// </summary>
        public int BalloonVisibleFlg
        {
            get
            {
                // The flag keeps whatever integer the settings file held, so any parsed number can
                // be stored here, not only the BALLOON_VISIBLE_FLG constants.
                lock (syncRoot)
                {
                    return this.balloonVisibleFlg;
                }
            }

            set
            {
                lock (syncRoot)
                {
                    this.balloonVisibleFlg = value;
                }
            }
        }

        /// <summary>
        /// 画像アップロード情報
        /// </summary>
        public ImageUpload ImageUploadInfo
        {
            get
            {
                // 変数ロック
                lock (syncRoot)
                {
                    return imageUploadInfo;
                }
            }

            set
            {
                // 変数ロック
                lock (syncRoot)
                {
                    imageUploadInfo = value;
                }
            }
        }

        /// <summary>
        /// アップロード未処理リスト情報
        /// </summary>
        public List<UnUpLoadFile> LstUnUploadFileInfo
        {
            get
            {
                // 変数ロック
                lock (syncRoot)
                {
                    // Only the list reference is read under the lock; Add, Remove or enumeration
                    // on the returned List happen outside syncRoot and are not serialized by it.
                    return lstUnUploadFileInfo;
                }
            }

            set
            {
                // 変数ロック
                lock (syncRoot)
                {
                    lstUnUploadFileInfo = value;
                }
            }
        }

        /// <summary>
        /// バルーンアプリケーションの外部表示用ポインタ
        /// </summary>
        public NotifyIcon NotifyIcon
        {
            get
            {
                // 変数ロック
                lock (syncRoot)
                {
                    return notifyIcon;
                }
            }

            set
            {
                // 変数ロック
                lock (syncRoot)
                {
                    // setCurrentVariable creates a NotifyIcon during startup, so this getter
                    // returns a non-null icon unless a caller later assigns null.
                    notifyIcon = value;
                }
            }
        }

        /// <summary>
        /// セッションID
        /// </summary>
        public string CurrentSessionId
        {
            get
            {
                // 変数ロック
                lock (syncRoot)
                {
                    // The session id is not filled during initialization, so this returns null
                    // until a caller assigns it.
                    return currentSessionId;
                }
            }

            set
            {
                // 変数ロック
                lock (syncRoot)
                {
                    currentSessionId = value;
                }
            }
        }

        /// <summary>
        /// 通信ヘルパーインスタンス
        /// </summary>
        public WipeConnectionHelper WipeConnectionHelper
        {
            get
            {
                // 変数ロック
                lock (syncRoot)
                {
                    // Like the session id, the helper is not created during initialization and
                    // reads null until a caller assigns it.
                    return wipeConnectionHelper;
                }
            }

            set
            {
                // 変数ロック
                lock (syncRoot)
                {
                    wipeConnectionHelper = value;
                }
            }
        }

        /// <summary>
        /// リスト表示が自動保存がされているか
        /// </summary>
        public bool IsListSavingAutomatically
        {
            get
            {
                lock (syncRoot)
                {
                    return isListSavingAutomatically;
                }
            }

            set
            {
                lock (syncRoot)
                {
                    isListSavingAutomatically = value;
                }
            }
        }

        /// <summary>
        /// 別のユーザに切り替えた判定フラグ
        /// </summary>
        public bool ChangeUser
        {
            get
            {
                lock (syncRoot)
                {
                    // The flag starts false and is not read from the settings file.
                    return this.changeUser;
                }
            }

            set
            {
                lock (syncRoot)
                {
                    this.changeUser = value;
                }
            }
        }

        /// <summary>
        /// プロキシサーバに接続しなおしたかどうか
        /// </summary>
        public bool Reconnected
        {
            get
            {
                lock (syncRoot)
                {
                    return this.reconnected;
                }
            }

            set
            {
                lock (syncRoot)
                {
                    this.reconnected = value;
                }
            }
        }

        /// <summary>
        /// 既起動済みのViewerGadget画面左上の座標
        /// </summary>
        public string PreViewerGadgetLeftLocation
        {
            get
            {
                // 変数ロック
                lock (syncRoot)
                {
                    return preViewerGadgetLeftLocation;
                }
            }

            set
            {
                // 変数ロック
                lock (syncRoot)
                {
                    preViewerGadgetLeftLocation = value;
                }
            }
        }

        /// <summary>
        /// 既起動済みのViewerGadget画面左上の座標
        /// </summary>
        public string PreViewerGadgetTopLocation
        {
            get
            {
                // 変数ロック
                lock (syncRoot)
                {
                    return preViewerGadgetTopLocation;
                }
            }

            set
            {
                // 変数ロック
                lock (syncRoot)
                {
                    preViewerGadgetTopLocation = value;
                }
            }
        }


        /// <summary>
        /// Current変数の設定
        /// </summary>
        private CurrentVariable()
        {
            // The four info objects must exist before setCurrentVariable runs, because it writes
            // their members through the properties instead of replacing the objects.
            userInfo = new UserInfo();
            proxyInfo = new ProxyInfo();
            slideShowInfo = new SlideShowInfo();
            imageUploadInfo = new ImageUpload();
            // Any exception here, such as a missing settings file, a missing XML element or a
            // failed directory creation, propagates out of the constructor. In that case _instance
            // stays null, and the next GetInstance read tries again.
            setCurrentVariable();
        }

        /// <summary>
        /// Current保存変数クラスのインスタンス
        /// </summary>
        public static CurrentVariable GetInstance
        {
            // Double-checked creation: the unlocked null test skips the lock once the instance
            // exists, and the volatile field makes the finished object visible to other threads.
            get
            {
                // このインスタンスは指定されていない場合、生成させます。
                if (_instance == null)
                {
                    // 変数ロック
                    lock (syncRoot)
                    {
                        // The second test inside the lock stops two threads that both saw null
                        // from each building an instance; only the first thread to enter creates
                        // it.
                        if (_instance == null)
                            _instance = new CurrentVariable();
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// Current保存変数クラスの初期化
        /// </summary>
        private void setCurrentVariable()
        {
            // intOutPut is reused as the TryParse target for every numeric setting below; each
            // parse overwrites it, so its value is meaningful only right after a successful parse.
            logger.Debug("Current変数の設定 Stsrt");
            int intOutPut;
            // ローカル保存ファイルの参照
            lock (syncRoot)
            {
                //コンフィグ【ユーザ設定ローカル保存ディレクトリ名】にデータを格納
                UserSettingsFile = SettingFilesValue.GetInstance.GetAppUserConfigPath + "\\"
                    + ConfigurationManager.AppSettings["UserSettingsFile"];
                    // ローカル保存ファイルの読み込み
                    XmlDocument xmlDoc = new XmlDocument();
                    // The path is the application user config directory and the UserSettingsFile
                    // app setting joined by a backslash; Load throws if the file is absent or not
                    // well-formed XML, which aborts initialization.
                    xmlDoc.Load(UserSettingsFile);
                    
                    // ユーザー情報の取得
                    // 保存フラッグの取得
                    this.UserInfo.SaveFlg = USER_ACCOUNT_SAVE.NOT_SAVE;
                    // NOT_SAVE is set first so that a non-numeric SavePassword value leaves saving
                    // off. GetElementsByTagName searches the whole document and Item(0) takes the
                    // first match; a missing element yields null, and the InnerText read then
                    // throws.
                    if (int.TryParse(xmlDoc.GetElementsByTagName("SavePassword").Item(0).InnerText, out intOutPut))
                    {
                        this.UserInfo.SaveFlg = intOutPut;
                    }
                    // UserID and the password are loaded only when the parsed flag equals SAVE;
                    // any other number, for example 5, falls to the else branch and clears both.
                    if (this.UserInfo.SaveFlg.Equals(USER_ACCOUNT_SAVE.SAVE))
                    {
                        this.UserInfo.UserID = xmlDoc.GetElementsByTagName("UserID").Item(0).InnerText;
                        // The file holds the password in encrypted form; it is passed through
                        // SecretCode.DecryptString with the file key constant before being kept in
                        // memory.
                        this.UserInfo.Password =
                            SecretCode.DecryptString(xmlDoc.GetElementsByTagName("Password").Item(0).InnerText,
                                                     ImageViewerClient.GadgetModel.Const.USRFILE_KEYS.SECRET_CODE_PASSWORD);
                    }
                    else
                    {
                        // With credentials not saved, UserID is empty. The upload list file name,
                        // built later from the folder, a backslash, UserID and the extension, then
                        // has no user part.
                        this.UserInfo.UserID = string.Empty;
                        this.UserInfo.Password = string.Empty;
                    }
                    // PreUserID always starts empty at startup, whatever the saved flag.
                    this.UserInfo.PreUserID = string.Empty;

                    // プロクシ情報の取得
                    // 使用フラッグの取得
                    this.ProxyInfo.UseFlg = PROXY_USE_FLG.NOT_USE;
                    // Proxy use also defaults to NOT_USE first, so a UseFlg value that fails to
                    // parse disables the proxy.
                    if (int.TryParse(xmlDoc.GetElementsByTagName("UseFlg").Item(0).InnerText, out intOutPut))
                    {
                        this.ProxyInfo.UseFlg = intOutPut;
                    }

                    // Host and port are copied into PreviousHost and PreviousPort at load, so both
                    // pairs match right after startup.
                    if (this.ProxyInfo.UseFlg.Equals(PROXY_USE_FLG.USE))
                    {
                        this.ProxyInfo.NetHost = xmlDoc.GetElementsByTagName("NetHost").Item(0).InnerText;
                        this.ProxyInfo.PreviousHost = this.ProxyInfo.NetHost;
                        // If NetPort does not parse, neither NetPort nor PreviousPort is assigned
                        // here, and both keep whatever ProxyInfo held before.
                        if (int.TryParse(xmlDoc.GetElementsByTagName("NetPort").Item(0).InnerText, out intOutPut))
                        {
                            this.ProxyInfo.NetPort = intOutPut;
                            this.ProxyInfo.PreviousPort = this.ProxyInfo.NetPort;
                        }
                        this.ProxyInfo.NetID = xmlDoc.GetElementsByTagName("NetID").Item(0).InnerText;
                        this.ProxyInfo.NetPW = SecretCode.DecryptString(xmlDoc.GetElementsByTagName("NetPW").Item(0).InnerText,
                                                         ImageViewerClient.GadgetModel.Const.USRFILE_KEYS.SECRET_CODE_PASSWORD);
                    }
                    else
                    {
                        // When the proxy is off, the host values are set to null rather than empty
                        // and the ports to zero, while the credentials become empty strings.
                        this.ProxyInfo.NetHost = null;
                        this.ProxyInfo.PreviousHost = null;
                        this.ProxyInfo.NetPort = 0;
                        this.ProxyInfo.PreviousPort = 0;
                        this.ProxyInfo.NetID = string.Empty;
                        this.ProxyInfo.NetPW = string.Empty;
                    }

                    // スライドショー情報の取得
                    // スライドショー表示間隔指定の取得
                    if (int.TryParse(xmlDoc.GetElementsByTagName("SlideShowSpanIndex").Item(0).InnerText, out intOutPut))
                    {
                        // The saved index is matched against ItemIndex in LstChangeTimesImage; it
                        // is not used as a list position. The loop does not stop at a match, so
                        // with duplicate indexes the last match wins, and with no match TimeSpan
                        // keeps its prior value. For example, a saved value of 2 with entries
                        // whose ItemIndex values are 0, 1 and 2 assigns the third entry's
                        // ItemValue.
                        for (int i = 0;
                             i <
                             SettingFilesValue.GetInstance.LstChangeTimesImage.Count;
                             i++)
                        {
                            if (SettingFilesValue.GetInstance.LstChangeTimesImage[i].ItemIndex == intOutPut)
                            {
                                this.SlideShowInfo.TimeSpan =
                                    SettingFilesValue.GetInstance.LstChangeTimesImage[i].ItemValue;
                            }
                        }
                    }
                    // スライドショー表示対象アルバム指定の取得
                    if (int.TryParse(xmlDoc.GetElementsByTagName("SlideShowAlbumRangeIndex").Item(0).InnerText,
                                     out intOutPut))
                    {
                        // The album range follows the same lookup rule: it matches on ItemIndex,
                        // the last match wins, and no match leaves AlbumRange unchanged.
                        for (int i = 0; i < SettingFilesValue.GetInstance.LstAlbumRange.Count; i++)
                        {
                            if (SettingFilesValue.GetInstance.LstAlbumRange[i].ItemIndex == intOutPut)
                            {
                                this.SlideShowInfo.AlbumRange =
                                    SettingFilesValue.GetInstance.LstAlbumRange[i].ItemValue;
                            }
                        }
                    }
                    // The album id array, the image URL list and the album position are reset
                    // rather than read from the file, so each start begins with an empty slide
                    // show at index 0.
                    this.SlideShowInfo.AlbumIDs = new string[] { };
                    this.SlideShowInfo.ImageURLs = new ArrayList();
                    this.SlideShowInfo.AlbumIndex = 0;

                    //中止の最後に実施したアルバムの取得
                    PreAlbumID = xmlDoc.GetElementsByTagName("PreviousAlbumID").Item(0).InnerText;

                    //バルーンメッセージの取得
                    BalloonVisibleFlg = BALLOON_VISIBLE_FLG.VISIBLE;
                    // Balloon display defaults to VISIBLE, and a BalloonVisible value that fails
                    // to parse keeps it visible.
                    if (int.TryParse(xmlDoc.GetElementsByTagName("BalloonVisible").Item(0).InnerText, out intOutPut))
                    {
                        BalloonVisibleFlg = intOutPut;
                    }

                    // 画像アップロード情報
                    // 画像アップロード状態
                    ImageUploadInfo.ImageUploadStatus = IMAGE_UPLOAD_STATUS.INACTIVE;

                    // 未アップロード時一時保存フォルダ
                    // 作業ディレクトリ\画像アップロードの未処理リストファイルを保存するフォルダ
                    ImageUploadInfo.UnUploadFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
                        + @"\" + ConfigurationManager.AppSettings["ApplicationName"]
                        + @"\" + ConfigurationManager.AppSettings["RetailerNo"]
                        + @"\" + ConfigurationManager.AppSettings["UnUploadFolder"];

                    // The folder path is the roaming ApplicationData folder joined with the
                    // ApplicationName, RetailerNo and UnUploadFolder app settings. It is created
                    // here when absent, so the folder exists once initialization finishes.
                    if (!Directory.Exists(ImageUploadInfo.UnUploadFolder))
                    {
                        // CreateDirectory also creates any missing parent folders along the path.
                        Directory.CreateDirectory(ImageUploadInfo.UnUploadFolder);

                        logger.Info("「Folder:アップロード未処理リストファイル」が、存在しませんでした。作成しました。");
                    }

                    // アップロード未処理リストファイル拡張名
                    ImageUploadInfo.UnUploadExtension = ConfigurationManager.AppSettings["UnUploadFileExts"];
                    // アップロード未処理リストファイル名
                    ImageUploadInfo.UnUploadFile = ImageUploadInfo.UnUploadFolder + "\\" + UserInfo.UserID +
                        ConfigurationManager.AppSettings["UnUploadFileExts"];
                    // バルーンアプリケーションの外部表示用ポインタ
                    notifyIcon = new NotifyIcon();
                    //既起動済みのViewerGadget画面左上の座標の取得
                    if (xmlDoc.GetElementsByTagName("PreviousViewerGadgetLeftLocation").Count != 0)
                    {
                        // The two window position elements are optional: the Count check skips an
                        // absent one and leaves its string null. The other elements read above
                        // must be present. The values stay strings and are not parsed here.
                        preViewerGadgetLeftLocation 
                            = xmlDoc.GetElementsByTagName("PreviousViewerGadgetLeftLocation").Item(0).InnerText;
                    }
                    //既起動済みのViewerGadget画面左上の座標の取得
                    if (xmlDoc.GetElementsByTagName("PreviousViewerGadgetTopLocation").Count != 0)
                    {
                        // This assignment goes through the property setter, which re-enters the
                        // syncRoot lock that this method already holds.
                        PreViewerGadgetTopLocation 
                            = xmlDoc.GetElementsByTagName("PreviousViewerGadgetTopLocation").Item(0).InnerText;
                    }
            }
            // This line is reached only when every step above succeeded; any exception skips it.
            logger.Debug("Current変数の設定 正常終了");
        }
    }
}
