/*
 * Defines constant keys and codes for the client: message codes, setting names, XML element names
 * for the user settings file, and integer flag and result values. Each MSG_KEYS value is its own
 * name with hyphens in place of underscores, so ASU_ASC_002_002 holds "ASU-ASC-002-002".
 * UpDate_GlobalValues_UserSettings uses USRFILE_KEYS strings as element names and as a resource
 * key, and writes USER_ACCOUNT_SAVE and PROXY_USE_FLG values into that file as ToString text such
 * as "1" or "0". Every member is const, so C# copies each value into the calling code at compile
 * time, and changing a value means rebuilding every assembly that reads it.
 */
namespace ImageViewerClient.GadgetModel.Const
{
    /// <summary>メッセージキー定義クラス</summary>
    public class MSG_KEYS

    {
        /// <summary>アプリケーションバージョン取得エラーのメッセージ</summary>
        public const string ASU_ASC_000_001 = "ASU-ASC-000-001";
        /// <summary>言語ファイルのデータ整合性チェックエラー</summary>
        public const string ASU_ASC_000_002 = "ASU-ASC-000-002";
        /// <summary>プロキシ認証エラー</summary>
        public const string ASU_ASC_002_001 = "ASU-ASC-002-001";
        /// <summary>通信タイムアウトエラー</summary>
        public const string ASU_ASC_002_002 = "ASU-ASC-002-002";
        /// <summary>インターネットにアクセスできません。</summary>
        public const string ASU_ASC_002_003 = "ASU-ASC-002-003";
        /// <summary>プロキシを使用する設定になっているか確認してください。</summary>
        public const string ASU_ASC_002_004 = "ASU-ASC-002-004";
        /// <summary>プロキシサーバーの設定を確認してください。</summary>
        public const string ASU_ASC_002_005 = "ASU-ASC-002-005";
        /// <summary>ウィンドウズファイアウォールの設定を確認してください。</summary>
        public const string ASU_ASC_002_006 = "ASU-ASC-002-006";
        /// <summary>ウィルス対策ソフトの設定を確認してください。</summary>
        public const string ASU_ASC_002_007 = "ASU-ASC-002-007";
        /// <summary>（Class名:Module1.vb）</summary>
        public const string ASU_ASC_002_008 = "ASU-ASC-002-008";
        /// <summary>下記操作のいずれかを行ってください。</summary>
        public const string ASU_ASC_002_009 = "ASU-ASC-002-009";
        /// <summary>プロキシユーザー名とプロキシパスワードを確認してください。</summary>
        public const string ASU_ASC_002_010 = "ASU-ASC-002-010";
        /// <summary>プロキシユーザーの設定情報を再度行って下さい。</summary>
        public const string ASU_ASC_002_011 = "ASU-ASC-002-011";
        /// <summary>(下記操作のいずれかの行い,再度行って下さい。</summary>
        public const string ASU_ASC_002_012 = "ASU-ASC-002-012";
        /// <summary>プロキシユーザー名とプロキシパスを確認してください。</summary>
        public const string ASU_ASC_002_013 = "ASU-ASC-002-013";
        /// <summary>ポート番号変換エラー（現在の送金先情報を設定）</summary>
        public const string ASU_ASC_003_001 = "ASU-ASC-003-001";
        /// <summary>ユーザー情報保存の変換エラー</summary>
        public const string ASU_ASC_003_002 = "ASU-ASC-003-002";
        /// <summary>ログ出力形式の変換エラー</summary>
        public const string ASU_ASC_003_003 = "ASU-ASC-003-003";
        /// <summary>ユーザー情報取得エラー（ユーザ情報を取得）</summary>
        public const string ASU_ASC_003_004 = "ASU-ASC-003-004";
        /// <summary>取得エラー</summary>
        public const string ASU_ASC_003_005 = "ASU-ASC-003-005";
        /// <summary>アプリケーション設定ファイル取得エラー</summary>
        public const string ASU_ASC_004_001 = "ASU-ASC-004-001";
        /// <summary>ユーザ設定情報取得エラー</summary>
        public const string ASU_ASC_004_002 = "ASU-ASC-004-002";
        /// <summary>アプリケーション言語ファイル取得エラー</summary>
        public const string ASU_ASC_005_001 = "ASU-ASC-005-001";
        /// <summary>アプリケーション言語ファイル更新エラー</summary>
        public const string ASU_ASC_006_001 = "ASU-ASC-006-001";
        /// <summary>エラー発生箇所</summary>
        public const string ASU_ASC_999_001 = "ASU-ASC-999-001";
        /// <summary>エラー種別</summary>
        public const string ASU_ASC_999_002 = "ASU-ASC-999-002";
        /// <summary>メッセージ</summary>
        public const string ASU_ASC_999_003 = "ASU-ASC-999-003";
        /// <summary>詳細情報</summary>
        public const string ASU_ASC_999_004 = "ASU-ASC-999-004";
        /// <summary>ユーザー名、パスワードをご確認頂き、再度設定して頂ければ幸いです。</summary>
        public const string ASU_LOG_000_001 = "ASU-LOG-000-001";
        /// <summary>ログの出力形式」を確認して下さい。</summary>
        public const string ASU_LOG_001_001 = "ASU-LOG-001-001";
        /// <summary>「OK」もしくは「キャンセル」ボタンクリックかで判断</summary>
        public const string ASU_LOG_001_002 = "ASU-LOG-001-002";
        /// <summary>ASU-LOG-001-001_OK:（ボタンが押された場合）</summary>
        public const string ASU_LOG_001_003 = "ASU-LOG-001-003";
        /// <summary>ASU-LOG-001-002_OK　　:（ボタンが押された場合）</summary>
        public const string ASU_LOG_001_004 = "ASU-LOG-001-004";
        /// <summary>このとき、プロキシ認証エラーでは、「OK」はプロキシ情報を</summary>
        public const string ASU_LOG_001_005 = "ASU-LOG-001-005";
        /// <summary>前回のユーザー情報をご利用されるには、「いいえ」を選択してください。</summary>
        public const string ASU_LOG_001_006 = "ASU-LOG-001-006";
        /// <summary>ASU-LOG-001-003 :（ボタンが押された場合）</summary>
        public const string ASU_LOG_001_007 = "ASU-LOG-001-007";
        /// <summary>この言語ファイルはアプリケーションで使用できません。</summary>
        public const string ASU_LOG_002_001 = "ASU-LOG-002-001";
        /// <summary>アプリケーションを終了します。</summary>
        public const string ASU_LOG_002_002 = "ASU-LOG-002-002";
        /// <summary>通信がタイムアウトになりました。</summary>
        public const string ASU_LOG_002_003 = "ASU-LOG-002-003";
        /// <summary>しばらく時間をおいて再度試してください。</summary>
        public const string ASU_LOG_002_004 = "ASU-LOG-002-004";
        /// <summary>ネットワークを確認できませんでした。</summary>
        public const string ASU_LOG_002_005 = "ASU-LOG-002-005";
        /// <summary>アプリケーションを終了しますか？</summary>
        public const string ASU_LOG_002_006 = "ASU-LOG-002-006";
        /// <summary>アプリケーションを終了します。</summary>
        public const string ASU_LOG_002_007 = "ASU-LOG-002-007";
        /// <summary>ユーザーアカウントの情報は、保存されません。</summary>
        public const string ASU_LOG_002_008 = "ASU-LOG-002-008";
        /// <summary>ユーザーアカウントの情報を保存して、アプリケーションを終了しますか？</summary>
        public const string ASU_LOG_002_009 = "ASU-LOG-002-009";
        /// <summary>送金設定情報取得エラー  </summary>
        public const string ASU_LOG_003_001 = "ASU-LOG-003-001";
        /// <summary>アプリケーション初期化エラー</summary>
        public const string ASU_LOG_999_002 = "ASU-LOG-999-002";
        /// <summary>メソッド初期化エラー</summary>
        public const string ASU_LOG_999_003 = "ASU-LOG-999-003";
        /// <summary>メソッド終了エラー</summary>
        public const string ASU_LOG_999_004 = "ASU-LOG-999-004";
        /// <summary>その他エラー</summary>
        public const string ASU_LOG_999_005 = "ASU-LOG-999-005";
    }

