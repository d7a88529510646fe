/*
 * Reads the application's settings once, when GetInstance first runs, from the process
 * configuration's AppSettings, a slide-show XML file, a campaign INI file, a login logo image and
 * a words XML file. It hands them out through properties that all lock the same syncRoot object.
 * The private constructor calls setFileInfo, which fills the fields in a fixed order through the
 * same setters other code can call. String settings pass through set* methods that throw on null,
 * so an absent key aborts the load, while numeric settings go through Convert, which turns an
 * absent key into 0. Later paths are built from earlier ones, so step order matters.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Media.Imaging;
using System.Xml;

using ImageViewerClient.GadgetModel.Common;
using ImageViewerClient.GadgetModel.Const;

namespace ImageViewerClient.GadgetModel.Utility
{
    /// <summary>
    /// GadgetApp共通に参照する設定値クラス
    /// 【概要】
    ///  ・各種設定ファイルから設定値を読み込んだインスタンスを管理
    /// </summary>
    public sealed class SettingFilesValue
    {
        #region シングルトンインスタンス

        /// <summary>
        /// ロガー
        /// </summary>
        private static readonly log4net.ILog logger
                        = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// シングルトンインスタンス
        /// </summary>
        private static volatile SettingFilesValue _instance;

        /// <summary>
        /// Sync object
        /// </summary>
        private static object syncRoot = new Object();

        /// <summary>
        /// Constructor 設定ファイルからの各項目の読み込みを行う．
        /// </summary>
        private SettingFilesValue()
        {
            // Runs while GetInstance holds syncRoot. If any setting is missing or malformed, the
            // exception leaves _instance null, so the next GetInstance call tries the whole load
            // again.
            setFileInfo();
        }

        /// <summary>
        /// シングルトンインスタンスのゲッター
        /// ※初期化チェック
        /// </summary>
        public static SettingFilesValue GetInstance
        {
            // The whole load runs inside the constructor, so a first call can take as long as
            // reading every configuration, XML, INI and image source. Threads that ask for the
            // instance at the same moment wait on syncRoot for that whole time, and all of them
            // then receive the one object the winning thread built.
            get
            {
                // The first check skips the lock once the instance exists. The second check,
                // inside the lock, stops two threads that both saw null from each building an
                // instance. The field is volatile, so no thread can see a reference to a
                // half-built instance.
                if (_instance == null)
                {
                    // syncRoot is static and is not reassigned anywhere in this class. It is
                    // therefore the single lock for construction and for every property on the one
                    // instance, so a slow load holds up every other user of this class until it
                    // ends.
                    lock (syncRoot)
                    {
                        // If the constructor throws, the assignment does not happen and the
                        // exception leaves this getter. Static fields that setFileInfo already
                        // wrote keep their new values, while instance fields vanish with the
                        // unfinished object, so after a failure the two kinds of field can
                        // disagree until a later call completes a full load.
                        if (_instance == null) _instance = new SettingFilesValue();
                    }
                }

                // _instance is assigned only in the guarded line above, so every caller after a
                // successful load receives the same object. Its settings then stay as loaded
                // unless one of the public setters or set* methods changes them.
                return _instance;
            }
        }
        #endregion

        #region 各フィールド(クラス変数)
        //-------------------------------------
        //  オンライン/オフライン設定(0:オフライン，1:オンライン)
        //-------------------------------------
        private static Int32 onlineMode = EXECUTE_MODE.OFF_LINE; //Offline Settings 「Gadget.config」
        /// <summary>
        /// アプリケーション名
        /// </summary>
        public String GadgetAppName
        {
            // Returns the instance field under the lock. After a load it holds the raw
            // GadgetAppName value from AppSettings, which may be null.
            get
            {
                lock (syncRoot)
                {
                    return gadgetAppName;
                }
            }
            // This is the only string setting with an ordinary public setter. It accepts null and
            // empty values and overwrites the configured name for every user of the singleton.
            set
            {
                lock (syncRoot)
                {
                    gadgetAppName = value;
                }
            }
        }
        /// <summary>
        /// setFileInfo writes this field directly rather than through the setter, and the setter
        /// has no null check anyway. An absent GadgetAppName key therefore leaves it null instead
        /// of stopping the load as the set* methods do.
        /// </summary>
        private string gadgetAppName = null;
       
        /// <summary>
        /// オフラインモードフラグ取得
        /// </summary>
        public Int32 OnlineMode
        {
            // setFileInfo sets ON_LINE as its very first step, so through this property the
            // OFF_LINE initializer is seen only if a caller sets it back. A load that fails later
            // still leaves the static field at ON_LINE.
            get
            {
                lock (syncRoot)
                {
                    return onlineMode;
                }
            }
            // No check limits the value to the EXECUTE_MODE constants, so any Int32 a caller
            // passes is stored and later read back unchanged.
            set
            {
                lock (syncRoot)
                {
                    // The field is static, so this value is shared by the whole process, not by
                    // one instance.
                    onlineMode = value;
                }
            }
        }
        //-------------------------------------
        //  リテイラーNo
        //-------------------------------------
        private static Int32 retailerNo; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// リテイラーNoを取得
        /// </summary>
        public Int32 RetailerNo
        {
            // After a successful load this returns 0, not the configured number. The configured
            // text still shapes paths: with RetailerNo set to 12, AppUserConfigPath,
            // VerUp_LogOutputDirectory and VerUp_DownloadPath each contain a \12\ segment, because
            // setFileInfo concatenates the raw AppSettings string rather than this field.
            get
            {
                lock (syncRoot)
                {
                    return retailerNo;
                }
            }
            set
            {
                lock (syncRoot)
                {
                    // This field is static and is overwritten with 0 later in setFileInfo, after
                    // the configured number has been read.
                    retailerNo = value;
                }
            }
        }

        // ------------------------------------
        //  タイマースパン
        // -----------------------------------
        private static double timerSpan = 0.5; // 「Gadget.config」AppSettings Settings
        /// <summary>
        /// タイマースパン
        /// </summary>
        public double TimerSpan
        {
            get
            {
                lock (syncRoot)
                {
                    return timerSpan;
                }
            }
            set
            {
                // Because the field is static, a value set here at run time replaces the loaded
                // span for the whole process, not just for the caller.
                lock (syncRoot)
                {
                    timerSpan = value;
                }
            }
        }

        //-------------------------------------
        //  吹き出し状態(0:吹き出し表示可,1:吹き出し表示済み)
        //-------------------------------------
        private static Int32 showedBalloon; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// 吹き出し済みフラグ取得
        /// </summary>
        public Int32 ShowedBalloon
        {
            // The stored value is not limited to the two states named above. An absent
            // ShowedBalloon key stores 0, and any other integer text is stored exactly as
            // configured.
            get
            {
                lock (syncRoot)
                {
                    return showedBalloon;
                }
            }
            set
            {
                lock (syncRoot)
                {
                    showedBalloon = value;
                }
            }
        }

        //-------------------------------------
        //  検証用アプリケーションスロットパス
        //-------------------------------------
        private static String debugOffLinePhotoStragePath; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// 検証用アプリケーションスロットパス
        /// </summary>
        public void setDebugOffLinePhotoStragePath(String value)
        {
            // The null check runs inside the lock and before the assignment, so a rejected call
            // leaves the previous path in place. An empty string passes the check and is stored.
            lock (syncRoot)
            {
                if (value == null)
                {
                    // Every set* method rejects null. A key missing from AppSettings therefore
                    // stops the load with ArgumentNullException, because
                    // ConfigurationManager.AppSettings returns null for an absent key.
                    throw new ArgumentNullException();
                }

                debugOffLinePhotoStragePath = value;
            }
        }

        /// <summary>
        /// Read-only: the stored value changes only through setDebugOffLinePhotoStragePath. The
        /// other string settings follow the same split of a checked set method and a get-only
        /// property, except GadgetAppName.
        /// </summary>
        public String DebugOffLinePhotoStragePath
        {
            get
            {
                // Each getter takes syncRoot just to read one field, so reads are ordered with
                // writes that setters make on other threads, at the cost of contending with the
                // load and with every other property access.
                lock (syncRoot)
                {
                    return debugOffLinePhotoStragePath;
                }
            }
        }

        //-------------------------------------
        //  アプリ競合時ダイアログでアプリ強制終了する場合の引数
        //-------------------------------------
        private static String wipeVersion; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// アプリ競合時ダイアログでアプリ強制終了する場合の引数を取得
        /// </summary>
        public void setWipeVersion(String value)
        {
            // Loaded from the AppSettings key wipeVersion. As with every set* method, the
            // ArgumentNullException carries no parameter name, so when a key is absent the method
            // name in the stack trace is what identifies the missing setting.
            lock (syncRoot)
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                wipeVersion = value;
            }
        }

        /// <summary>
        /// Returns the configured text unchanged; nothing in this class trims, parses or validates
        /// it.
        /// </summary>
        public String WipeVersion
        {
            get
            {
                lock (syncRoot)
                {
                    return wipeVersion;
                }
            }
        }

        //-------------------------------------
        //  オペレータID
        //-------------------------------------
        private static Int32 operatorId; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// オペレータIDを取得
        /// </summary>
        public Int32 OperatorId
        {
            // OperatorId is converted with Convert.ToInt32. An absent key stores 0, text such as
            // 12a throws FormatException, and a number beyond the Int32 range throws
            // OverflowException, either of which ends the load before any later setting is read.
            get
            {
                lock (syncRoot)
                {
                    return operatorId;
                }
            }
            set
            {
                lock (syncRoot)
                {
                    operatorId = value;
                }
            }
        }

        //-------------------------------------
        //  クライアントID
        //-------------------------------------
        private static Int32 clientID; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// クライアントIDを取得
        /// </summary>
        public Int32 ClientID
        {
            // Comes from the AppSettings key clientID and is held as an Int32. It is separate from
            // VerUp_ClientId, which is read as text from its own key, and the two are never
            // compared here.
            get
            {
                lock (syncRoot)
                {
                    return clientID;
                }
            }
            set
            {
                lock (syncRoot)
                {
                    clientID = value;
                }
            }
        }

        //-------------------------------------
        //  ローカルID
        //-------------------------------------
        private static String localId; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// ローカルIDを取得
        /// </summary>
        public void setLocalId(String value)
        {
            // localId is kept as a string. Unlike OperatorId and ClientID it is not converted, so
            // any text, including non-numeric text, is accepted.
            lock (syncRoot)
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                localId = value;
            }
        }

        public String LocalId
        {
            get
            {
                lock (syncRoot)
                {
                    return localId;
                }
            }
        }

        //-------------------------------------
        //  クライアントバージョン
        //-------------------------------------
        private static String clientVersion; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// クライアントバージョンを取得
        /// </summary>
        public void setClientVersion(String value)
        {
            // clientVersion is stored as the raw configured text. It is not compared here with
            // wipeVersion or with any other version value.
            lock (syncRoot)
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                clientVersion = value;
            }
        }

        public String ClientVersion
        {
            get
            {
                lock (syncRoot)
                {
                    return clientVersion;
                }
            }
        }

        //-------------------------------------
        //  クライアント名
        //-------------------------------------
        private static String clientName; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// クライアント名を取得
        /// </summary>
        public void setClientName(String value)
        {
            // Set once during the load from clientName. A later call replaces the value for every
            // caller, because the backing field is static.
            lock (syncRoot)
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                clientName = value;
            }
        }

        public String ClientName
        {
            get
            {
                lock (syncRoot)
                {
                    return clientName;
                }
            }
        }

        //-------------------------------------
        //  リトライ回数
        //-------------------------------------
        private static Int32 retryCount; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// リトライ回数を取得
        /// </summary>
        public Int32 RetryCount
        {
            // An absent retryCount key gives 0. No lower or upper bound is applied, so a negative
            // configured count is stored as it is.
            get
            {
                lock (syncRoot)
                {
                    return retryCount;
                }
            }
            set
            {
                lock (syncRoot)
                {
                    retryCount = value;
                }
            }
        }

        //-------------------------------------
        //  リトライ間隔
        //-------------------------------------
        private static Int32 retryInterval; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// リトライ間隔を取得[msec]
        /// </summary>
        public Int32 RetryInterval
        {
            // The interval is documented in milliseconds. It is read from the key retryinterval
            // and, like the other counts, becomes 0 when that key is absent.
            get
            {
                lock (syncRoot)
                {
                    return retryInterval;
                }
            }
            set
            {
                lock (syncRoot)
                {
                    retryInterval = value;
                }
            }
        }
        
        //-------------------------------------
        //  タイムアウト判定時間
        //-------------------------------------
        private static Int32 timeoutTime; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// タイムアウト判定時間を取得
        /// </summary>
        public Int32 TimeoutTime
        {
            // Read from timeoutTime. The unit is not stated or converted here, so callers receive
            // the number exactly as configured, or 0 if the key is absent.
            get
            {
                lock (syncRoot)
                {
                    return timeoutTime;
                }
            }
            set
            {
                lock (syncRoot)
                {
                    timeoutTime = value;
                }
            }
        }

        //-------------------------------------
        //  サーバーURL
        //-------------------------------------
        private String appServerUrl = null; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// サーバーURL取得
        /// </summary>
        public void setAppServerUrl(String value)
        {
            // Stored as text. No Uri parsing happens here, so a malformed address passes the load
            // and only shows up where the value is used.
            lock (syncRoot)
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                appServerUrl = value;
            }
        }

        public String AppServerUrl
        {
            get
            {
                lock (syncRoot)
                {
                    return appServerUrl;
                }
            }
        }


        //-------------------------------------
        //  URI
        //-------------------------------------
        private String endpoindAddress = null; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// URI取得
        /// </summary>
        public void setEndpoindAddress(String value)
        {
            // Read from the key EndpoindAddress, spelled that way in the lookup, and kept separate
            // from AppServerUrl; neither value is derived from the other.
            lock (syncRoot)
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                endpoindAddress = value;
            }
        }

        public String EndpoindAddress
        {
            get
            {
                lock (syncRoot)
                {
                    return endpoindAddress;
                }
            }
        }

        //-------------------------------------
        //  傍受フラグ
        //-------------------------------------
        private Boolean flagIgnoreCertification = false; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// 傍受フラグ取得
        /// </summary>
        public void setFlagIgnoreCertification(String value)
        {
            // A new Utility object is made on each call to reach GetBoolTyle. The field keeps its
            // false initializer until this method completes.
            lock (syncRoot)
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                Utility util = new Utility();
                // Utility.GetBoolTyle turns the config text into a Boolean. Only a null value is
                // rejected here.
                flagIgnoreCertification = util.GetBoolTyle(value);
            }
        }

        public Boolean FlagIgnoreCertification
        {
            get
            {
                lock (syncRoot)
                {
                    return flagIgnoreCertification;
                }
            }
        }

        //-------------------------------------
        //  保管場所路線分け情報
        //-------------------------------------
        private String[] storageType = null; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// 保管場所路線分け情報取得
        /// </summary>
        public void setStorageType(String value)
        {
            // Split keeps empty entries. For example, if DELIMITER_CHARS holds a comma, the text
            // a,b,,c yields four entries, one of them empty.
            lock (syncRoot)
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // The split uses Utility.DELIMITER_CHARS. An empty value gives a one-element array
                // holding an empty string, not an empty array.
                storageType = value.Split(Utility.DELIMITER_CHARS);
            }
        }

        public String[] StorageType
        {
            get
            {
                lock (syncRoot)
                {
                    // This returns the stored array itself, so changes a caller makes to its
                    // elements are seen by every other caller.
                    return storageType;
                }
            }
        }

        //-------------------------------------
        //  アプリユーザー情報パス(MyDocument)
        //-------------------------------------
        private String appUserConfigPath = null; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// アプリユーザー情報格納場所取得
        /// </summary>
        public void setAppUserConfigPath(String value)
        {
            // setFileInfo builds this value by concatenation, which turns any absent part into an
            // empty string rather than null, so this null check never fires for it. With
            // ApplicationName App, RetailerNo 12 and AppUserConfig_Path cfg, the value is the
            // roaming ApplicationData folder followed by \App\12\cfg. Without ApplicationName it
            // becomes that folder followed by \\12\cfg.
            lock (syncRoot)
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                appUserConfigPath = value;
            }
        }

        public String GetAppUserConfigPath
        {
            get
            {
                lock (syncRoot)
                {
                    return appUserConfigPath;
                }
            }
        }

        //-------------------------------------
        //  バージョンアップ処理のリトライ回数
        //-------------------------------------
        private static Int32 verUp_TimeoutNum; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// バージョンアップ処理のリトライ回数
        /// </summary>
        public Int32 VerUp_TimeoutNum
        {
            // Read from VerUp_TimeoutNum. An absent key stores 0, and no minimum is enforced.
            get
            {
                lock (syncRoot)
                {
                    return verUp_TimeoutNum;
                }
            }
            set
            {
                lock (syncRoot)
                {
                    verUp_TimeoutNum = value;
                }
            }
        }

        //-------------------------------------
        //  ロガー不要フラグ
        //-------------------------------------
        private Boolean verUp_VupLogger = false; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// ロガー不要フラグ
        /// </summary>
        public void setVerUp_VupLogger(String value)
        {
            // Starts false and changes only when this method converts the configured text. A
            // rejected null ends setFileInfo, so the field stays false on the discarded instance.
            lock (syncRoot)
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                Utility util = new Utility();
                // The string is converted through Utility.GetBoolTyle. Null is rejected before the
                // conversion.
                verUp_VupLogger = util.GetBoolTyle(value);
            }
        }

        public Boolean VerUp_VupLogger
        {
            get
            {
                lock (syncRoot)
                {
                    return verUp_VupLogger;
                }
            }
        }

        //-------------------------------------
        //  ログ出力場所
        //-------------------------------------
        private String verUp_LogOutputDirectory = null; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// ログ出力場所
        /// </summary>
        public void setVerUp_LogOutputDirectory(String value)
        {
            // Built the same way as AppUserConfigPath, from the ApplicationData folder,
            // ApplicationName, the raw RetailerNo text and VerUp_LogOutputDirectory, so it treats
            // absent parts the same way. The folder is not created here.
            lock (syncRoot)
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                verUp_LogOutputDirectory = value;
            }
        }

        public String VerUp_LogOutputDirectory
        {
            get
            {
                lock (syncRoot)
                {
                    return verUp_LogOutputDirectory;
                }
            }
        }

        //-------------------------------------
        //  アプリ制御情報SoftwareID
        //-------------------------------------
        private String verUp_ASU_Vup_SoftwareId = null; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// アプリ制御情報SoftwareID
        /// </summary>
        public void setVerUp_ASU_Vup_SoftwareId(String value)
        {
            // Holds the AppSettings value unchanged. The three SoftwareId settings come from
            // independent keys, and nothing here checks one against another.
            lock (syncRoot)
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                verUp_ASU_Vup_SoftwareId = value;
            }
        }

        public String VerUp_ASU_Vup_SoftwareId
        {
            get
            {
                lock (syncRoot)
                {
                    return verUp_ASU_Vup_SoftwareId;
                }
            }
        }

        //-------------------------------------
        //  キャンペーンSoftwareID
        //-------------------------------------
        private String verUp_VerUp_CampaignInfo_SoftwareId = null; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// キャンペーンSoftwareID
        /// </summary>
        public void setVerUp_VerUp_CampaignInfo_SoftwareId(String value)
        {
            // The set method's name repeats VerUp_, but it fills the same field that
            // VerUp_CampaignInfo_SoftwareId returns, from the key VerUp_CampaignInfo_SoftwareId.
            lock (syncRoot)
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                verUp_VerUp_CampaignInfo_SoftwareId = value;
            }
        }

        public String VerUp_CampaignInfo_SoftwareId
        {
            get
            {
                lock (syncRoot)
                {
                    return verUp_VerUp_CampaignInfo_SoftwareId;
                }
            }
        }

        //-------------------------------------
        //  発注リンクSoftwareID
        //-------------------------------------
        private String verUp_AppOrderLinkInfo_SoftwareId = null; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// 発注リンクSoftwareID
        /// </summary>
        public void setVerUp_AppOrderLinkInfo_SoftwareId(String value)
        {
            // Set from VerUp_AppOrderLinkInfo_SoftwareId during the load. Any later call replaces
            // it for the single instance.
            lock (syncRoot)
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                verUp_AppOrderLinkInfo_SoftwareId = value;
            }
        }

        public String VerUp_AppOrderLinkInfo_SoftwareId
        {
            get
            {
                lock (syncRoot)
                {
                    return verUp_AppOrderLinkInfo_SoftwareId;
                }
            }
        }

        //-------------------------------------
        //  クライアントId
        //-------------------------------------
        private String verUp_ClientId = null; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// クライアントId
        /// </summary>
        public void setVerUp_ClientId(String value)
        {
            // Text form of a client id, read from VerUp_ClientId. It is not derived from the
            // numeric ClientID.
            lock (syncRoot)
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                verUp_ClientId = value;
            }
        }

        public String VerUp_ClientId
        {
            get
            {
                lock (syncRoot)
                {
                    return verUp_ClientId;
                }
            }
        }

        //-------------------------------------
        //  アプリバージョン確認最大サイズ
        //-------------------------------------
        private static Int32 verUp_FileVersionStringBuffer; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// アプリバージョン確認最大サイズ
        /// </summary>
        public Int32 VerUp_FileVersionStringBuffer
        {
            // An absent key stores 0. The value is held as an Int32 with no upper bound applied.
            get
            {
                lock (syncRoot)
                {
                    return verUp_FileVersionStringBuffer;
                }
            }
            set
            {
                lock (syncRoot)
                {
                    verUp_FileVersionStringBuffer = value;
                }
            }
        }

        //-------------------------------------
        //  ASU_Vupファイルのダウンロードフォルダパス
        //-------------------------------------
        private String verUp_DownloadPath = null; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// ASU_Vupファイルのダウンロードフォルダパス
        /// </summary>
        public void setVerUp_DownloadPath(String value)
        {
            // VerUp_DownloadPath is the root of a chain. setFileInfo reads this field to build
            // CampaignInfoPath, and that value in turn prefixes LinkImagePath, the campaign INI
            // file path and LinkInfoPath, so this must be set before those steps run.
            lock (syncRoot)
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                verUp_DownloadPath = value;
            }
        }

        public String VerUp_DownloadPath
        {
            get
            {
                lock (syncRoot)
                {
                    return verUp_DownloadPath;
                }
            }
        }

        //-------------------------------------
        //  キャンペーン情報ファイルパス
        //-------------------------------------
        private String verUp_CampaignInfoPath = null; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// キャンペーン情報ファイルパス
        /// </summary>
        public void setVerUp_CampaignInfoPath(String value)
        {
            // With a download path D and a VerUp_Campaign_Directory of camp, this becomes D\camp.
            // An absent VerUp_Campaign_Directory leaves D followed by a trailing separator, and
            // every path built on it then carries a doubled separator.
            lock (syncRoot)
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                verUp_CampaignInfoPath = value;
            }
        }

        /// <summary>
        /// The property is named CampaignInfoPath, while its setter and field carry the VerUp_
        /// prefix; all of them refer to the same value.
        /// </summary>
        public String CampaignInfoPath
        {
            get
            {
                lock (syncRoot)
                {
                    return verUp_CampaignInfoPath;
                }
            }
        }

        //-------------------------------------
        //  ASU_Vupファイル名
        //-------------------------------------
        private String verUp_FileName_ASU_Vup = null; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// ASU_Vupファイル名
        /// </summary>
        public void setVerUp_FileName_ASU_Vup(String value)
        {
            // Holds only the file name from VerUp_FileName_ASU_Vup. It is not joined to
            // VerUp_DownloadPath here.
            lock (syncRoot)
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                verUp_FileName_ASU_Vup = value;
            }
        }

        public String VerUp_FileName_ASU_Vup
        {
            get
            {
                lock (syncRoot)
                {
                    return verUp_FileName_ASU_Vup;
                }
            }
        }

        //-------------------------------------
        //  キャンペーン情報ファイル名
        //-------------------------------------
        private String verUp_FileName_CampaignInfo = null; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// キャンペーン情報ファイル名
        /// </summary>
        public void setVerUp_FileName_CampaignInfo(String value)
        {
            // A bare file name. CampaignInfoPath is a folder, and the two are not combined in this
            // class.
            lock (syncRoot)
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                verUp_FileName_CampaignInfo = value;
            }
        }

        public String VerUp_FileName_CampaignInfo
        {
            get
            {
                lock (syncRoot)
                {
                    return verUp_FileName_CampaignInfo;
                }
            }
        }

        //-------------------------------------
        //  発注リンクファイル名
        //-------------------------------------
        private String verUp_Filename_AppOrderLinkInfo = null; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// 発注リンクファイル名
        /// </summary>
        public void setVerUp_Filename_AppOrderLinkInfo(String value)
        {
            // The same AppSettings key VerUp_Filename_AppOrderLinkInfo also feeds LinkInfoPath.
            // This property keeps the bare name, while LinkInfoPath joins it to the campaign
            // folder, so with name links.txt and folder C the two read links.txt and C\links.txt.
            lock (syncRoot)
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                verUp_Filename_AppOrderLinkInfo = value;
            }
        }

        public String VerUp_Filename_AppOrderLinkInfo
        {
            get
            {
                lock (syncRoot)
                {
                    return verUp_Filename_AppOrderLinkInfo;
                }
            }
        }

        //-------------------------------------
        //  アルバムの切り替え時間
        //-------------------------------------
        private static List<SlideShowListFile> lstChangeTimesImage; //Xml「SlideShowItems.xml」
        /// <summary>
        /// アルバムの切り替え時間
        /// </summary>
        public void setLstChangeTimesImage(List<SlideShowListFile> value)
        {
            // setFileInfo calls this only when at least one SlideShowTimeSpan element exists, so
            // the load never stores an empty list through this path.
            lock (syncRoot)
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // The field is static, so the stored list is shared across the whole process.
                lstChangeTimesImage = value;
            }
        }

        /// <summary>
        /// Items keep the order of the SlideShowTimeSpan elements in the file. Nothing sorts them
        /// by ItemIndex, so an item's ItemIndex can differ from its position in the list.
        /// </summary>
        public List<SlideShowListFile> LstChangeTimesImage
        {
            get
            {
                lock (syncRoot)
                {
                    // This returns the stored list itself. The lock only guards reading the
                    // reference, not later use of the list by callers.
                    return lstChangeTimesImage;
                }
            }
        }

        //-------------------------------------
        //  アルバムの振り分け範囲
        //-------------------------------------
        private static List<SlideShowListFile> lstAlbumRange; //Xml「SlideShowItems.xml」
        /// <summary>
        /// アルバムの振り分け範囲
        /// </summary>
        public void setLstAlbumRange(List<SlideShowListFile> value)
        {
            // Called only when SlideShowAlubmRange elements exist. The list it receives is a fresh
            // one built after the timing list was stored.
            lock (syncRoot)
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                lstAlbumRange = value;
            }
        }

        public List<SlideShowListFile> LstAlbumRange
        {
            get
            {
                lock (syncRoot)
                {
                    // This returns the shared list reference. Callers enumerate it outside the
                    // lock.
                    return lstAlbumRange;
                }
            }
            set
            {
                lock (syncRoot)
                {
                    // Unlike setLstAlbumRange, this setter accepts null.
                    lstAlbumRange = value;
                }
            }
        }

        //-------------------------------------
        //  キャンペーンのリンク先
        //-------------------------------------
        private static String linkImagePath = null; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// キャンペーンのリンク先
        /// </summary>
        public void setLinkImagePath(String value)
        {
            // Path to the campaign link image inside CampaignInfoPath; with folder C and key value
            // img.png it holds C\img.png. No check is made that the file exists.
            lock (syncRoot)
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                linkImagePath = value;
            }
        }

        public String LinkImagePath
        {
            get
            {
                lock (syncRoot)
                {
                    return linkImagePath;
                }
            }
        }

        //-------------------------------------
        //  キャンペーンのURL
        //-------------------------------------
        private static String campaignUri = null; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// キャンペーンのURL
        /// </summary>
        public void setCampaignUri(String value)
        {
            // The URL comes from the CampaignUrl entry in the Campaign section of the campaign INI
            // file, not from AppSettings. The null check here is the only check on what
            // IniReadValue returned.
            lock (syncRoot)
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                campaignUri = value;
            }
        }

        public String CampaignUri
        {
            get
            {
                lock (syncRoot)
                {
                    return campaignUri;
                }
            }
        }

        //-------------------------------------
        //  発注リンク情報ファイル名
        //-------------------------------------
        private static String linkInfoPath = null; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// 発注リンク情報ファイル名
        /// </summary>
        public void setLinkInfoPath(String value)
        {
            // Joins CampaignInfoPath with the VerUp_Filename_AppOrderLinkInfo name, so it depends
            // both on the download-path chain and on that key.
            lock (syncRoot)
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                linkInfoPath = value;
            }
        }

        public String LinkInfoPath
        {
            get
            {
                lock (syncRoot)
                {
                    return linkInfoPath;
                }
            }
        }

        //-------------------------------------
        //  システムトレイアイコンの情報画像のパス
        //-------------------------------------
        private static String logoPath; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// システムトレイアイコンの情報画像のパス
        /// </summary>
        public void setLogoPath(String value)
        {
            // LogoPath is taken as configured, without the ApplicationData prefix that the
            // version-up paths receive.
            lock (syncRoot)
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                logoPath = value;
            }
        }

        public String LogoPath
        {
            get
            {
                lock (syncRoot)
                {
                    return logoPath;
                }
            }
        }

        //-------------------------------------
        //  システムトレイアイコンの画像のパス
        //-------------------------------------
        private static String appIconPath = null; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// システムトレイアイコンの画像のパス
        /// </summary>
        public void setAppIconPath(String value)
        {
            // Stored as configured text. Unlike LogoLogIn, no image is loaded from it here, so a
            // wrong path is not detected during the load.
            lock (syncRoot)
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                appIconPath = value;
            }
        }

        public String AppIconPath
        {
            get
            {
                lock (syncRoot)
                {
                    return appIconPath;
                }
            }
        }

        //-------------------------------------
        //  システムトレイアイコンの変更周期
        //-------------------------------------
        private static Int32 uploadIconChangeInterval; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// システムトレイアイコンの変更周期
        /// </summary>
        public Int32 UploadIconChangeInterval
        {
            // An absent UploadIconChangeInterval key stores 0. The public setter lets a caller
            // change the period for everyone afterward.
            get
            {
                lock (syncRoot)
                {
                    return uploadIconChangeInterval;
                }
            }
            set
            {
                lock (syncRoot)
                {
                    uploadIconChangeInterval = value;
                }
            }
        }

        //-------------------------------------
        //  起動促進ボタンの画像名
        //-------------------------------------
        private static String promptUploadImagePath = null; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// 起動促進ボタンの画像名
        /// </summary>
        public void setPromptUploadImagePath(String value)
        {
            // Image name text from PromptUploadImagePath, stored unchanged and not checked against
            // any file.
            lock (syncRoot)
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                promptUploadImagePath = value;
            }
        }

        public String PromptUploadImagePath
        {
            get
            {
                lock (syncRoot)
                {
                    return promptUploadImagePath;
                }
            }
        }

        //-------------------------------------
        //  1ページ内の画像表示数
        //-------------------------------------
        private static Int32 pageCountInOnePage; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// 1ページ内の画像表示数
        /// </summary>
        public Int32 PageCountInOnePage
        {
            // An absent PageCountInOnePage key stores 0 rather than stopping the load, so callers
            // then receive 0 as the per-page count.
            get
            {
                lock (syncRoot)
                {
                    return pageCountInOnePage;
                }
            }
            set
            {
                lock (syncRoot)
                {
                    pageCountInOnePage = value;
                }
            }
        }

        //-------------------------------------
        //  標準アルバム名
        //-------------------------------------
        private static String albumTypeLong = null; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// 標準アルバム名
        /// </summary>
        public void setAlbumTypeLong(String value)
        {
            // AlbumTypeLong, AlbumTypeTemp and AlbumTypePicasa are three independent names read in
            // that order. None is checked against the others, so two of them can hold the same
            // text.
            lock (syncRoot)
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                albumTypeLong = value;
            }
        }

        public String AlbumTypeLong
        {
            get
            {
                lock (syncRoot)
                {
                    return albumTypeLong;
                }
            }
        }

        //-------------------------------------
        //  テンプレートアルバム名
        //-------------------------------------
        private static String albumTypeTemp = null; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// テンプレートアルバム名
        /// </summary>
        public void setAlbumTypeTemp(String value)
        {
            lock (syncRoot)
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                albumTypeTemp = value;
            }
        }

        public String AlbumTypeTemp
        {
            get
            {
                lock (syncRoot)
                {
                    return albumTypeTemp;
                }
            }
        }

        //-------------------------------------
        //  プロモーションアルバム名
        //-------------------------------------
        private static String albumTypePicasa = null; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// プロモーションアルバム名
        /// </summary>
        public void setAlbumTypePicasa(String value)
        {
            lock (syncRoot)
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                albumTypePicasa = value;
            }
        }

        public String AlbumTypePicasa
        {
            get
            {
                lock (syncRoot)
                {
                    return albumTypePicasa;
                }
            }
        }

        //-------------------------------------
        //  テンプレートアルバム名の日付と名前の間の文字
        //-------------------------------------
        private static String maeMojiOfAlbumTypeTemp = null; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// テンプレートアルバム名の日付と名前の間の文字
        /// </summary>
        public void setMaeMojiOfAlbumTypeTemp(String value)
        {
            // Stored raw, so any whitespace in the configured separator text is kept and becomes
            // part of what callers read.
            lock (syncRoot)
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                maeMojiOfAlbumTypeTemp = value;
            }
        }

        public String MaeMojiOfAlbumTypeTemp
        {
            get
            {
                lock (syncRoot)
                {
                    return maeMojiOfAlbumTypeTemp;
                }
            }
        }

        //-------------------------------------
        //  アルバム数上限
        //-------------------------------------
        private static Int32 enableUploadFolderCount; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// アルバム数上限
        /// </summary>
        public Int32 EnableUploadFolderCount
        {
            // setFileInfo writes 0 first and then the configured value. Both writes happen while
            // the load holds the lock and before the instance is published, so no reader can see
            // the intermediate 0.
            get
            {
                lock (syncRoot)
                {
                    return enableUploadFolderCount;
                }
            }
            set
            {
                lock (syncRoot)
                {
                    enableUploadFolderCount = value;
                }
            }
        }

        //-------------------------------------
        //  アップロード画像数上限
        //-------------------------------------
        private static Int32 enableUploadFileCount; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// アルバムあたりのアップロード画像数上限
        /// </summary>
        public Int32 EnableUploadFileCount
        {
            // Per-album upload limit. An absent key stores 0, the same value the preceding reset
            // wrote.
            get
            {
                lock (syncRoot)
                {
                    return enableUploadFileCount;
                }
            }
            set
            {
                lock (syncRoot)
                {
                    enableUploadFileCount = value;
                }
            }
        }
        //-------------------------------------
        //  アップロード予定の画像数上限
        //-------------------------------------
        private static Int32 enableUploadFileCountUntreated; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// アップロード予定の画像数上限
        /// </summary>
        public Int32 EnableUploadFileCountUntreated
        {
            // The public setter lets other code raise or lower this limit at run time, with no
            // bounds check.
            get
            {
                lock (syncRoot)
                {
                    return enableUploadFileCountUntreated;
                }
            }
            set
            {
                lock (syncRoot)
                {
                    enableUploadFileCountUntreated = value;
                }
            }
        }

        //-------------------------------------
        //  アップロード対象とする形式
        //-------------------------------------
        private static String[] uploadSupportExts = null; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// アップロード対象とする形式
        /// </summary>
        public void setUploadSupportExts(String value)
        {
            // Entries are neither trimmed nor lower-cased. If DELIMITER_CHARS holds a comma,
            // jpg,png gives two entries, while jpg, png gives a second entry with a leading space.
            lock (syncRoot)
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // The split uses Utility.DELIMITER_CHARS. An empty setting gives one empty-string
                // entry.
                uploadSupportExts = value.Split(Utility.DELIMITER_CHARS);
            }
        }

        public String[] UploadSupportExts
        {
            get
            {
                lock (syncRoot)
                {
                    // This returns the shared array, not a copy.
                    return uploadSupportExts;
                }
            }
        }

        //-------------------------------------
        //  ログインのチャーム
        //-------------------------------------
        private static BitmapImage logoLogIn = null; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// ログインのチャーム
        /// </summary>
        public void setLogoLogIn(BitmapImage value)
        {
            // Receives the BitmapImage built from LoginLogo during the load. The reference is
            // kept, not copied.
            lock (syncRoot)
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                logoLogIn = value;
            }
        }

        /// <summary>
        /// The image is not frozen, so WPF lets only the thread that created it use its properties
        /// or draw it; using it from another thread throws InvalidOperationException.
        /// </summary>
        public BitmapImage LogoLogIn
        {
            get
            {
                lock (syncRoot)
                {
                    return logoLogIn;
                }
            }
        }

        //-------------------------------------
        //  アカウントガイダンスの文字
        //-------------------------------------
        private static String guidance = null; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// アカウントガイダンスの文字
        /// </summary>
        public void setGuidance(String value)
        {
            // Text of the first AccountGuidance element in the words file. Empty text is accepted.
            lock (syncRoot)
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                guidance = value;
            }
        }

        public String Guidance
        {
            get
            {
                lock (syncRoot)
                {
                    return guidance;
                }
            }
        }

        //-------------------------------------
        //  アカウント新規登録 URL
        //-------------------------------------
        private static String registerURL = null; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// アカウント新規登録 URL
        /// </summary>
        public void setRegisterURL(String value)
        {
            // Text of the first RegisterURL element, stored as a string without Uri parsing.
            lock (syncRoot)
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                registerURL = value;
            }
        }

        public String RegisterURL
        {
            get
            {
                lock (syncRoot)
                {
                    return registerURL;
                }
            }
        }

        //-------------------------------------
        //  アカウント新規登録URL下のアカウント登録説明は
        //-------------------------------------
        private static String accountID = null; //AppSettings Settings 「Gadget.config」
        /// <summary>
        /// アカウント新規登録URL下のアカウント登録説明は
        /// </summary>
        public void setAccountID(String value)
        {
            // Set from the first AccountID element's InnerText, which joins the text of all its
            // descendant nodes.
            lock (syncRoot)
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                accountID = value;
            }
        }

        public String AccountID
        {
            get
            {
                // Unlike the other getters, this one does not take syncRoot.
                return accountID;
            }
        }
        #endregion

        /// <summary>
        /// メンバ変数の初期化
        /// </summary>
        private void setFileInfo()
        {
            // ロガー
            logger.Debug("各設定ファイルの読み込み＆Check Stsrt");
            
            // Monitor locks are re-entrant on the same thread. The property setters and set*
            // methods called below take syncRoot again without blocking, because this thread
            // already owns it, and GetInstance's lock is the same object.
            lock (syncRoot)
            {
                // Loading always switches to online mode (1), whatever the field's initial 0 says.
                OnlineMode = EXECUTE_MODE.ON_LINE;

                //-------------------------------------
                //  アプリケーション名
                //-------------------------------------
                gadgetAppName = ConfigurationManager.AppSettings["GadgetAppName"];

                //-------------------------------------
                //  リテイラーNo
                //-------------------------------------
                RetailerNo = Convert.ToInt32(ConfigurationManager.AppSettings["RetailerNo"]);

                //-------------------------------------
                //  タイマースパン
                //-------------------------------------
                TimerSpan = Convert.ToDouble(ConfigurationManager.AppSettings["TimerSpan"]);

                //-------------------------------------
                //  吹き出し済みフラグ
                //-------------------------------------
                ShowedBalloon = Convert.ToInt32(ConfigurationManager.AppSettings["ShowedBalloon"]);

                //-------------------------------------
                //  検証用アプリケーションスロットパス
                //-------------------------------------
                setDebugOffLinePhotoStragePath(ConfigurationManager.AppSettings["DebugOffLinePhotoStragePath"]);

                //-------------------------------------
                //  オペレータID
                //-------------------------------------
                OperatorId = Convert.ToInt32(ConfigurationManager.AppSettings["OperatorId"]);

                //-------------------------------------
                //  クライアントID
                //-------------------------------------
                ClientID = Convert.ToInt32(ConfigurationManager.AppSettings["clientID"]);

                //-------------------------------------
                //  アプリ競合時ダイアログでアプリ強制終了する場合の引数を設定
                //-------------------------------------
                setWipeVersion(ConfigurationManager.AppSettings["wipeVersion"]);

                //-------------------------------------
                //  ローカルID
                //-------------------------------------
                setLocalId(ConfigurationManager.AppSettings["localId"]);
            
                //-------------------------------------
                //  クライアントバージョン
                //-------------------------------------
                setClientVersion(ConfigurationManager.AppSettings["clientVersion"]);
                
                //-------------------------------------
                //  クライアント名
                //-------------------------------------
                setClientName(ConfigurationManager.AppSettings["clientName"]);
                
                //-------------------------------------
                //  リトライ回数
                //-------------------------------------
                RetryCount = Convert.ToInt32(ConfigurationManager.AppSettings["retryCount"]);

                //-------------------------------------
                //  リトライ間隔
                //-------------------------------------
                RetryInterval = Convert.ToInt32(ConfigurationManager.AppSettings["retryinterval"]);
                
                //-------------------------------------
                //  タイムアウト判定時間
                //-------------------------------------
                TimeoutTime = Convert.ToInt32(ConfigurationManager.AppSettings["timeoutTime"]);
            
                //-------------------------------------
                //  サーバーURLを取得
                //-------------------------------------
                setAppServerUrl(ConfigurationManager.AppSettings["appServerUrl"]);

                //-------------------------------------
                //  URIアドレス取得
                //-------------------------------------
                setEndpoindAddress(ConfigurationManager.AppSettings["EndpoindAddress"]);

                //-------------------------------------
                //  傍受フラグ取得
                //-------------------------------------
                setFlagIgnoreCertification(ConfigurationManager.AppSettings["FlagIgnoreCertification"]);

                //-------------------------------------
                //  保管場所路線分け情報取得
                //-------------------------------------
                setStorageType(ConfigurationManager.AppSettings["StorageType"]);

                //-------------------------------------
                //  バージョンアップ処理のリトライ回数
                //-------------------------------------
                VerUp_TimeoutNum = Convert.ToInt32(ConfigurationManager.AppSettings["VerUp_TimeoutNum"]);

                //-------------------------------------
                //  ロガー不要フラグ
                //-------------------------------------
                setVerUp_VupLogger(ConfigurationManager.AppSettings["VerUp_VupLogger"]);

                //-------------------------------------
                //  アプリユーザー情報格納場所取得
                //-------------------------------------
                setAppUserConfigPath(
                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" +
                    ConfigurationManager.AppSettings["ApplicationName"] + "\\" +
                    ConfigurationManager.AppSettings["RetailerNo"] + "\\" +
                    ConfigurationManager.AppSettings["AppUserConfig_Path"]);

                //-------------------------------------
                //  ログ出力場所
                //-------------------------------------
                setVerUp_LogOutputDirectory(
                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" +
                    ConfigurationManager.AppSettings["ApplicationName"] + "\\" +
                    ConfigurationManager.AppSettings["RetailerNo"] + "\\" +
                    ConfigurationManager.AppSettings["VerUp_LogOutputDirectory"]);

                //-------------------------------------
                //  アプリ制御情報SoftwareID
                //-------------------------------------
                setVerUp_ASU_Vup_SoftwareId(ConfigurationManager.AppSettings["VerUp_ASU_Vup_SoftwareId"]);

                //-------------------------------------
                //  キャンペーンSoftwareID
                //-------------------------------------
                setVerUp_VerUp_CampaignInfo_SoftwareId(ConfigurationManager.AppSettings["VerUp_CampaignInfo_SoftwareId"]);

                //-------------------------------------
                //  発注リンクSoftwareID
                //-------------------------------------
                setVerUp_AppOrderLinkInfo_SoftwareId(ConfigurationManager.AppSettings["VerUp_AppOrderLinkInfo_SoftwareId"]);

                //-------------------------------------
                //  クライアントId
                //-------------------------------------
                setVerUp_ClientId(ConfigurationManager.AppSettings["VerUp_ClientId"]);

                //-------------------------------------
                //  アプリバージョン確認最大サイズ
                //-------------------------------------
                VerUp_FileVersionStringBuffer = Convert.ToInt32(ConfigurationManager.AppSettings["VerUp_FileVersionStringBuffer"]);

                //-------------------------------------
                //  ASU_Vupファイルのダウンロードフォルダパス
                //-------------------------------------
                setVerUp_DownloadPath(
                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" +
                    ConfigurationManager.AppSettings["ApplicationName"] + "\\" +
                    ConfigurationManager.AppSettings["RetailerNo"] + "\\" +
                    ConfigurationManager.AppSettings["VerUp_DownloadPath"]);

                //-------------------------------------
                //  キャンペーンファイルパスを設定
                //-------------------------------------
                setVerUp_CampaignInfoPath(verUp_DownloadPath + "\\" + ConfigurationManager.AppSettings["VerUp_Campaign_Directory"]);

                //-------------------------------------
                //  ASU_Vupファイル名
                //-------------------------------------
                setVerUp_FileName_ASU_Vup(ConfigurationManager.AppSettings["VerUp_FileName_ASU_Vup"]);

                //-------------------------------------
                //  キャンペーン情報ファイル名
                //-------------------------------------
                setVerUp_FileName_CampaignInfo(ConfigurationManager.AppSettings["VerUp_FileName_CampaignInfo"]);

                //-------------------------------------
                //  発注リンクファイル名
                //-------------------------------------
                setVerUp_Filename_AppOrderLinkInfo(ConfigurationManager.AppSettings["VerUp_Filename_AppOrderLinkInfo"]);

                //-------------------------------------
                //  アルバムの切り替え時間
                //-------------------------------------
                XmlDocument xmldoc = new XmlDocument();
                // Collects the timing entries. If no SlideShowTimeSpan element exists, this list
                // is discarded when the variable is reassigned below.
                List<SlideShowListFile> tempLst = new List<SlideShowListFile>();

                // Loaded before either slide-show list is read. A missing file or bad XML throws
                // here, and no instance is created.
                xmldoc.Load(ConfigurationManager.AppSettings["SlideShowItemsFile"]);
            
                // GetElementsByTagName matches elements anywhere in the document by exact,
                // case-sensitive name, so nesting depth does not matter but spelling and case do.
                XmlNodeList xmlList = xmldoc.GetElementsByTagName("SlideShowTimeSpan");

                // If there are no SlideShowTimeSpan elements, the setter is never called and
                // LstChangeTimesImage stays at its previous value. On a first load that value is
                // null.
                if (0 < xmlList.Count)
                {
                    // Walks the matches in document order. The document is not changed during the
                    // loop, so Count stays fixed.
                    for (int i = 0; xmlList.Count > i; i++)
                    {
                        // i is always below Count, so Item never returns null here.
                        XmlNode xmlnode = xmlList.Item(i);
                        // A new object for each element keeps the entries independent of one
                        // another.
                        SlideShowListFile slideShowListFile = new SlideShowListFile();
                        // Each element must have ItemIndex, ItemValue and ItemName children. A
                        // missing child makes the indexer return null, which throws
                        // NullReferenceException. A non-integer text throws FormatException from
                        // Int32.Parse.
                        slideShowListFile.ItemIndex = Int32.Parse(xmlnode["ItemIndex"].InnerText);
                        // Int32.Parse allows surrounding whitespace, so an element reading " 5 "
                        // becomes 5, while 5.0 or an empty element throws FormatException and
                        // aborts the load.
                        slideShowListFile.ItemValue = Int32.Parse(xmlnode["ItemValue"].InnerText);
                        // ItemName keeps InnerText exactly, including any whitespace; it is not
                        // parsed.
                        slideShowListFile.ItemName = xmlnode["ItemName"].InnerText;

                        tempLst.Add(slideShowListFile);
                    }
                    // The list is stored by reference, not copied.
                    setLstChangeTimesImage(tempLst);
                }

                //-------------------------------------
                //  アルバムの振り分け範囲
                //-------------------------------------
                XmlNodeList xmlList2 = xmldoc.GetElementsByTagName("SlideShowAlubmRange");
                // A new list is needed here. The one just stored as LstChangeTimesImage is shared
                // by reference, and adding album ranges to it would change that setting too.
                tempLst = new List<SlideShowListFile>();

                // As with the timing list, no SlideShowAlubmRange elements means LstAlbumRange
                // keeps its earlier value, which is null on a first load.
                if (0 < xmlList2.Count)
                {
                    // The tag name SlideShowAlubmRange is matched exactly as written here, so the
                    // XML file must use the same spelling for album ranges to be found.
                    for (int i = 0; xmlList2.Count > i; i++)
                    {
                        XmlNode xmlnode = xmlList2.Item(i);
                        SlideShowListFile slideShowListFile = new SlideShowListFile();
                        // The same three child elements are required as for the timing entries,
                        // with the same failures when one is missing or not an integer.
                        slideShowListFile.ItemIndex = Int32.Parse(xmlnode["ItemIndex"].InnerText);
                        slideShowListFile.ItemValue = Int32.Parse(xmlnode["ItemValue"].InnerText);
                        slideShowListFile.ItemName = xmlnode["ItemName"].InnerText;

                        tempLst.Add(slideShowListFile);
                    }
                    // Stores this list by reference; the local variable is not used again
                    // afterward.
                    setLstAlbumRange(tempLst);
                }

                //-------------------------------------
                //  キャンペーンのリンク先を設定
                //-------------------------------------
                setLinkImagePath(verUp_CampaignInfoPath + "\\" + ConfigurationManager.AppSettings["VerUp_Campaign_UploaderLinkImage"]);

                //-------------------------------------
                //  キャンペーンのURLを取得
                //-------------------------------------
                IniFile clsIni = new IniFile(verUp_CampaignInfoPath + "\\" + ConfigurationManager.AppSettings["VerUp_Campaig_AppCampaignInfo"]);
                // This file is read from the campaign folder built just above. CampaignInfoPath
                // must be set before this point.
                setCampaignUri(clsIni.IniReadValue("Campaign", "CampaignUrl"));

                //-------------------------------------
                //  発注リンク情報ファイル名を設定
                //-------------------------------------
                setLinkInfoPath(verUp_CampaignInfoPath + "\\" + ConfigurationManager.AppSettings["VerUp_Filename_AppOrderLinkInfo"]);

                //-------------------------------------
                //  システムトレイアイコンの情報画像のパス設定
                //-------------------------------------
                setLogoPath(ConfigurationManager.AppSettings["LogoPath"]);

                //-------------------------------------
                //  システムトレイアイコンの画像ファイル名
                //-------------------------------------
                setAppIconPath(ConfigurationManager.AppSettings["AppIconPath"]);

                //-------------------------------------
                //  システムトレイアイコンの変更周期
                //-------------------------------------
                UploadIconChangeInterval = Convert.ToInt32(ConfigurationManager.AppSettings["UploadIconChangeInterval"]);

                //-------------------------------------
                //  起動促進ボタンの画像名
                //-------------------------------------
                setPromptUploadImagePath(ConfigurationManager.AppSettings["PromptUploadImagePath"]);

                //-------------------------------------
                //  アルバムサムネイルの左上に表示するリテーラー別イラスト画像番号
                //-------------------------------------
                RetailerNo = 0;

                //-------------------------------------
                //  1ページ内の画像表示数
                //-------------------------------------
                PageCountInOnePage = Convert.ToInt32(ConfigurationManager.AppSettings["PageCountInOnePage"]);

                //-------------------------------------
                //  標準アルバム名
                //-------------------------------------
                setAlbumTypeLong(ConfigurationManager.AppSettings["AlbumTypeLong"]);

                //-------------------------------------
                //  テンプレートアルバム名
                //-------------------------------------
                setAlbumTypeTemp(ConfigurationManager.AppSettings["AlbumTypeTemp"]);

                //-------------------------------------
                //  プロモーションアルバム名
                //-------------------------------------
                setAlbumTypePicasa(ConfigurationManager.AppSettings["AlbumTypePicasa"]);

                //-------------------------------------
                //  テンプレートアルバム名の日付と名前の間の文字
                //-------------------------------------
                setMaeMojiOfAlbumTypeTemp(ConfigurationManager.AppSettings["MaeMojiOfAlbumTypeTemp"]);

                //-------------------------------------
                //  アルバム数上限
                //-------------------------------------
                EnableUploadFolderCount = 0;
                // Convert.ToInt32 returns 0 for a missing (null) key. It throws FormatException
                // for text that is not an integer.
                EnableUploadFolderCount = Convert.ToInt32(ConfigurationManager.AppSettings["EnableUploadFolderCount"]);

                //-------------------------------------
                //  アルバムあたりのアップロード画像数上限
                //-------------------------------------
                EnableUploadFileCount = 0;
                // As above, a missing key gives 0 and a non-numeric value throws.
                EnableUploadFileCount = Convert.ToInt32(ConfigurationManager.AppSettings["EnableUploadFileCount"]);

                //-------------------------------------
                //  アップロード予定の画像数上限
                //-------------------------------------
                EnableUploadFileCountUntreated = 0;
                // As above, a missing key gives 0 and a non-numeric value throws.
                EnableUploadFileCountUntreated = Convert.ToInt32(ConfigurationManager.AppSettings["EnableUploadFileCountUntreated"]);

                //-------------------------------------
                //  アップロード対象とする形式
                //-------------------------------------
                setUploadSupportExts(ConfigurationManager.AppSettings["UploadSupportExts"]);

                //-------------------------------------
                //  ログインのチャーム
                //-------------------------------------
                FileInfo fi = new FileInfo(ConfigurationManager.AppSettings["LoginLogo"]);
                // BitmapImage is a WPF DispatcherObject. It is created on whichever thread first
                // calls GetInstance, and it is not frozen here.
                BitmapImage ltrBitmapSrc = new BitmapImage();
                // An absent LoginLogo key makes new FileInfo throw ArgumentNullException before
                // this point. Properties set on a BitmapImage between BeginInit and EndInit are
                // applied together.
                ltrBitmapSrc.BeginInit();
                // FileInfo.FullName turns a relative LoginLogo path into an absolute one against
                // the process's current directory. The Uri constructor needs an absolute path
                // here, and a relative string would throw UriFormatException.
                ltrBitmapSrc.UriSource = new Uri(fi.FullName);
                // EndInit applies UriSource. With no source set it would throw
                // InvalidOperationException, so UriSource is assigned first.
                ltrBitmapSrc.EndInit();
                // Only one instance of this image is shared by every caller of LogoLogIn.
                setLogoLogIn(ltrBitmapSrc);

                //-------------------------------------
                //  アカウントガイダンスの文字
                //  アカウント新規登録 URL
                //  アカウント新規登録URL下のアカウント登録説明は
                //-------------------------------------
                XmlDocument xmldoc2 = new XmlDocument();
                // A second document, separate from the slide-show one, holding the account texts.
                // A missing or malformed file throws here and ends the load with the three account
                // settings unset.
                xmldoc2.Load(ConfigurationManager.AppSettings["WordsFile"]);
                XmlElement readRootElement = xmldoc2.DocumentElement;
                // Each of the three tag searches covers the whole document, so the elements may
                // sit at any depth.
                XmlNodeList guidanceList = xmldoc2.GetElementsByTagName("AccountGuidance");
                XmlNodeList rgisterURLList = xmldoc2.GetElementsByTagName("RegisterURL");
                XmlNodeList accountIDList = xmldoc2.GetElementsByTagName("AccountID");

                // Item(0) returns null when the words file has no such element, so the next access
                // throws NullReferenceException. Only the first match of each tag is used.
                setGuidance(guidanceList.Item(0).InnerText);
                // Only the first RegisterURL element is used; any later ones are ignored.
                setRegisterURL(rgisterURLList.Item(0).InnerText);
                // Last step of the load. Once it returns, the lock is released here and
                // GetInstance stores the finished instance.
                setAccountID(accountIDList.Item(0).InnerText);
            }// lock終わり

            // ロガー
            logger.Debug("各設定ファイルの読み込み＆Check 正常終了");
        }
    }
}