    /// <summary>アプリケーション設定キー定義クラス</summary>
    public class APP_KEYS

    {
        //--------- StandAloneApp_Settings.xml
        /// <summary>アプリケーション名</summary>
        public const string APPLICATION_NAME = "ApplicationName";
        /// <summary>全アルバムの画像証リスト取得要求時に存在するアルバムの種類</summary>
        public const string ALBUM_TYPE_LONG = "AlbumTypeLong";
        /// <summary>Picasaアルバム</summary>
        public const string ALBUM_TYPE_PICASA = "AlbumTypePicasa";
        /// <summary>今日のプリントアルバム</summary>
        public const string ALBUM_TYPE_TEMP = "AlbumTypeTemp";
        /// <summary>アプリケーションサーバURL</summary>
        public const string CONNECTION_APP_SERVER_URL = "appServerUrl";
        /// <summary>クライアントID</summary>
        public const string CONNECTION_CLIENT_ID = "clientID";
        /// <summary>クライアント名</summary>
        public const string CONNECTION_CLIENT_NAME = "clientName";
        /// <summary>クライアントバージョン</summary>
        public const string CONNECTION_CLIENT_VERSION = "clientVersion";
        /// <summary>接続先</summary>
        public const string CONNECTION_END_POIND_ADDRESS = "EndpoindAddress";
        /// <summary>証明書チェックを無視するか否か</summary>
        public const string CONNECTION_FLAG_IGNORE_CERTIFICATION = "FlagIgnoreCertification";
        /// <summary>ローカルID</summary>
        public const string CONNECTION_LOCAL_ID = "localId";
        /// <summary>リトライ回数</summary>
        public const string CONNECTION_RETRY_COUNT = "retryCount";
        /// <summary>リトライ間隔</summary>
        public const string CONNECTION_RETRY_INTERVAL = "retryinterval";
        /// <summary>ストレージタイプ（オフライン/オンライン判定用）</summary>
        public const string CONNECTION_STORAGE_TYPE = "StorageType";
        /// <summary>タイムアウト時間</summary>
        public const string CONNECTION_TIMEOUT_TIME = "timeoutTime";
        /// <summary>WipeVersion</summary>
        public const string CONNECTION_WIPE_VERSION = "wipeVersion";
        /// <summary>オフラインモード時に読み込むことが可能な画像ファイル格納パス</summary>
        public const string DEBUG_OFF_LINE_PHOTO_STRAGE_PATH = "DebugOffLinePhotoStragePath";
        /// <summary>アップロードアラートを発令するファイル数</summary>
        public const string ENABLE_UPLOAD_FILE_COUNT = "EnableUploadFileCount";
        /// <summary>アップロードアラートを発令未処理するファイル数</summary>
        public const string ENABLE_UPLOAD_FILE_COUNT_UNTREATED = "EnableUploadFileCountUntreated";
        /// <summary>アップロードアラートを発令するフォルダ数</summary>
        public const string ENABLE_UPLOAD_FOLDER_COUNT = "EnableUploadFolderCount";
        /// <summary>リンク画像格納</summary>
        public const string LINK_IMAGE_PATH = "LinkImagePath";
        /// <summary>バルーンに表示するTipsの格納場所</summary>
        public const string LINK_INFO_PATH = "LinkInfoPath";
        /// <summary>アップローダー起動時リンク情報格納</summary>
        public const string LINK_ON_UPLOADER_PATH = "LinkOnUpLoaderPath";
        /// <summary>サインインウインドウに表示するロゴ画像のパス　(設定したロゴ→企業ID→デフォルトのロゴ)</summary>
        public const string LOGIN_LOGO = "LoginLogo";
        /// <summary>画面に表示するロゴ画像</summary>
        public const string LOGO_PATH = "LogoPath";
        /// <summary>アルバム名＝＜”#Date#”＞＋”StyleMaeMojiOftemp”の文字列</summary>
        public const string MAE_MOJI_OF_ALBUM_TYPE_TEMP = "MaeMojiOfAlbumTypeTemp";
        /// <summary>メッセージファイルパス(Message.xmlのパス)</summary>
        public const string MESSAGE_FILE_PATH = "MessageFilePath";
        /// <summary>オンライン動作モードマスク</summary>
        public const string ONLINE_MODE = "OnlineMode";
        /// <summary>オペレータID</summary>
        public const string OPERATOR_ID = "OperatorId";
        /// <summary>フォルダ参照時の1画面に表示するアルバム数</summary>
        public const string PAGE_COUNT_IN_ONEPAGE = "PageCountInOnePage";
        /// <summary>画像アップロード促進アイコンのパス</summary>
        public const string PROMPT_UPLOAD_IMAGE_PATH = "PromptUploadImagePath";
        /// <summary>Retailer番号</summary>
        public const string RETAILER_NO = "RetailerNo";
        /// <summary>バルーン表示負荷軽減のためのフラグ </summary>
        public const string SHOWED_BALLOON = "ShowedBalloon";
        /// <summary>スライドショー用の予備画像が入っているフォルダのパス</summary>
        public const string SLIDE_SHOW_ITEMS_FILE = "SlideShowItemsFile";
        /// <summary>スライドショーの再生間隔(秒)</summary>
        public const string TIMER_SPAN = "TimerSpan";
        /// <summary>アップロードアラートを発令しないファイルの拡張子のリスト</summary>
        public const string UN_UPLOAD_FILE_EXTS = "UnUploadFileExts";
        /// <summary>アップロードアラートを発令しないフォルダのリスト</summary>
        public const string UN_UPLOAD_FOLDER = "UnUploadFolder";
        /// <summary>Uphelperがアップロードをサポートしている拡張子のリスト</summary>
        public const string UPLOAD_SUPPORT_EXTS = "UploadSupportExts";

        //--------- User.config
        /// <summary>ユーザ情報パス</summary>
        public const string APPUSERCONFIG_PATH = "AppUserConfig_Path";
        /// <summary>ユーザ設定ファイルパス</summary>
        public const string USER_SETTINGS_FILE = "UserSettingsFile";
        /// <summary>前回ユーザ情報</summary>
        public const string USER_SETTINGS_FILE_MOTO = "MotoUserSettingsFile";
        /// <summary>アップ日時を取得するアプリの起動IDで設定されているバルーンアップ通知元のアプリを対象に、通知時間間隔ごとに通知された回数</summary>
        public const string VER_UP_APP_ORDER_LINK_INFO_SOFTWAREID = "VerUp_AppOrderLinkInfo_SoftwareId";
        /// <summary>アップ日時を取得するアプリの起動IDで設定されているバルーンアップ通知元のアプリが時間間隔ごとに通知された最終時間状態を保持</summary>
        public const string VER_UP_ASU_VUP_SOFTWAREID = "VerUp_ASU_Vup_SoftwareId";
        /// <summary>アップ情報XMLファイルがあるフォルダ名</summary>
        public const string VERUP_CAMPAIGN_DIRECTORY = "VerUp_Campaign_Directory";
        /// <summary>アプリ起動IDで設定されているバルーンアップキャンペーン対象を新規格納した時の情報を保持</summary>
        public const string VER_UP_CAMPAIG_APP_CAMPAIGN_INFO = "VerUp_Campaig_AppCampaignInfo";
        /// <summary>アップ情報XMLファイルがあるフォルダ名</summary>
        public const string VER_UP_CAMPAIGN_UP_LOADER_LINK_IMAGE = "VerUp_Campaign_UploaderLinkImage";
        /// <summary>アップ情報の対象ソフトIDを格納するフラグ</summary>
        public const string VER_UP_CAMPAIGN_INFO_SOFTWAREID = "VerUp_CampaignInfo_SoftwareId";
        /// <summary>クライアントID</summary>
        public const string VER_UP_CLIENT_ID = "VerUp_ClientId";
        /// <summary>ダウンロードパス</summary>
        public const string VER_UP_DOWN_LOAD_PATH = "VerUp_DownloadPath";
        /// <summary>マネージャファイルに記載されている３桁バージョン箇所のフォーマットに指定されている10000で作成したバッファ</summary>
        public const string VER_UP_FILE_VERSION_STRING_BUFFER = "VerUp_FileVersionStringBuffer";
        /// <summary>appOrderLinkInfoのファイル名</summary>
        public const string VER_UP_FILENAME_APP_ORDER_LINK_INFO = "VerUp_Filename_AppOrderLinkInfo";
        /// <summary>ASU_Vup用のファイル名</summary>
        public const string VER_UP_FILENAME_ASU_VUP = "VerUp_FileName_ASU_Vup";
        /// <summary>アップ情報XMLファイル名</summary>
        public const string VER_UP_FILENAME_CAMPAIGNINFO = "VerUp_FileName_CampaignInfo";
        /// <summary>UPHelperからのログ情報</summary>
        public const string VER_UP_LOG_OUTPUT_DIRECTORY = "VerUp_LogOutputDirectory";
        /// <summary>クライアント共通アップファイルがあるディレクトリパスのファイル名</summary>
        public const string VER_UP_MANAGEMENT_FILE = "VerUp_ManagementFile";
        /// <summary>クライアント共通アップファイルパス保存用</summary>
        public const string VER_UP_ORG_MANAGEMENT_FILE = "VerUp_orgManagementFile";
        /// <summary>タイムアウト時間</summary>
        public const string VER_UP_TIME_OUT_NUM = "VerUp_TimeoutNum";
        /// <summary>アップバージョン情報リストのモデル</summary>
        public const string VER_UP_VUP_LOGGER = "VerUp_VupLogger";
        /// <summary>言語情報ファイルへのパス</summary>
        public const string WORDS_FILE = "WordsFile";
        /// <summary>ガジェットアプリケーション名</summary>
        public const string GADGET_APP_NAME = "GadgetAppName";
        /// <summary>
        /// Key string for an icon path setting, placed under the User.config divider next to
        /// GADGET_APP_NAME rather than with the StandAloneApp_Settings.xml keys. The string value,
        /// not the constant's name, is what code using it passes as the key. Renaming the constant
        /// changes nothing at run time, but editing the quoted text changes which entry is
        /// addressed.
        /// </summary>
        public const string APP_ICON_PATH = "AppIconPath";
        /// <summary>
        /// First of two upload icon path keys. It differs from the next key only in its trailing
        /// digit, so a typo in the suffix would make both constants address the same entry.
        /// </summary>
        public const string UPLOAD_ICON_PATH_1 = "UploadIconPath_1";
        /// <summary>
        /// Second upload icon path key. It is a separate setting from UPLOAD_ICON_PATH_1, so each
        /// path has to be present on its own in the settings it is read from.
        /// </summary>
        public const string UPLOAD_ICON_PATH_2 = "UploadIconPath_2";
        /// <summary>
        /// Key for the upload icon change interval. Like the other APP_KEYS members it is only a
        /// name: the value's type and unit are decided by whatever reads the setting, not by this
        /// constant.
        /// </summary>
        public const string UPLOAD_ICON_CHANGE_INTERVAL = "UploadIconChangeInterval";
    }

    /// <summary>アプリケーション保存・更新対象XMLタグ名定義クラス</summary>
    public class USRFILE_KEYS

    {    // UserSettings.xml  アカウント情報Password
        /// <summary>
        /// Element name for the account password in UserSettings.xml.
        /// UpDate_GlobalValues_UserSettings.Account writes one of two things here: the Base64 text
        /// from SecretCode.EncryptString when the account is saved, or an empty string when it is
        /// not. Code that reads this element has to handle both forms. XmlDocument matches element
        /// names case-sensitively, so "Password" must match the file's element exactly.
        /// </summary>
        public const string ACCOUNT_PASSWORD = "Password";
        /// <summary>保存フラグ</summary>
        public const string ACCOUNT_SAVE_PASSWORD = "SavePassword";
        /// <summary>ユーザーＩＤ</summary>
        public const string ACCOUNT_USER_ID = "UserID";
        /// <summary>バルーンメニュー項目表示フラグ</summary>
        public const string BALLOON_VISIBLE = "BalloonVisible";
        /// <summary>一時保存スタイル</summary>
        public const string DESIGN_STYLE_THEME = "StyleTheme";
        /// <summary>ボタン幅</summary>
        public const string LINK_ITEMS_BUTTON_WIDTH = "ButtonWidth";
        /// <summary>アップローダリンク URL</summary>
        public const string LINK_ITEMS_CAMPAIGN_URL = "CampaignUrl";
        /// <summary>ID 配列のItemインデックスを取得するためのID</summary>
        public const string LINK_ITEMS_ID = "id";
        /// <summary>注文リンクURL2</summary>
        public const string LINK_ITEMS_ORDERLINK_2 = "OrderLink_2";
        /// <summary>注文リンクURL1</summary>
        public const string LINK_ITEMS_ORDERLINK_1 = "OrderLink_1";
        /// <summary>ストレージサービスから画像をダウンロードするページへのリンク</summary>
        public const string LINK_ITEMS_STORAGE_LINK = "StorageLink";
        /// <summary>バルーンメニューの文字列</summary>
        public const string LINK_ITEMS_BUTTONLETTERS = "ButtonLetters";
        /// <summary>リンクURL</summary>
        public const string LINK_ITEMS_URL = "Url";
        /// <summary>アップ情報XMLから設定しているアプリケーション起動用のリンク情報 </summary>
        public const string LINK_ON_UPLOADER = "Campaign";
        /// <summary>スライドで表示するアルバム範囲</summary>
        public const string LIST_SLIDE_SHOW_ALBUM_RANGE = "SlideShowAlubmRange";
        /// <summary>スライドインデックス</summary>
        public const string LIST_SLIDE_SHOW_LIST_ITEM_INDEX = "ItemIndex";
        /// <summary>スライドアイテム</summary>
        public const string LIST_SLIDE_SHOW_LIST_ITEM_NAME = "ItemName";
        /// <summary>スライドConbobox選択項目</summary>
        public const string LIST_SLIDE_SHOW_LIST_ITEM_VALUE = "ItemValue";
        /// <summary>スライドショー間隔</summary>
        public const string LIST_SLIDE_SHOW_TIME_SPAN = "SlideShowTimeSpan";
        /// <summary>メッセージコード</summary>
        public const string MESSAGE_CODE = "Code";
        /// <summary>メッセージTagName</summary>
        public const string MESSAGE_TAG_NAME = "Message";
        /// <summary>メッセージ本文</summary>
        public const string MESSAGE_VALUE = "Value";
        /// <summary>プロキシホスト名</summary>
        public const string NET_HOST = "NetHost";
        /// <summary>プロキシユーザー名</summary>
        public const string NET_ID = "NetID";
        /// <summary>プロキシポート</summary>
        public const string NET_PORT = "NetPort";
        /// <summary>プロキシパスワード</summary>
        public const string NET_PW = "NetPW";
        /// <summary>一時保存プロキシ使用フラグ</summary>
        public const string NET_USE_FLG = "UseFlg";
        /// <summary>画面上で選択しているアルバムID</summary>
        public const string PREVIOUS_ALBUM_ID = "PreviousAlbumID";
        /// <summary>秘密鍵文字列（パスワード暗号化キー）</summary>
        public const string SECRET_CODE_PASSWORD = "SECRET_PLACEHOLDER";
        /// <summary>前回選択アルバム範囲</summary>
        public const string SLIDE_SHOW_ALBUM_RANGE_INDEX = "SlideShowAlbumRangeIndex";
        /// <summary>前回選択スライド間隔</summary>
        public const string SLIDE_SHOW_TIME_SPAN_INDEX = "SlideShowSpanIndex";
        // ユーザー設定値　ユーザー情報
        public const string USER_SETTINGS = "UserSettings";
        /// <summary>前回実行日時aopOrderLinkInfo（送金設定）</summary>
        public const string VER_APPORDER_LINK_INFO = "AppOrderLinkInfo";
        /// <summary>前回実行日時バルーンのアップ通知</summary>
        public const string VER_ASU_VUP = "ASU_Vup";
        /// <summary>前回実行日時campaignInfo(バルーン最新情報）</summary>
        public const string VER_CAMPAIGN_INFO = "CampaignInfo";
        /// <summary>ユーザーアカウント登録促進用メッセージ</summary>
        public const string WORDS_ACCOUNT_GUIDANCE = "AccountGuidance";
        /// <summary>ユーザーアカウント新規追加するためのURL</summary>
        public const string WORDS_REGISTER_URL = "RegisterURL";
        /// <summary>ユーザーアカウント</summary>
        public const string WORDS_ACCOUNTID = "AccountID";
        /// <summary>
        /// Element name for the viewer gadget's last left position. GetElementsByTagName matches it
        /// case-sensitively. If the file has no such element, writing it through UpDateXmlNode
        /// appends a new one at the end of the root element.
        /// </summary>
        public const string PREVIOUS_VIEWER_GADGET_LEFT_LOCATION = "PreviousViewerGadgetLeftLocation";
        /// <summary>
        /// Companion of the left-position key above. Left and top are separate elements, so each
        /// coordinate is written and read on its own.
        /// </summary>
        public const string PREVIOUS_VIEWER_GADGET_TOP_LOCATION = "PreviousViewerGadgetTopLocation";
    }

    /// <summary>
    /// 定数クラス
    /// </summary>
    public class CONST
    {
        /// <summary>
        /// 全アルバム経由
        /// </summary>
        public const int ALL_ALBUMS = 0;

        /// <summary>
        /// 選択アルバム参照
        /// </summary>
        public const int SELECTED_ALBUMS = 1;
    }

    /// <summary>バルーンメニュー表示フラグ値定義クラス</summary>
    public class BALLOON_VISIBLE_FLG

    {
        /// <summary>非表示</summary>
        public const int HIDDEN = 0;
        /// <summary>表示</summary>
        public const int VISIBLE = 1;
    }

    /// <summary>ローカル画像Updload状態管理フラグ値定義クラス</summary>
    public class IMAGE_UPLOAD_STATUS

    {
        /// <summary>休眠状態</summary>
        public const int INACTIVE = 0;
        /// <summary>実行状態（ファイルLock解除状態）</summary>
        public const int ACTIVE_FILE_UN_LOCK = 1;
        /// <summary>実行状態（ファイルLock状態）</summary>
        public const int ACTIVE_FILE_LOCK = 2;
    }

    /// <summary>アプリケーション動作モード値定義クラス</summary>
    public class EXECUTE_MODE

    {
        /// <summary>オフラインモード</summary>
        public const int OFF_LINE = 0;
        /// <summary>オンラインモード</summary>
        public const int ON_LINE = 1;
    }

    /// <summary>画像アップロード可能チェック状態管理フラグ値定義クラス</summary>
    public class PRE_IMAGE_CHECK_STATUS

    {
        /// <summary>休眠状態</summary>
        public const int INACTIVE = 0;
        /// <summary>実行状態</summary>
        public const int ACTIVE = 1;

    }

    /// <summary>通信実施プロセスコード値定義クラス</summary>
    public class PROCESS_CODE

    {
        /// <summary>アプリ起動時</summary>
        public const int APP_START = 0;
        /// <summary>ユーザー変更後</summary>
        public const int USER_CHANGE = 1;
        /// <summary>ドラッグ・ドロップオンライン後</summary>
        public const int DRAG_DROP = 2;
    }

    /// <summary>プロキシ使用フラグ値定義クラス</summary>
    public class PROXY_USE_FLG

    {
        /// <summary>プロキシ未使用</summary>
        public const int NOT_USE = 0;
        /// <summary>プロキシ使用</summary>
        public const int USE = 1;
    }

    /// <summary>アプリケーションスライドショー動作状況フラグ値定義クラス</summary>
    public class SLIDE_SHOW_STATUS

    {
        /// <summary>停止</summary>
        public const int STOP = 0;
        /// <summary>実行中</summary>
        public const int BE_IN_EXECUTION = 1;
        /// <summary>実行不可</summary>
        public const int INEXECUTABLE = 2;
    }

    /// <summary>ユーザアカウント情報保存値定義クラス</summary>
    public class USER_ACCOUNT_SAVE

    {
        /// <summary>未保存</summary>
        public const int NOT_SAVE = 0;
        /// <summary>保存</summary>
        public const int SAVE = 1;
    }

    /// <summary>UpHelper処理結果コード</summary>
    public class UP_HELPER_RESULT_CODES

    {
        /// <summary>Wipeからの処理結果：エラーなし</summary>
        public const int NO_ERROR = 0;
        /// <summary>致命的なエラー</summary>
        public const int FATAL_ERROR = -100;
        /// <summary>UpHelper内での致命的なエラー</summary>
        public const int UPHELPER_FATAL_ERROR = -2000;
        /// <summary>設定値が不正な場合</summary>
        public const int INVALID_SETTING_VALUE = -2001;
        /// <summary>アップロードできないファイルが指定された場合</summary>
        public const int INVALID_IMAGE = -2002;
        /// <summary>認証エラー</summary>
        public const int AUTHORIZATION_ERROR = -2003;
        /// <summary>画像アップロードエラー</summary>
        public const int IMAGE_UPLOAD_ERROR = -2004;
        /// <summary>サーバ側でのエラー</summary>
        public const int SERVER_ERROR = -2005;
        /// <summary>指定したファイルの実態が無い場合</summary>
        public const int FILE_NOT_FOUND_ERROR = -2006;
        /// <summary>タイムアウトエラー</summary>
        public const int TIMEOUT = -5000;
        /// <summary>接続エラー</summary>
        public const int CONNECTION_ERROR = -5001;
        /// <summary>HTTP関連のエラー</summary>
        public const int HTTP_ERROR = -6000;
    }
    /// <summary>アプリケーション判定用バージョン順履歴記録用の定数定義クラス</summary>
    public class VER_UP_RESULT_CODES

    {    /// <summary>アクセスで最新バージョン取得完了</summary>
        /// <summary>
        /// In this class, zero means the newest module was obtained, while NO_ERROR is -3000. A
        /// test against 0 and a test against NO_ERROR therefore select different results.
        /// FATAL_ERROR, TIMEOUT and HTTP_ERROR repeat the -100, -5000 and -6000 used by the same
        /// names in UP_HELPER_RESULT_CODES and WIPE_RESULT_CODES, so those three can be compared
        /// across classes. The codes specific to this class lie in the -3000 block, beside Wipe's
        /// -1000 block and UpHelper's -2000 block.
        /// </summary>
        public const int NO_ERROR_NEWEST_MODULE_EXIST = 0;
        /// <summary>致命的なエラー</summary>
        public const int FATAL_ERROR = -100;
        /// <summary>
        /// NO_ERROR is negative here, unlike the NO_ERROR of value 0 in the other result classes. A
        /// check such as result &lt; 0 would group it with the errors, so success has to be tested
        /// by equality with this constant or with NO_ERROR_NEWEST_MODULE_EXIST.
        /// </summary>
        public const int NO_ERROR = -3000;
        /// <summary>
        /// -3001 is the next value in this class's own block. This class defines no -5001
        /// CONNECTION_ERROR, so an integer of -5001 matches none of its constants even though the
        /// other result classes use that value.
        /// </summary>
        public const int VUP_SERVER_CONNECTION_ERROR = -3001;
        /// <summary>
        /// -3002 closes the consecutive run -3000, -3001, -3002. Together with the -1000 and -2000
        /// blocks, this keeps every class-specific code distinct, so only the shared -100, -5000
        /// and -6000 are ambiguous as raw integers.
        /// </summary>
        public const int CANNOTCREATFILE = -3002;
        /// <summary>タイムアウトエラー</summary>
        public const int TIMEOUT = -5000;
        /// <summary>HTTP関連のエラー</summary>
        public const int HTTP_ERROR = -6000;
    }

    /// <summary>WipeConnection処理識別番号定義クラス</summary>
    public class WIPE_CONNECTION_HELPER_NO

    {
        /// <summary>WipeConnectionクラスを開始させる場合</summary>
        public const int START_WIPE_CONNECTION = 1;
        /// <summary>WipeConnectionクラス停止させる場合</summary>
        public const int END_WIPE_CONNECTION = 2;
        /// <summary>ログインする場合</summary>
        public const int LOG_IN = 3;
        /// <summary>アルバム一覧の取得、およびユーザー容量取得を行う場合</summary>
        public const int GET_ALBUM_LIST_AND_USER_CAPACITY = 4;
        /// <summary>指定したアルバムのアルバム情報、および画像一覧を取得する場合</summary>
        public const int GET_ALBUM_IMAGE_LIST = 5;
        /// <summary>指定したアルバム名で新規アルバム作成</summary>
        public const int CREATE_ALBUM = 6;
    }

    /// <summary>処理結果コード定義クラス</summary>
    public class WIPE_RESULT_CODES

    {
        /// <summary>処理完了</summary>
        public const int NO_ERROR = 0;
        /// <summary>致命的なエラー</summary>
        public const int FATAL_ERROR = -100;
        /// <summary>Wipe内での致命的なエラー</summary>
        public const int WIPE_FATAL_ERROR = -1000;
        /// <summary>設定値が不正な場合</summary>
        public const int INVALID_SETTING_VALUE = -1001;
        /// <summary>ログイン済みの場合</summary>
        public const int ALREADY_LOGIN = -1002;
        /// <summary>ログインエラー(ID,パスワードが違うなど)</summary>
        public const int LOGIN_ERROR = -1003;
        /// <summary>Wipe自動アカウント作成に失敗</summary>
        public const int USER_CREATE_ERROR = -1004;
        /// <summary>入力したクレジットに誤りがあった場合</summary>
        public const int CREDIT_ERROR = -1005;
        /// <summary>適用できないクーポンを使用した場合</summary>
        public const int COUPON_ERROR = -1006;
        /// <summary>プリント情報が間違っている、商品が選択されていないなどの注文情報の不備</summary>
        public const int ORDER_ERROR = -1007;
        /// <summary>注文時に販売停止アイテムの場合</summary>
        public const int INVALID_ITEM_ID = -1008;
        /// <summary>アルバムアップロード時にエラー</summary>
        public const int ALBUM_UPLOAD_ERROR = -1009;
        /// <summary>タイムアウトエラー</summary>
        public const int TIMEOUT = -5000;
        /// <summary>接続エラー</summary>
        public const int CONNECTION_ERROR = -5001;
        /// <summary>HTTP関連のエラー</summary>
        public const int HTTP_ERROR = -6000;
    }
}
