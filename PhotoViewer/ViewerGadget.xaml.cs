/*
 * Shows a transparent desktop gadget that cross-fades downloaded album thumbnails, accepts dropped
 * images and folders for upload, and keeps a tray icon for restoring and exiting.
 * BackgroundWorkers chained through their UI-thread completion handlers do the network work: the
 * album list fills the combo box and picks slideshow album IDs, then an image-list download fills
 * photoFilePathList and starts the slideshow. Drops go through a validation worker into the
 * pending-upload list in CurrentVariable, which the upload worker drains from its head. Two
 * stacked frames alternate, driven by two storyboards whose Completed events call
 * SlideShowAnimation and WaitAnimation in turn.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Xml;
using System.Reflection;
using System.Threading;
using System.IO;
using System.Collections;
using System.Windows.Threading;
using System.Net;
using System.Net.NetworkInformation;
using System.Linq;
using System.ComponentModel;

using Microsoft.Win32;
using log4net;
using System.Windows.Forms;
using ImageViewerClient.AlbumViewer;
using ResCode = ImageViewerClient.ViewerCommon.ApplicationStrings;
using MessageBox = ImageViewerClient.GadgetModel.Utility.Messages;
using ApplicationResource = ImageViewerClient.GadgetModel.Utility.SettingFilesValue;
using CurrentVariable = ImageViewerClient.GadgetModel.Common.CurrentVariable;
using Messages = ImageViewerClient.GadgetModel.Utility.Messages;
using imgResource = ImageViewerClient.GadgetModel.Utility.ImageResource;
using Application = System.Windows.Application;
using Timer = System.Windows.Forms.Timer;
using Panel = System.Windows.Controls.Panel;
using DragEventArgs = System.Windows.DragEventArgs;
using DataFormats = System.Windows.DataFormats;
using MouseEventArgs = System.Windows.Forms.MouseEventArgs;
using MouseEventHandler = System.Windows.Forms.MouseEventHandler;
using MessageBoxOptions = System.Windows.MessageBoxOptions;
using ImageViewerClient.ViewerCommon.Controller;
using ImageViewerClient.GadgetModel.Common;
using ImageViewerClient.GadgetModel.Utility;
using ImageViewerClient.GadgetModel.ConnectionHelper;
using ImageViewerClient.GadgetModel.ConnectionHelper.Container;
using ImageViewerClient.GadgetModel.Const;
using ImageViewerClient.ViewerCommon;

namespace ImageViewerClient.PhotoViewer
{
    /// <summary>
    /// ViewerGadget.xaml の相互作用ロジック
    /// </summary>
    public partial class ViewerGadget : Window
    {
        /// <summary>
        /// ログオブジェクト。
        /// </summary>
        static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Gets or sets DialogResult
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(System.Windows.DialogResultConverter))]
        public new bool? DialogResult { get; set; }

        /// <summary>
        /// ApplyConfigSettingsEventデリゲート宣言。
        /// </summary>
        public delegate void ApplyConfigSettingsEventHandler(object sender, RoutedEventArgs e);

        /// <summary>
        /// OkConfigSettingsEventデリゲート宣言。
        /// </summary>
        public delegate void OkConfigSettingsEventHandler(object sender, RoutedEventArgs e);

        /// <summary>
        /// ApplyConfigSettingsEventイベントインスタンス。
        /// </summary>
        public event ApplyConfigSettingsEventHandler ApplyConfigSettingsEvent;

        /// <summary>
        /// OkConfigSettingsEventイベントインスタンス。
        /// </summary>
        public event OkConfigSettingsEventHandler OkConfigSettingsEvent;
        
        /// <summary>
        /// ダブルクリック用フラグ。
        /// </summary>
        private bool booRightDoubleClicked = false;

        /// <summary>
        /// アップロード中アイコン変更フラグ。
        /// </summary>
        private bool iconChangeTimerDo = false;

        /// <summary>
        /// アップロード中のアイコン変更用タイマー。
        /// </summary>
        private Timer iconChangeTimer = new Timer();

        /// <summary>
        /// タスクトレイガジェットアイコン。
        /// </summary>
        private NotifyIcon notifyIcon;

        /// <summary>
        /// Fade-In DoubleAnimation。
        /// </summary>
        private DoubleAnimation fadeInAnimation;

        /// <summary>
        /// Fade-Out DoubleAnimation。
        /// </summary>
        private DoubleAnimation fadeOutAnimation;

        /// <summary>
        /// Fade-In Storyboard。
        /// </summary>
        private Storyboard fadeInStoryboard;

        /// <summary>
        /// スライドショーの表示時間DoubleAnimation。
        /// </summary>
        private DoubleAnimation waitAnimation;

        /// <summary>
        /// スライドショーの表示時間Storyboard。
        /// </summary>
        private Storyboard waitStoryboard;

        /// <summary>
        /// スライドショー画像パスリスト。
        /// </summary>
        private ArrayList photoFilePathList;

        /// <summary>
        /// スライドショーの表示時間タイマー。
        /// </summary>
        private DispatcherTimer timeSpanChecker;

        /// <summary>
        /// アルバムリスト取得用バックグラウンドワーカー。
        /// </summary>
        private BackgroundWorker _albumDwnloadBackgroundWorker;

        /// <summary>
        /// 画像アップロード用バックグラウンドワーカー。
        /// </summary>
        private BackgroundWorker _imgUploadBackgroundWorker;

        /// <summary>
        /// 画像リスト取得用バックグラウンドワーカー。
        /// </summary>
        private BackgroundWorker _imgDwnloadBackgroundWorker;

        /// <summary>
        /// ドロップファイル検証用バックグラウンドワーカー。
        /// </summary>
        private BackgroundWorker _imgValidationBackgroundWorker;

        /// <summary>
        /// メッセージ表示用バックグラウンドワーカー。
        /// </summary>
        private BackgroundWorker _showMessageBackgroundWorker;

        /// <summary>
        /// アルバム情報コンテナ。
        /// </summary>
        private AlbumListContainer[] _albumListContainaer;

        /// <summary>
        /// 画像リストデータを保存するリスト
        /// </summary>
        private List<AlbumImageListContainer> _albumImgList;

        /// <summary>
        /// スライドショー画像リンクURI。
        /// </summary>
        private string linkUri;

        /// <summary>
        /// ウインドウの位置（X座標）。
        /// </summary>
        private double windowLeftLocation;

        /// <summary>
        /// ウインドウの位置（Y座標）。
        /// </summary>
        private double windowTopLocation;

        /// <summary>
        /// リンク画像幅。
        /// </summary>
        private int LINK_IMAGE_WIDTH = 102;

        /// <summary>
        /// リンク画像高さ。
        /// </summary>
        private int LINK_IMAGE_HEIGHT = 28;

        /// <summary>
        /// 促進画像幅。
        /// </summary>
        private int UP_LOAD_WIDTH = 120;

        /// <summary>
        /// 促進画像高さ。
        /// </summary>
        private int UP_LOAD_HEIGHT = 120;

        /// <summary>
        /// 表示時間。
        /// </summary>
        private int displayTime = 2000;

        /// <summary>
        /// 変更時間。
        /// </summary>
        private int animationTime = 200;

        /// <summary>
        /// 写真の位置。
        /// </summary>
        private int photoIndex = 0;

        /// <summary>
        /// Gets or sets a value indicating whether the slideshow is currently updating the frame
        /// </summary>
        private bool isSlideshowUpadating;

        /// <summary>
        /// Gets or sets a value indicating whether the alternate slideshow is currently updating the frame
        /// </summary>
        private bool isAltSlideshowUpadating;

        /// <summary>
        /// Gets or sets a value indicating whether the slideshow frame had an error loading image.
        /// </summary>
        private bool isSlideshowError;

        /// <summary>
        /// Gets or sets a value indicating whether the alternate slideshow frame had an error loading image.
        /// </summary>
        private bool isAltSlideshowError;

        /// <summary>
        /// Gets or sets a value indicating whether the slideshow Stop.
        /// </summary>
        private bool isSlideShowStop;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ViewerGadget()
        {
            // InitializeComponent must run first, because the handlers attached below reference
            // XAML-named elements such as the buttons, cob_AlbumSelect and ima_PromptUploadPhoto,
            // which do not exist until the tree is built. The constructor only wires workers,
            // events and the prompt image. No worker is started until Loaded.
            InitializeComponent();

            //アルバムリスト取得用バックグラウンドワーカー
            this._albumDwnloadBackgroundWorker = new BackgroundWorker();
            // WorkerSupportsCancellation must be true on every worker that has CancelAsync called
            // on it. ViewerGadget_Closed, ExitGadget and the session and network handlers call
            // CancelAsync on four of them, and the call throws InvalidOperationException when
            // cancellation is not supported.
            this._albumDwnloadBackgroundWorker.WorkerSupportsCancellation = true;
            this._albumDwnloadBackgroundWorker.DoWork += new DoWorkEventHandler(_albumDwnloadBackgroundWorker_DoWork);
            // The completion handler runs on the UI thread and branches on the int result code
            // that DoWork left in e.Result. On success it rebuilds the combo box, chooses the
            // slideshow album IDs and starts the image-list worker. On a timeout it offers a
            // retry, and on a fatal code it shuts down.
            this._albumDwnloadBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_albumDwnloadBackgroundWorker_RunWorkerCompleted);
            //画像リスト取得用バックグラウンドワーカー
            this._imgDwnloadBackgroundWorker = new BackgroundWorker();
            this._imgDwnloadBackgroundWorker.WorkerSupportsCancellation = true;
            this._imgDwnloadBackgroundWorker.DoWork += new DoWorkEventHandler(_imgDwnloadBackgroundWorker_DoWork);
            // This worker fetches the thumbnail list for the first slideshow album ID. It is
            // normally started from the album-list completion handler, so it runs right after each
            // album list arrives. Its completion rebuilds photoFilePathList and may start the
            // slideshow.
            this._imgDwnloadBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_imgDwnloadBackgroundWorker_RunWorkerCompleted);
            //画像登録用バックグラウンドワーカー
            this._imgUploadBackgroundWorker = new BackgroundWorker();
            this._imgUploadBackgroundWorker.WorkerSupportsCancellation = true;
            this._imgUploadBackgroundWorker.DoWork += new DoWorkEventHandler(_imgUploadBackgroundWorker_DoWork);
            // The upload worker drains CurrentVariable's pending list one file at a time, starting
            // from index 0. Its completion handler resets the tray icon. Depending on the finish
            // code, the handler can restart this same worker after a retry dialog or a re-login.
            this._imgUploadBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_imgUploadBackgroundWorker_RunWorkerCompleted);
            //ファイルチェック用バックグラウンドワーカー
            this._imgValidationBackgroundWorker = new BackgroundWorker();
            this._imgValidationBackgroundWorker.WorkerSupportsCancellation = true;
            this._imgValidationBackgroundWorker.DoWork += new DoWorkEventHandler(_imgValidationBackgroundWorker_DoWork);
            // The validation worker takes a five-slot object array: the dropped paths, a pre-built
            // file list and three check flags. It answers with a two-slot array holding a status
            // code and a payload. Its completion handler may run it again with every flag cleared.
            this._imgValidationBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_imgValidationBackgroundWorker_RunWorkerCompleted);
            //メッセージ表示用バックグラウンドワーカー
            this._showMessageBackgroundWorker = new BackgroundWorker();
            this._showMessageBackgroundWorker.WorkerSupportsCancellation = true;
            // This worker has no DoWork handler, so RunWorkerAsync completes almost at once and
            // only this completion handler runs, on the UI thread. OnPreviewDrop uses it to show
            // the "check in progress" warning when a second drop arrives while validation is still
            // running.
            this._showMessageBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this._showMessageBackgroundWorker_RunWorkerCompleted);

            // Loaded, not the constructor, sets up the tray icon, resumes pending uploads, starts
            // the album download and builds the slideshow storyboards. Those steps need the
            // window's visual tree and a running dispatcher.
            this.Loaded += new System.Windows.RoutedEventHandler(this.ViewerGadget_Loaded);
            // AllowDrop, set below, is also required for drag events to reach this window. The
            // drop itself is handled in the OnPreviewDrop override rather than through a handler
            // attached here.
            this.PreviewDragOver += new System.Windows.DragEventHandler(this.ViewerGadget_PreviewDragOver);
            // A left-button press anywhere on the borderless window starts DragMove. The handler
            // then records the resulting position, and Window_Closing later saves that position.
            this.MouseLeftButtonDown += new MouseButtonEventHandler(this.ViewerGadget_MouseLeftButtonDown);
            // Opens the album viewer window, or re-shows its list view if it is already open,
            // through openAlbumListView. The window-body double-click handler below does the same.
            this.but_OpenAlbumList.Click += new RoutedEventHandler(this.but_OpenAlbumList_Click);
            this.but_Setting.Click += new RoutedEventHandler(this.but_Setting_Click);
            this.but_CloseUploadApp.Click += new RoutedEventHandler(this.but_CloseUploadApp_Click);

            // A double-click on the window body opens the album list view. Its handler marks the
            // event as handled so that no other handler acts on it.
            this.MouseDoubleClick += new MouseButtonEventHandler(this.ViewerGadget_MouseDoubleClick);
            // The album choice is acted on when the drop-down closes, not on a selection change.
            // As a result, the programmatic selections made by createAlbumComboList and
            // SetEnvironment do not trigger a reload.
            this.cob_AlbumSelect.DropDownClosed += new EventHandler(this.cob_AlbumSelect_DropDownClosed);
            this.cob_AlbumSelect.PreviewMouseDoubleClick += new MouseButtonEventHandler(this.cob_AlbumSelect_PreviewMouseDoubleClick);
            // Closed saves the selected album ID into PreAlbumID. SystemEvents_SessionEnding later
            // writes that value to the user settings file.
            this.Closed += new EventHandler(this.ViewerGadget_Closed);

            //終了コードを設定
            SystemEvents.SessionEnding += new SessionEndingEventHandler(this.SystemEvents_SessionEnding);
            // Only a loss of network availability is acted on, by requesting cancellation of the
            // workers. Nothing restarts automatically when the network comes back.
            NetworkChange.NetworkAvailabilityChanged += new NetworkAvailabilityChangedEventHandler(this.NetworkChange_NetworkAvailabilityChanged);
            // A console disconnect, session logon or session logoff shuts the application down
            // after cancelling the workers. Other switch reasons, such as lock and unlock, are
            // ignored.
            SystemEvents.SessionSwitch += new SessionSwitchEventHandler(this.SystemEvents_SessionSwitch);

            // The startup timer first fires 10 seconds after Loaded starts it. While it is
            // enabled, DropDownClosed ignores selections and the image-list completion does not
            // start the slideshow itself, so TimeSpanCheck owns the first start.
            this.timeSpanChecker = new DispatcherTimer();
            this.timeSpanChecker.Interval = TimeSpan.FromSeconds(10);
            this.timeSpanChecker.Tick += new EventHandler(this.TimeSpanCheck);

            // Holds the thumbnail URL strings of the current album, in display order. photoIndex
            // indexes into this list, and createSlideShowImgList refills it after each image-list
            // download.
            this.photoFilePathList = new ArrayList();

            // 画像リストデータ初期化
            this._albumImgList = new List<AlbumImageListContainer>();

            this.Title = ApplicationResource.GetInstance.GadgetAppName;
            // AllowsTransparency can only be set before the window is first shown, which is why it
            // is set in the constructor. WPF throws if it is changed after the window has been
            // shown.
            this.AllowsTransparency = true;
            // Without AllowDrop the window raises no drag or drop events, so PreviewDragOver and
            // OnPreviewDrop would never run.
            this.AllowDrop = true;			// ドラッグ&ドロップ可能

            //促進用画像は設定ファイルのパスに格納されているファイルを採用する
            BitmapImage _promptUploadImage = new BitmapImage();
            _promptUploadImage.BeginInit();
            // The URI is built by concatenating the working directory, a slash and the configured
            // relative path. It therefore resolves against the process's current directory, not
            // against the executable's folder. For example, a working directory of C:\App and a
            // configured path of img\p.png give C:\App/img\p.png.
            _promptUploadImage.UriSource = new Uri(Environment.CurrentDirectory + @"/" + ApplicationResource.GetInstance.PromptUploadImagePath, UriKind.Absolute);
            _promptUploadImage.EndInit();
            // The prompt image is given a fixed 120 by 120 size from the field values, whatever
            // the pixel size of the file.
            this.ima_PromptUploadPhoto.Width = UP_LOAD_WIDTH;
            this.ima_PromptUploadPhoto.Height = UP_LOAD_HEIGHT;
            this.ima_PromptUploadPhoto.Source = _promptUploadImage;

            isSlideshowUpadating = false;
            // The slideshow starts in the stopped state. StartSlideShow only does its first load
            // while this flag is true. WaitAnimation and SlideShowAnimation do nothing while it is
            // true, so the cycle cannot begin before the first image has arrived.
            isSlideShowStop = true;
        }

        #region ガジェットオープン

        /// <summary>
        /// Tips更新
        /// </summary>
        private void UpdateTips()
        {
            // Reads the shared pending-upload count on every call. For that reason it is called
            // after each enqueue, after each file the upload worker processes and when that worker
            // completes. It writes to this.notifyIcon, so it may only be called after
            // displayTaskTray has run.
            if (CurrentVariable.GetInstance.LstUnUploadFileInfo.Count > 0)
            {
                // For example, with three files still queued the tooltip shows the in-progress
                // text with 3 as the remaining count.
                notifyIcon.Text = string.Format("画像アップロード中(残り{0}枚)", CurrentVariable.GetInstance.LstUnUploadFileInfo.Count);
            }
            else
            {
                // With nothing pending, the tooltip falls back to the application name and the
                // product version, on two lines.
                notifyIcon.Text = ApplicationResource.GetInstance.GadgetAppName + "\n" + System.Windows.Forms.Application.ProductVersion;
            }
        }

        /// <summary>
        /// ウインドウロード処理
        /// </summary>
        private void ViewerGadget_Loaded(object sender, RoutedEventArgs e)
        {
            logger.Info("スライドショー画面ロード 開始");
            // The theme is applied before the tray icon and the slideshow are set up.
            // SetEnvironment reapplies it whenever the settings change.
            setStyleTheme();

            // displayTaskTray must come before the pending-list resume below. UpdateTips writes to
            // this.notifyIcon, and StartChangeUploadIcon uses the icon that displayTaskTray stores
            // in CurrentVariable.
            this.displayTaskTray();

            // A pending-upload file saved at the previous session end is reloaded here. If it
            // holds any entries, they are uploaded in the background straight away, with the
            // animated tray icon and a start balloon.
            if (File.Exists(CurrentVariable.GetInstance.ImageUploadInfo.UnUploadFile))
            {
                // The reloaded list replaces the shared list wholesale. Files dropped later are
                // appended to it and drained by the same upload worker.
                CurrentVariable.GetInstance.LstUnUploadFileInfo = new ImageUploadController().getUnUpLoadFileInfo(CurrentVariable.GetInstance.ImageUploadInfo.UnUploadFile);
                if (0 < CurrentVariable.GetInstance.LstUnUploadFileInfo.Count)
                {
                    // displayTaskTray has already stored an icon in CurrentVariable. This fallback
                    // applies only if that shared reference is null, because StartChangeUploadIcon
                    // and IconChange dereference it.
                    if(null == CurrentVariable.GetInstance.NotifyIcon) CurrentVariable.GetInstance.NotifyIcon = new NotifyIcon();
                    StartChangeUploadIcon();
                    UpdateTips();
                    // Shows the start balloon once for the resumed batch. Later drops show the
                    // same balloon again when their files are enqueued.
                    new ImageUploadController().ShowBalloon(ImageUploadController.ShowBalloonType.start, string.Empty);
                    //バックグラウンドアップロード開始
                    this._imgUploadBackgroundWorker.RunWorkerAsync();
                }
            }

            // The combo box stays disabled until the finally block of the album-list completion
            // handler re-enables it, so no selection can be made against a list that is being
            // replaced.
            this.cob_AlbumSelect.IsEnabled = false;
            // RunWorkerAsync throws InvalidOperationException on a busy worker, so this loop pumps
            // the dispatcher in 250 ms steps through DoEvents until any earlier album download
            // ends. On a first load the worker has never been started, and the loop body does not
            // run.
            while (_albumDwnloadBackgroundWorker.IsBusy) {
                DoEvents();
                Debug.WriteLine("Wait for AlbumDownload");
            }

            //アルバムリスト
            this._albumDwnloadBackgroundWorker.RunWorkerAsync();
            //アルバムコンボリスト作成
            createAlbumComboList();
            //スライドショー作成
            slideShowSet();
            //リンクエリアの設定
            setLinkArea();

            // The logo is optional: a missing file leaves the XAML default. This URI is built
            // without a UriKind, so the concatenated string must parse as an absolute path on its
            // own.
            if (File.Exists(ApplicationResource.GetInstance.LogoPath))
            {
                BitmapImage _logoImage = new BitmapImage();
                _logoImage.BeginInit();
                // The path passed to File.Exists is relative and resolves against the same current
                // directory that is prefixed here, so the check and the load look at the same
                // file.
                _logoImage.UriSource = new Uri(Directory.GetCurrentDirectory() + @"/" + ApplicationResource.GetInstance.LogoPath);
                _logoImage.EndInit();
                this.Logo.Source = _logoImage;
            }

            //タイマーのイべントにコネクトさせる。
            this.timeSpanChecker.Start();

            //ウィンドウの閉じるボタンのイベントをコネクト
            Closing += new System.ComponentModel.CancelEventHandler(this.Window_Closing);

            // Restores the left position saved by Window_Closing on a previous run. A null, empty
            // or whitespace-only value keeps the position from XAML. double.Parse uses the current
            // culture, the same culture double.ToString used when the value was saved.
            if (null != CurrentVariable.GetInstance.PreViewerGadgetLeftLocation && 0 < CurrentVariable.GetInstance.PreViewerGadgetLeftLocation.Trim().Length)
            {
                // ウインドウの位置情報を設定する
                this.Left = double.Parse(CurrentVariable.GetInstance.PreViewerGadgetLeftLocation);
            }
            // 起動時の位置を記憶する
            this.windowLeftLocation = this.Left;
            // Top is restored the same way. The position is recorded whether or not a saved value
            // existed, so Window_Closing always has a value to store. For example, a saved "120.5"
            // under a culture with a '.' decimal separator puts the window 120.5
            // device-independent units from the top.
            if (null != CurrentVariable.GetInstance.PreViewerGadgetTopLocation && 0 < CurrentVariable.GetInstance.PreViewerGadgetTopLocation.Trim().Length)
            {
                // ウインドウの位置情報を設定する
                this.Top = double.Parse(CurrentVariable.GetInstance.PreViewerGadgetTopLocation);
            }
            // 起動時の位置を記憶する
            this.windowTopLocation = this.Top;

            logger.Info("スライドショー画面ロード 終了");
        }

        /// <summary>
        /// スライドショー処理開始
        /// </summary>
        private void StartSlideShow()
        {
            // Starts the slideshow only while it is stopped, that is, before the first run or
            // after a selection or range change has reset it. The first image goes into
            // ima_SlideShowPhoto, which DropDownClosed and SetEnvironment leave in front. After
            // that, the storyboard callbacks keep the cycle going without this method.
            Debug.WriteLine("Begin StartSlideShow()");
            if (isSlideShowStop)
            {
                Debug.WriteLine("SlideShow is Stop");
                // SelectedIndex 0 is the new-album placeholder that createAlbumComboList always
                // inserts first. Selecting it, or having no URLs, shows the upload prompt instead
                // of a slideshow, even if photoFilePathList holds URLs in all-albums mode.
                if (this.cob_AlbumSelect.SelectedIndex == 0 || 0 >= this.photoFilePathList.Count)
                {
                    Debug.WriteLine("Show PromptUploadFrame");
                    this.bod_PromptUploadFrame.Opacity = 1;
                }
                else
                {
                    Debug.WriteLine("Slide Show Image Exist");
                    // Marks the front frame as loading, so WaitAnimation and SlideShowAnimation
                    // will not start a second load into it until this callback ends.
                    isSlideshowUpadating = true;
                    photoIndex = 0;
                    // OpenReadCompleted is raised through the synchronization context of the
                    // thread that called OpenReadAsync. Because this is called on the UI thread,
                    // the callback can touch the controls directly.
                    WebClient client = new WebClient();
                    client.OpenReadCompleted += delegate(object _sender, OpenReadCompletedEventArgs _e)
                    {
                        Debug.WriteLine("First Image Loaded");
                        // A failed load leaves the frame empty (_e.Result throws then); ++photoIndex below skips it.
                        if (_e.Error == null)
                        {
                        BitmapImage bitmapImage = new BitmapImage();
                        this.ima_SlideShowPhoto.BeginInit();
                        bitmapImage.BeginInit();
                        // With CacheOption.OnLoad, EndInit decodes the whole stream into memory.
                        // That is why the response stream can be closed immediately afterwards
                        // without losing the image.
                        bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                        bitmapImage.StreamSource = _e.Result;
                        bitmapImage.EndInit();
                        // Closing the stream right after EndInit releases the network response.
                        // The bitmap keeps its decoded copy.
                        _e.Result.Close();
                        this.ima_SlideShowPhoto.Source = bitmapImage;
                        this.ima_SlideShowPhoto.Visibility = System.Windows.Visibility.Visible;
                        this.ima_SlideShowPhoto.EndInit();
                        }

                        //スライドショー表示
                        bod_SlideShowFrame.Opacity = 1;

                        //アップロードプロンプトImage消color
                        bod_PromptUploadFrame.Opacity = 0;

                        // photoIndex now points at the next URL, which WaitAnimation will preload
                        // into the alternate frame behind this one.
                        ++photoIndex;

                        // The stop flag is cleared inside the callback, after the first image is
                        // in place, so WaitAnimation's guard passes only from this point on.
                        isSlideShowStop = false;

                        Debug.WriteLine("WaitAnimation in StartSlideShow");
                        // With a one-image album, the index is already past the end here. In
                        // all-albums mode a new album list is requested, and this callback then
                        // pumps the dispatcher until the whole reload has finished. In
                        // single-album mode the index simply wraps to 0.
                        if (photoFilePathList.Count <= photoIndex)
                        {
                            // For example, in all-albums mode with one URL, photoIndex becomes 1,
                            // which equals the count of 1. The reload's createSlideShowImgList
                            // then refills the list and sets photoIndex back to 0 before
                            // WaitAnimation reads it.
                            if (CONST.ALL_ALBUMS == CurrentVariable.GetInstance.SlideShowInfo.PreAlbumRange)
                            {
                                // All Image ,Re Download 
                                while (_albumDwnloadBackgroundWorker.IsBusy) {
                                    DoEvents();
                                    Debug.WriteLine("Wait for AlbumDownload");
                                }
                                _albumDwnloadBackgroundWorker.RunWorkerAsync();

                                // The album-list completion runs inside the DoEvents pumping and
                                // starts the image-list worker from there. Waiting on both workers
                                // therefore covers the whole chain up to the new URL list.
                                while (_albumDwnloadBackgroundWorker.IsBusy || _imgDwnloadBackgroundWorker.IsBusy) {
                                    DoEvents();
                                    Debug.WriteLine("album Downloading");
                                }
                            }
                            else
                            {
                                // Single-album mode loops the same album from its first image.
                                photoIndex = 0;
                            }
                        }
                        // WaitAnimation ignores both of its arguments. The sender is passed only
                        // to match the event handler signature.
                        this.WaitAnimation(this, null);
                        // The loading flag is cleared last, after WaitAnimation has read
                        // photoIndex and started its own preload into the other frame.
                        isSlideshowUpadating = false;
                    };
                    Debug.WriteLine("Image Load for Index = " + photoIndex);
                    // The handler is attached before the request is issued. photoIndex was set to
                    // 0 above, so the first URL of the list is requested.
                    client.OpenReadAsync(new Uri(photoFilePathList[photoIndex].ToString()));
                }
            }
            else
            {
                Debug.WriteLine("SlideShow is NOT Stop");
            }
        }

        /// <summary>
        /// ガジェットクローズ処理
        /// </summary>
        private void ViewerGadget_Closed(object sender, EventArgs e)
        {
            logger.Info("スライドショー画面クローズ 開始");

            try
            {
                // Requests cancellation of the four workers that have DoWork handlers. Each DoWork
                // checks CancellationPending only at its start, and the upload loop also checks
                // before each file, so work already under way runs until its next check.
                this._imgUploadBackgroundWorker.CancelAsync();
                this._imgDwnloadBackgroundWorker.CancelAsync();
                this._albumDwnloadBackgroundWorker.CancelAsync();
                this._imgValidationBackgroundWorker.CancelAsync();

                // 終了時のアルバムIDを保持する
                CurrentVariable.GetInstance.PreAlbumID = string.Empty;
                // Index 0 is the placeholder, whose Tag is empty, so choosing it leaves PreAlbumID
                // empty. Any other selection stores that item's album ID, which is what
                // SystemEvents_SessionEnding persists.
                if (0 < this.cob_AlbumSelect.SelectedIndex)
                {
                    CurrentVariable.GetInstance.PreAlbumID = ((ComboBoxItem)this.cob_AlbumSelect.SelectedItem).Tag.ToString();
                }
            }
            catch(Exception _e)
            {
                logger.ErrorFormat("Message:{0} Source:{1} StackTrace:{2}", _e.Message, _e.Source, _e.StackTrace);
            }

            logger.Info("スライドショー画面クローズ 終了");
        }

        #endregion

        #region アルバムリストダウンロード処理

        /// <summary>
        /// アルバムリストダウンロード処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void _albumDwnloadBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a thread-pool thread. It makes one request for the album list and user
            // capacity, copies the shared album container on success and returns the raw result
            // code in e.Result for the completion handler to branch on.
            logger.Info("アルバムダウンロード処理 開始");
            Debug.WriteLine("Begin _albumDwnloadBackgroundWorker_DoWork");

            // Cancellation is seen only if it was requested before this run started. Once the
            // request below is under way, it runs to completion.
            if (this._albumDwnloadBackgroundWorker.CancellationPending)
            {
                logger.Info("Cancel Flag is True return");
                e.Cancel = true;
            }
            else
            {
                Debug.WriteLine("Cancel Flag Is False");

                // The timeout and connection-error retry branches set Reconnected, so the proxy is
                // reapplied once before the next request and the flag is cleared. The image-list
                // and upload workers check the same flag, so whichever of them runs first consumes
                // it.
                if (CurrentVariable.GetInstance.Reconnected)
                {
                    Debug.WriteLine("Reconnect Flag Is True Set Proxy");
                    SetProxy();
                    Debug.WriteLine("SetProxy Done");

                    CurrentVariable.GetInstance.Reconnected = false;
                }

                Debug.WriteLine("Begin Wipe Access");
                // The int result code is used directly on the next line, so this worker thread
                // waits here until the request has finished.
                int _ret = new WipeConnectionController().DoWIPEConnectionAsync(WIPE_CONNECTION_HELPER_NO.GET_ALBUM_LIST_AND_USER_CAPACITY);
                Debug.WriteLine("Wipe Access Done : Result = " + _ret);

                if (WIPE_RESULT_CODES.NO_ERROR == _ret)
                {
                    Debug.WriteLine("Set AlbumList");
                    // The album container is replaced only on success. After any error the
                    // previous list stays, so createAlbumComboList and createSlideShowAlbum keep
                    // using the last good data.
                    _albumListContainaer = WipeConnectionParameter.GetInstance.WipeAlbumListContainer;
                    Debug.WriteLine("Set AlbumList Done");
                }
                // e.Result is set on every path that is not cancelled, including failures, so the
                // completion handler receives the error code as well as success.
                e.Result = _ret;

                logger.Info("アルバムダウンロード処理 終了");
                Debug.WriteLine("End _albumDwnloadBackgroundWorker_DoWork");
            }
        }

        /// <summary>
        /// アルバムリストダウンロード完了処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void _albumDwnloadBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            logger.Info("アルバムダウンロード完了処理 開始");
            Debug.WriteLine("Begin _albumDwnloadBackgroundWorker_RunWorkerCompleted");

            try
            {
                // Error and Cancelled must be checked before e.Result is read. Reading Result on a
                // faulted or cancelled run throws instead of returning a value.
                if (null != e.Error)
                {
                    Debug.WriteLine("Error : " + e.Error.Message + e.Error.Source + e.Error.StackTrace);
                    logger.ErrorFormat("Message:{0} Source:{1} StackTrace:{2}", e.Error.Message, e.Error.Source, e.Error.StackTrace);
                }
                else if (e.Cancelled)
                {
                    Debug.WriteLine("Album Dwnload Canceled");
                    logger.Info("アルバムダウンロード処理がキャンセルされました。");
                }
                else
                {
                    Debug.WriteLine("No Error, Begin Paser Result");
                    // Result codes not listed in the switch below do nothing here, apart from
                    // re-enabling the combo box in finally.
                    if (null != e.Result)
                    {
                        ImageUploadController _imgCtr = new ImageUploadController();

                        int _ret = 0;
                        _ret = (int)e.Result;

                        switch (_ret) {
                        case WIPE_RESULT_CODES.NO_ERROR:
                            // On success the combo box is rebuilt from the new list, the slideshow
                            // album IDs are chosen from it, and the image-list worker fetches that
                            // album's thumbnails. If the image-list worker is already running,
                            // this refresh does not start a second fetch.
                            Debug.WriteLine("WIPE_RESULT_CODES.NO_ERROR");

                            // アルバムコンボリスト作成
                            createAlbumComboList();
                            Debug.WriteLine("createAlbumComboList() done");

                            // スライドショー作成
                            createSlideShowAlbum();
                            Debug.WriteLine("createSlideShowAlbum() done");

                            //スライドショー画像セット
                            if (!_imgDwnloadBackgroundWorker.IsBusy)
                            {
                                Debug.WriteLine("Execute _imgDwnloadBackgroundWorker");
                                // The album IDs chosen just above are what the image-list DoWork
                                // reads, so this call must come after createSlideShowAlbum.
                                _imgDwnloadBackgroundWorker.RunWorkerAsync();
                            } else {
                                Debug.WriteLine("_imgDwnloadBackgroundWorker is Busy");
                            }
                            break;
                        case WIPE_RESULT_CODES.TIMEOUT:
                        case WIPE_RESULT_CODES.CONNECTION_ERROR:
                            Debug.WriteLine("WIPE_RESULT_CODES.TIMEOUT");
                            // ShowAlertDialog is modal. True means retry: Reconnected is set so
                            // the next DoWork reapplies the proxy, the tray icon animates and this
                            // worker restarts. False shuts the application down.
                            if (ShowAlertDialog())
                            {
                                CurrentVariable.GetInstance.Reconnected = true;

                                StartChangeUploadIcon();
                                UpdateTips();
                                _imgCtr.ShowBalloon(ImageUploadController.ShowBalloonType.start, string.Empty);
                                this.cob_AlbumSelect.IsEnabled = false;
                                // Inside its own completion handler the worker already reports
                                // IsBusy as false, so this wait falls straight through and the
                                // restart below does not throw.
                                while (_albumDwnloadBackgroundWorker.IsBusy)
                                {
                                    DoEvents();
                                    Debug.WriteLine("Wait for AlbumDownload");
                                }
                                _albumDwnloadBackgroundWorker.RunWorkerAsync();
                            }
                            else
                            {
                                Application.Current.Shutdown();
                            }
                            break;
                        // A fatal result makes the window visible, shows the error message and
                        // then shuts the whole application down.
                        case WIPE_RESULT_CODES.FATAL_ERROR:
                            Debug.WriteLine("WIPE_RESULT_CODES.FATAL_ERROR");
                            logger.Error(MessageBox.GetInstance.getMessage("ASU-LOG-999-004", _ret));
                            this.Visibility = System.Windows.Visibility.Visible;
                            MessageBox.GetInstance.ShowMsg(MessageBox.GetInstance.getMessage("ASU-ASC-999-001"), MSG_TYPE.Information);
                            Application.Current.Shutdown();
                            break;
                        }
                    }
                }
            }
            finally
            {
                Debug.WriteLine("in Finally block");
                // Runs on every path, including errors and cancellation. It undoes the IsEnabled =
                // false that each caller sets before starting this worker.
                cob_AlbumSelect.IsEnabled = true;
                Debug.WriteLine("Enable Combobox Done");
            }

            logger.Info("アルバムダウンロード完了処理 終了");
        }

        /// <summary>
        /// アルバムコンボリスト選択後処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void cob_AlbumSelect_DropDownClosed(object sender, EventArgs e)
        {
            logger.Info("アルバムコンボリスト選択後処理 開始");

            try
            {
                // アルバムリスト取得中、未選択、起動待ちの場合は何もしない
                if (!this._albumDwnloadBackgroundWorker.IsBusy && null != this.cob_AlbumSelect.SelectedItem && !this.timeSpanChecker.IsEnabled)
                {
                    // スライドショーを停止する
                    this.waitStoryboard.Stop();
                    // Both storyboards are stopped so that no Completed event reaches
                    // WaitAnimation or SlideShowAnimation during the reset. The stop flag also
                    // makes any image callback still in flight discard its result. A selection is
                    // ignored while an album download is running, while nothing is selected or
                    // while the startup timer is still pending.
                    this.fadeInStoryboard.Stop();
                    // The upload prompt covers the frames until StartSlideShow shows the first
                    // image of the new album.
                    this.bod_PromptUploadFrame.Opacity = 1;
                    this.isSlideShowStop = true;

                    // 選択されたアルバムIDを保持する
                    CurrentVariable.GetInstance.PreAlbumID = ((ComboBoxItem)this.cob_AlbumSelect.SelectedItem).Tag.ToString();
                    // Disabled until the finally block of the album-list completion re-enables the
                    // combo box.
                    this.cob_AlbumSelect.IsEnabled = false;

                    // スライドショー表示を初期化する
                    this.ima_AlternateSlideShowPhoto.Source = null;
                    // Both frames are cleared and both loading flags reset, and the main frame is
                    // put in front at opacity 1. StartSlideShow assumes this layout when it loads
                    // the first image into ima_SlideShowPhoto.
                    this.ima_SlideShowPhoto.Source = null;
                    this.isAltSlideshowUpadating = false;
                    this.isSlideshowUpadating = false;
                    this.bod_SlideShowFrame.Opacity = 1;
                    Panel.SetZIndex(bod_SlideShowFrame, 1);
                    Panel.SetZIndex(bod_AlternateSlideShowFrame, 0);

                    // The guard above already required the worker to be idle, so this loop only
                    // turns if a download started in between.
                    while (_albumDwnloadBackgroundWorker.IsBusy) {
                        DoEvents();
                        Debug.WriteLine("Wait for AlbumDownload");
                    }
                    // createSlideShowAlbum in the completion handler picks up the new PreAlbumID.
                    // That leads to an image-list fetch and, because the startup timer has
                    // stopped, to a fresh StartSlideShow.
                    this._albumDwnloadBackgroundWorker.RunWorkerAsync();
                }
            }
            catch (Exception _e)
            {
                logger.ErrorFormat("Message:{0} Source:{1} StackTrace:{2}", _e.Message, _e.Source, _e.StackTrace);
            }

            logger.Info("アルバムコンボリスト選択後処理 終了");
        }

        /// <summary>
        /// ダブルクリック処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void cob_AlbumSelect_PreviewMouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Handled at the preview (tunnelling) stage, so handlers on the combo box's inner
            // elements that do not ask for handled events never see the double-click.
            e.Handled = true;
        }

        #endregion

        #region スライドショー画像リストダウンロード処理

        /// <summary>
        /// 画像リストダウンロード処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void _imgDwnloadBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a thread-pool thread. createSlideShowImgList reads _albumImgList on the UI
            // thread only after this worker has completed, so the list is never read while this
            // method changes it.
            logger.Info("画像リストダウンロード処理 開始");

            // As with the album worker, cancellation is checked once at the start of the run.
            if (this._imgDwnloadBackgroundWorker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                // スライドショー表示画像リストを初期化する
                _albumImgList.Clear();

                // スライドショー画像を取得するアルバムが指定されているか確認する
                if (0 < CurrentVariable.GetInstance.SlideShowInfo.AlbumIDs.Length && !string.IsNullOrEmpty(CurrentVariable.GetInstance.SlideShowInfo.AlbumIDs[0]))
                {
                    // Only AlbumIDs[0] is fetched. In all-albums mode createSlideShowAlbum
                    // shuffles the ID list first, so each refresh can start from a different
                    // album. An empty ID list or an empty first ID returns NO_ERROR with nothing
                    // fetched, which leaves the prompt showing.
                    if (CurrentVariable.GetInstance.Reconnected)
                    {
                        SetProxy();
                        CurrentVariable.GetInstance.Reconnected = false;
                    }

                    //アルバムIDを指定する。
                    WipeConnectionParameter.GetInstance.AlbumId = CurrentVariable.GetInstance.SlideShowInfo.AlbumIDs[0];
                    //画像リスト取得
                    int _ret = new WipeConnectionController().DoWIPEConnectionAsync(WIPE_CONNECTION_HELPER_NO.GET_ALBUM_IMAGE_LIST);

                    // On an error code the list stays empty after the Clear above. The code is
                    // still passed on so that the completion handler can offer a retry.
                    if (WIPE_RESULT_CODES.NO_ERROR == _ret)
                    {
                        if (null != WipeConnectionParameter.GetInstance.WipeAlbumImageListContainer)
                        {
                            // The shared container is copied into a new list, so sorting it does
                            // not reorder the shared array.
                            _albumImgList = new List<AlbumImageListContainer>(WipeConnectionParameter.GetInstance.WipeAlbumImageListContainer);
                            // Sorted by ImageSortIndex in ascending order; for example, indexes 3,
                            // 1, 2 give the display order 1, 2, 3. List.Sort is not stable, so
                            // images with equal indexes have no fixed order.
                            _albumImgList.Sort(delegate(AlbumImageListContainer x, AlbumImageListContainer y) { return x.ImageSortIndex.CompareTo(y.ImageSortIndex); });
                        }
                    }
                    e.Result = _ret;
                }
                else
                {
                    // No album to show still counts as success, so the completion handler clears
                    // photoFilePathList and StartSlideShow then shows the prompt.
                    e.Result = WIPE_RESULT_CODES.NO_ERROR;
                }

                logger.Info("画像リストダウンロード処理 終了");
            }
        }

        /// <summary>
        /// 画像リストダウンロード完了処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void _imgDwnloadBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            logger.Info("画像ダウンロード完了処理 開始");
            // As with the album worker, Error and Cancelled are checked before e.Result is read,
            // because reading Result on those runs throws.
            if (null != e.Error)
            {
                logger.ErrorFormat("Message:{0} Source:{1} StackTrace:{2}", e.Error.Message, e.Error.Source, e.Error.StackTrace);
            }
            else if (e.Cancelled)
            {
                logger.Info("画像ダウンロード処理がキャンセルされました。");
            }
            else
            {
                if (null != e.Result)
                {
                    ImageUploadController _imgCtr = new ImageUploadController();

                    int _ret = 0;
                    _ret = (int)e.Result;
                    switch (_ret)
                    {
                        case WIPE_RESULT_CODES.NO_ERROR:
                            // Rebuilds the URL list and resets photoIndex to 0. A reload triggered
                            // at the end of an all-albums cycle therefore continues from the first
                            // image of the newly chosen album.
                            createSlideShowImgList();
                            // While the startup timer is still enabled, TimeSpanCheck calls
                            // StartSlideShow itself. StartSlideShow also returns at once while a
                            // slideshow is running, so a refresh in mid-cycle only swaps the URL
                            // list.
                            if (!timeSpanChecker.IsEnabled) {
                                Debug.WriteLine("StartSlideShow() called in _imgDwnloadBackgroundWorker_RunWorkerCompleted");
                                StartSlideShow();
                            }
                            break;
                        case WIPE_RESULT_CODES.TIMEOUT:
                        case WIPE_RESULT_CODES.CONNECTION_ERROR:
                            // A retry restarts only this worker with Reconnected set, so the proxy
                            // is reapplied. The album list is left as it was.
                            if (ShowAlertDialog())
                            {
                                CurrentVariable.GetInstance.Reconnected = true;

                                StartChangeUploadIcon();
                                UpdateTips();
                                _imgCtr.ShowBalloon(ImageUploadController.ShowBalloonType.start, string.Empty);
                                // The worker is restarted from its own completion handler, where
                                // IsBusy is already false, so RunWorkerAsync does not throw.
                                this._imgDwnloadBackgroundWorker.RunWorkerAsync();
                            }
                            else
                            {
                                Application.Current.Shutdown();
                            }
                            break;
                        case WIPE_RESULT_CODES.FATAL_ERROR:
                            // Same fatal path as the album worker, except that the message box is
                            // owned by this window.
                            logger.Error(MessageBox.GetInstance.getMessage("ASU-LOG-999-004", _ret));
                            this.Visibility = System.Windows.Visibility.Visible;
                            MessageBox.GetInstance.ShowMsg(MessageBox.GetInstance.getMessage("ASU-ASC-999-001"), MSG_TYPE.Information, this);
                            Application.Current.Shutdown();
                            break;
                    }
                }
            }

            logger.Info("画像ダウンロード完了処理 終了");
        }

        #endregion

        #region 画像ファイルドロップ処理

        /// <summary>
        /// OnPreviewDropイベントのオーバーライド。
        /// </summary>
        /// <param name="e">e</param>
        protected override void OnPreviewDrop(DragEventArgs e)
        {
            // The base implementation runs first. Only one validation runs at a time: a drop
            // during a validation is refused, and the warning appears through the message worker.
            // Otherwise the dropped paths start a validation with all three checks on.
            base.OnPreviewDrop(e);

            logger.Info("スライドショー画面ファイルドロップ 開始");

            try {
                // A second warning is not queued while one is already pending, so several quick
                // drops produce one message.
                if (_imgValidationBackgroundWorker.IsBusy)
                {
                    if (!_showMessageBackgroundWorker.IsBusy)
                    {
                        _showMessageBackgroundWorker.RunWorkerAsync();
                    }
                }
                else
                {
                    // Only file-system drops are accepted, and autoconverted data is allowed. Text
                    // or other formats are ignored apart from being marked as handled.
                    if (e.Data.GetDataPresent(DataFormats.FileDrop, true))
                    {
                        // Slot 0 holds the dropped path array and slot 1 no pre-built file list.
                        // Slot 2 turns on folder expansion, slot 3 the total-count check and slot
                        // 4 the extension check. The reruns from the completion handler instead
                        // pass null paths, a ready file list and all three flags false.
                        _imgValidationBackgroundWorker.RunWorkerAsync(new object[] 
                        { 
                            e.Data.GetData(DataFormats.FileDrop, true),
                            null,
                            true,
                            true,
                            true
                        });
                    }
                }
            } catch (Exception _e) {
                logger.ErrorFormat("Message:{0} Source:{1} StackTrace:{2}", _e.Message , _e.Source, _e.StackTrace);
            } finally {
                // The drop is marked handled in finally, even after an exception, so it does not
                // continue to other drop handlers in the tree.
                e.Handled = true;
            }

            logger.Info("スライドショー画面ファイルドロップ 終了");
        }

        /// <summary>
        /// ウインドウのDargOver 処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">ダグ情報</param>
        private void ViewerGadget_PreviewDragOver(object sender, System.Windows.DragEventArgs e)
        {
            // Marks every drag-over as handled without changing e.Effects, so the effects allowed
            // by the drag source stay as they are.
            e.Handled = true;

            return;
        }

        /// <summary>
        /// ウインドウのDrop 処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">ダグ情報</param>
        private void ViewerGadget_PreviewDrop(object sender, System.Windows.DragEventArgs e)
        {
        }

        /// <summary>
        /// ドロップファイルチェック処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void _imgValidationBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Builds the file list, then applies up to three checks in order and returns on the
            // first failure: 1 for too many folders, 2 for too many files, 3 for an unsupported
            // extension. The survivors become upload records, and a server capacity check chooses
            // 0, 4, 5 or 7. An argument that is not a five-element array leaves e.Result null, and
            // the completion handler then does nothing.
            logger.Info("非同期画像チェック開始");

            // The argument is type-checked here; the individual slots are cast without checks
            // further down, so callers must keep the slot order.
            if (null != e.Argument &&
                e.Argument is object[] &&
                5 == (e.Argument as object[]).Length)
            {
                string[] _stlPath = ((object[])e.Argument)[0] as string[];
                List<string> _fileList;

                // A list passed in slot 1 is used and appended to in place, so a rerun continues
                // with the list built during the earlier pass.
                if (null == ((object[])e.Argument)[1] as List<string>)
                {
                    _fileList = new List<string>();
                }
                else
                {
                    _fileList = ((object[])e.Argument)[1] as List<string>;
                }

                if (null != _stlPath)
                {
                    // The expansion flag is only read when slot 0 holds a string array. Reruns
                    // pass null there and go straight to the later checks.
                    if ((bool)((object[])e.Argument)[2])
                    {
                        logger.Info("ドロップファイルのパスを取得");

                        int folderCnt = 0;
                        foreach (string _ph in _stlPath)
                        {
                            // Folders are scanned one level deep. Directory.GetFiles without a
                            // search option lists only the top directory, so files in subfolders
                            // are not included.
                            if(Directory.Exists(_ph))
                            {
                                DirectoryInfo directoryInfo = new DirectoryInfo(_ph);
                                // Hidden folders are skipped before they are counted, so they use
                                // up none of the folder limit.
                                if((directoryInfo.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden){
                                    continue;
                                }
                                folderCnt++;
                                // Only visible folders count against the limit. For example, with
                                // a limit of 5, the sixth visible folder stops the whole scan with
                                // code 1 and no files are queued, including those collected from
                                // earlier folders.
                                if (ApplicationResource.GetInstance.EnableUploadFolderCount < folderCnt)
                                {
                                    e.Result = new object[] { 
                                        1,
                                        _stlPath
                                    };
                                    return;
                                }
                                // Files inside each folder are filtered for the hidden attribute
                                // like top-level files, but their extensions are not checked until
                                // later.
                                string[] fileEntries = Directory.GetFiles(_ph);
                                foreach (string _fileStr in fileEntries)
                                {
                                    FileInfo fileInfo = new FileInfo(_fileStr);
                                    if((fileInfo.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden){
                                        continue;
                                    }
                                    _fileList.Add(_fileStr);
                                }
                            }
                            // A dropped path that is a file is added directly, unless it is
                            // hidden. A path that exists as a directory is not also a file, so
                            // only one of the two branches adds anything for it.
                            if (File.Exists(_ph))
                            {
                                FileInfo fileInfo = new FileInfo(_ph);
                                if((fileInfo.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden){
                                    continue;
                                }
                                _fileList.Add(_ph);
                            }
                        }
                    }
                }
                // The count check can be switched off through slot 3, which the reruns do.
                if ((bool)((object[])e.Argument)[3])
                {
                    logger.Info("アップロード可能ファイル数チェック");
                    // Counts the files already waiting plus the new ones. For example, with a
                    // limit of 100, 95 pending and 6 new give 101 and code 2.
                    if (ApplicationResource.GetInstance.EnableUploadFileCount < CurrentVariable.GetInstance.LstUnUploadFileInfo.Count + _fileList.Count)
                    {
                        e.Result = new object[] { 
                            2,
                            _stlPath
                        };
                        return;
                    }
                }
                if ((bool)((object[])e.Argument)[4])
                {
                    logger.Info("ファイル拡張子チェック");
                    // Extensions are compared ignoring case, so .JPG and .jpg both match. The
                    // first unsupported file stops the loop with code 3 and returns the whole
                    // list, which the completion handler offers to resubmit with the checks off.
                    for (int i = 0; i < _fileList.Count; i++)
                    {
                        FileInfo fileInfo = new FileInfo(_fileList[i]);
                        // FileInfo.Extension includes the leading dot, so the configured extension
                        // list is matched against values such as ".jpg".
                        if(!ApplicationResource.GetInstance.UploadSupportExts.Contains(fileInfo.Extension, StringComparer.OrdinalIgnoreCase))
                        {
                            e.Result = new object[] { 
                                3,
                                _fileList
                            };
                            return;
                        }
                    }
                }
                logger.Info("アップロード画像ファイル作成");
                // Records are built even on a rerun with every check off. The extension filter
                // below is what drops the unsupported files then, without any message.
                List<UnUpLoadFile> _unUpLoadFileInfoList = new List<UnUpLoadFile>();
                for (int i = 0; i < _fileList.Count; i++)
                {
                    FileInfo fileInfo = new FileInfo(_fileList[i]);
                    // Files with other extensions are skipped here, which is how a user's Yes to
                    // the extension warning results in only the supported files being queued.
                    if(ApplicationResource.GetInstance.UploadSupportExts.Contains(fileInfo.Extension, StringComparer.OrdinalIgnoreCase))
                    {
                        UnUpLoadFile _unUpLoadFileInfo = new UnUpLoadFile();

                        _unUpLoadFileInfo.AlbumId = string.Empty;
                        // Every record starts with an empty AlbumId. The completion handler
                        // assigns the target album before the record is enqueued.
                        _unUpLoadFileInfo.UpLoadFile = fileInfo.FullName;
                        _unUpLoadFileInfo.FileSize = fileInfo.Length;
                        _unUpLoadFileInfo.CreateDateTime = fileInfo.CreationTime;
                        _unUpLoadFileInfoList.Add(_unUpLoadFileInfo);
                    }
                }

                //ユーザー容量チェック
                logger.Info("ユーザー容量チェック");
                // The capacity check is the only step that contacts the server, and it runs on
                // every pass, including reruns.
                ImageUploadController ctr = new ImageUploadController();
                int wipeResult = 0;
                // The call returns false both when there is too little space and when the request
                // fails. wipeResult tells the cases apart: LOGIN_ERROR gives 4, TIMEOUT or
                // CONNECTION_ERROR gives 5, and anything else gives 7.
                if (!ctr.CheckEnableCapacityAsync(_unUpLoadFileInfoList, out wipeResult))
                {
                    if (wipeResult != WIPE_RESULT_CODES.NO_ERROR && wipeResult == WIPE_RESULT_CODES.LOGIN_ERROR)
                    {
                        e.Result = new object[] { 
                            4,
                            _unUpLoadFileInfoList
                        };
                    }
                    else if (wipeResult == WIPE_RESULT_CODES.TIMEOUT || wipeResult == WIPE_RESULT_CODES.CONNECTION_ERROR)
                    {
                        e.Result = new object[] { 
                            5,
                            _unUpLoadFileInfoList
                        };
                    }
                    else
                    {
                        e.Result = new object[] { 
                            7,
                            _unUpLoadFileInfoList
                        };
                    }
                }
                else
                {
                    // Code 0 carries the record list, which may be empty when every file was
                    // filtered out.
                    e.Result = new object[] { 
                        0,
                        _unUpLoadFileInfoList
                    };
                }
            }
        }

        /// <summary>
        /// ドロップファイルチェック完了処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void _imgValidationBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Same ordering rule as the other completion handlers: Error and Cancelled are checked
            // before e.Result is touched.
            if (null != e.Error)
            {
                logger.ErrorFormat("Message:{0} Source:{1} StackTrace:{2}", e.Error.Message, e.Error.Source, e.Error.StackTrace);
            }
            else if (e.Cancelled)
            {
                logger.Info("ドロップファイルチェック処理がキャンセルされました。");
            }
            else
            {
                if (null != e.Result)
                {
                    // Slot 0 is always an int code, boxed in the result array by DoWork.
                    int _ret = (int)((object[])e.Result)[0];
                    // The cast uses 'as'. For codes 1, 2 and 3 the payload is a path array or a
                    // string list, so this variable is null for them; only code 0 reads it.
                    List<UnUpLoadFile> _unUpLoadFileInfoList = ((object[])e.Result)[1] as List<UnUpLoadFile>;
                    switch (_ret)
                    {
                        case 0:
                            // Code 0 with records present enqueues them. Code 0 with none shows
                            // the "nothing to upload" message in the else branch below.
                            if (0 < _unUpLoadFileInfoList.Count)
                            {
                                // With the new-album placeholder selected, the user first creates
                                // an album in a modal dialog. The files are queued for that album
                                // only if the dialog returns true. The album list is refreshed so
                                // that the new album appears, selected through PreAlbumID.
                                if (0 == this.cob_AlbumSelect.SelectedIndex)
                                {
                                    NewAlbumDialog _wnd = new NewAlbumDialog();
                                    _wnd.Owner = this;
                                    // this.DialogResult is the property declared with new on this
                                    // class, not Window.DialogResult. Assigning it on this
                                    // non-modal window therefore does not throw.
                                    this.DialogResult = _wnd.ShowDialog();
                                    _wnd.Activate();
                                    this.DialogResult = _wnd.DialogResult;
                                    if (this.DialogResult.Value)
                                    {
                                        CurrentVariable.GetInstance.PreAlbumID = _wnd.CreatedNewAlbumID;
                                        // Because of the IsBusy guard, the wait below falls
                                        // straight through. If a download is already running, no
                                        // second download starts from here.
                                        if (!this._albumDwnloadBackgroundWorker.IsBusy)
                                        {
                                            cob_AlbumSelect.IsEnabled = false;
                                            while (_albumDwnloadBackgroundWorker.IsBusy) {
                                                DoEvents();
                                                Debug.WriteLine("Wait for AlbumDownload");
                                            }
                                            this._albumDwnloadBackgroundWorker.RunWorkerAsync();
                                        }
                                        // The files are queued before the upload worker is
                                        // started, so its first loop pass sees them.
                                        foreach (UnUpLoadFile _file in _unUpLoadFileInfoList)
                                        {
                                            UnUpLoadFile _newFile = _file;
                                            _newFile.AlbumId = _wnd.CreatedNewAlbumID;
                                            // Each append takes the lock on the shared list, the
                                            // same lock the upload worker takes when it removes
                                            // the head item.
                                            lock (CurrentVariable.GetInstance.LstUnUploadFileInfo) CurrentVariable.GetInstance.LstUnUploadFileInfo.Add(_newFile);
                                        }
                                        // StartChangeUploadIcon subscribes the icon timer only
                                        // once, so calling it again while an upload is running is
                                        // harmless.
                                        StartChangeUploadIcon();
                                        UpdateTips();
                                        new ImageUploadController().ShowBalloon(ImageUploadController.ShowBalloonType.start, string.Empty);
                                        // If the upload worker is already running, the new files
                                        // are picked up by its loop, which re-reads the shared
                                        // count after each file. DoWork does not read the argument
                                        // passed here.
                                        if (!this._imgUploadBackgroundWorker.IsBusy)
                                        {
                                            this._imgUploadBackgroundWorker.RunWorkerAsync(_unUpLoadFileInfoList);
                                        }
                                    }
                                }
                                else
                                {
                                    // Otherwise the files go to PreAlbumID. DropDownClosed and
                                    // ViewerGadget_Closed keep that value in step with the
                                    // selected combo item.
                                    foreach (UnUpLoadFile _file in _unUpLoadFileInfoList)
                                    {
                                        UnUpLoadFile _newFile = _file;
                                        _newFile.AlbumId = CurrentVariable.GetInstance.PreAlbumID;
                                        lock (CurrentVariable.GetInstance.LstUnUploadFileInfo) CurrentVariable.GetInstance.LstUnUploadFileInfo.Add(_newFile);
                                    }
                                    StartChangeUploadIcon();
                                    UpdateTips();
                                    new ImageUploadController().ShowBalloon(ImageUploadController.ShowBalloonType.start, string.Empty);
                                    if (!this._imgUploadBackgroundWorker.IsBusy)
                                    {
                                        this._imgUploadBackgroundWorker.RunWorkerAsync(_unUpLoadFileInfoList);
                                    }
                                }
                            }
                            else
                            {
                                // Code 0 with an empty list means that every dropped file was
                                // hidden or had an unsupported extension, for example a folder
                                // holding only other file types.
                                logger.Error(MessageBox.GetInstance.getMessage("ASU-ASC-002-009"));
                                this.Visibility = System.Windows.Visibility.Visible;
                                MessageBox.GetInstance.ShowMsg(MessageBox.GetInstance.getMessage("ASU-ASC-002-009"), MSG_TYPE.Information, this);
                            }
                            break;
                        case 1:
                            logger.Error("選択しているフォルダ数が多すぎます。フォルダ数を{0}以下に減らしてください。");
                            // The message is formatted with the configured folder limit, so the
                            // text matches the check that DoWork applied.
                            this.Visibility = System.Windows.Visibility.Visible;
                            MessageBox.GetInstance.ShowMsg(
                                MessageBox.GetInstance.getMessage("ASU-ASC-002-002", ApplicationResource.GetInstance.EnableUploadFolderCount),
                                MSG_TYPE.Information, this);
                            break;
                        case 2:
                            logger.Error("「画像アップロードリスト」と選択しているファイル数が多すぎます。ファイル数を{0}以下に減らしてください。");
                            this.Visibility = System.Windows.Visibility.Visible;
                            MessageBox.GetInstance.ShowMsg(
                                MessageBox.GetInstance.getMessage("ASU-ASC-002-004", ApplicationResource.GetInstance.EnableUploadFileCount),
                                MSG_TYPE.Information, this);
                            break;
                        case 3:
                            logger.Error("拡張子jpeg/jpg以外のファイルは無視されますが処理を続けてよろしいですか？");
                            this.Visibility = System.Windows.Visibility.Visible;
                            if (MessageBoxResult.Yes == MessageBox.GetInstance.ShowMsg(
                                MessageBox.GetInstance.getMessage("ASU-ASC-002-007"),
                                MSG_TYPE.WarningYesNo, this))
                            {
                                // On Yes, validation runs again with the same string list and
                                // every check off. Unsupported files are then dropped during
                                // record building, and the capacity check is repeated for the
                                // rest.
                                _imgValidationBackgroundWorker.RunWorkerAsync(new object[] { 
                                    null, 
                                    ((object[])e.Result)[1] ,
                                    false,
                                    false,
                                    false
                                });
                            }
                            else
                            {
                                this.Visibility = System.Windows.Visibility.Visible;
                                MessageBox.GetInstance.ShowMsg(
                                    MessageBox.GetInstance.getMessage("ASU-ASC-002-008"),
                                    MSG_TYPE.Information, this);
                            }
                            break;
                        case 4:
                            this.Visibility = System.Windows.Visibility.Visible;
                            MessageBox.GetInstance.ShowMsg(
                                MessageBox.GetInstance.getMessage("ASU-ASC-003-001"),
                                MSG_TYPE.Information, this);
                            // The session ID is cleared before the connection is restarted. The
                            // login window then opens with the user ID locked.
                            CurrentVariable.GetInstance.CurrentSessionId = string.Empty;
                            // If restarting the connection fails, nothing further happens and the
                            // dropped files are not queued.
                            int _rst = new WipeConnectionController().DoWIPEConnection(WIPE_CONNECTION_HELPER_NO.START_WIPE_CONNECTION);
                            if (WIPE_RESULT_CODES.NO_ERROR == _rst)
                            {
                                // After a successful login, the record paths are turned back into
                                // strings and revalidated with every check off, which repeats only
                                // the record build and the capacity check.
                                if (ShowLoginWindow())
                                {
                                    List<string> _strList = new List<string>();
                                    foreach (UnUpLoadFile _unUpLoadFileInfo in  (List<UnUpLoadFile>)((object[])e.Result)[1])
                                    {
                                        _strList.Add(_unUpLoadFileInfo.UpLoadFile);
                                    }
                                    _imgValidationBackgroundWorker.RunWorkerAsync(new object[] { 
                                        null,
                                        _strList,
                                        false,
                                        false,
                                        false
                                    });
                                }
                            }
                            break;
                        case 5:
                            // Code 5 offers the retry dialog. A retry revalidates the same paths,
                            // again repeating only the capacity check; a refusal shuts the
                            // application down.
                            if (ShowAlertDialog())
                            {
                                List<string> _strList = new List<string>();
                                foreach (UnUpLoadFile _unUpLoadFileInfo in (List<UnUpLoadFile>)((object[])e.Result)[1])
                                {
                                    _strList.Add(_unUpLoadFileInfo.UpLoadFile);
                                }
                                _imgValidationBackgroundWorker.RunWorkerAsync(new object[] { 
                                    null,
                                    _strList,
                                    false,
                                    false,
                                    false
                                });
                            }
                            else
                            {
                                Application.Current.Shutdown();
                            }
                            break;
                        case 7:
                            logger.Error("マイフォトボックスの空き容量が不足しているため、選択された画像をアップロードすることができません。お使いのマイフォトボックスを確認して、再度アップロードして下さい。");
                            this.Visibility = System.Windows.Visibility.Visible;
                            // Code 7 is used whenever the capacity check fails without a login,
                            // timeout or connection error, and shows the insufficient-space
                            // message.
                            MessageBox.GetInstance.ShowMsg(MessageBox.GetInstance.getMessage("ASU-ASC-002-006"), MSG_TYPE.Information, this);
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        #endregion

        #region 画像ファイルアップロード処理

        /// <summary>
        /// 画像ファイルアップロード処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void _imgUploadBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            logger.Info("画像ファイルアップロード処理 開始");
            // The default finish code is NORMAL, so an empty list, or a loop that handles every
            // item, reports success.
            e.Result = IMAGE_UPLOAD_FINISH_CODES.UPLOAD_FINISH_STS_NORMAL;
            // Items are always taken from index 0 and removed only once handled. The UI thread
            // appends new drops to this same list, which is why the loop condition re-reads the
            // count on each pass.
            if (0 < CurrentVariable.GetInstance.LstUnUploadFileInfo.Count)
            {
                CurrentVariable.GetInstance.ImageUploadInfo.ImageUploadStatus = IMAGE_UPLOAD_STATUS.ACTIVE_FILE_UN_LOCK;

                ImageUploadController imgCtr = new ImageUploadController();
                // One connection helper is built for this run and reused for every file in it.
                UpHelperConnectionHelper client = new UpHelperConnectionHelper(CurrentVariable.GetInstance.ProxyInfo.NetHost, CurrentVariable.GetInstance.ProxyInfo.NetPort, ApplicationResource.GetInstance.WipeVersion, ApplicationResource.GetInstance.OperatorId, ApplicationResource.GetInstance.RetryCount, ApplicationResource.GetInstance.RetryInterval, ApplicationResource.GetInstance.TimeoutTime);

                // Reapplies the proxy once after a reconnect, like the other workers, and clears
                // the flag.
                if (CurrentVariable.GetInstance.Reconnected)
                {
                    client.SetProxy(CurrentVariable.GetInstance.ProxyInfo.NetHost, CurrentVariable.GetInstance.ProxyInfo.NetPort);
                    CurrentVariable.GetInstance.Reconnected = false;
                }

                logger.Debug("▼▼▼画像アップロード開始▼▼▼");
                do
                {
                    // Cancellation is checked before each file. A cancel therefore takes effect
                    // after the current file, leaving the remaining items in the list for
                    // SystemEvents_SessionEnding to save.
                    if (this._imgUploadBackgroundWorker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }

                    // The path is captured before any removal, so the log and balloon messages
                    // below still name the file after it has left the list.
                    string _file = CurrentVariable.GetInstance.LstUnUploadFileInfo[0].UpLoadFile;

                    int _ret = 0;
                    //ファイルチェック
                    if (File.Exists(CurrentVariable.GetInstance.LstUnUploadFileInfo[0].UpLoadFile))
                    {
                        _ret = imgCtr.executeImageUpload(
                            client,
                            CurrentVariable.GetInstance.LstUnUploadFileInfo[0].AlbumId,
                            CurrentVariable.GetInstance.LstUnUploadFileInfo[0].UpLoadFile);
                        logger.Debug("アップロード先アルバムＩＤ："+CurrentVariable.GetInstance.LstUnUploadFileInfo[0].AlbumId);
                        logger.Debug("アップロード対象ファイル名："+CurrentVariable.GetInstance.LstUnUploadFileInfo[0].UpLoadFile);

                        // Outcomes fall into two groups. Per-file failures (invalid image, upload
                        // error, file not found) remove the item and continue. A timeout or
                        // connection error, an authorization error or any unknown code returns
                        // with the item still at the head, so a restart tries the same file first.
                        switch (_ret)
                        {
                            case UP_HELPER_RESULT_CODES.NO_ERROR:
                                // Success removes the head item under the list lock and logs the
                                // file name.
                                lock (CurrentVariable.GetInstance.LstUnUploadFileInfo) CurrentVariable.GetInstance.LstUnUploadFileInfo.RemoveAt(0);
                                logger.Info(MessageBox.GetInstance.getMessage("ASU-LOG-002-007", _file));
                                break;
                            case UP_HELPER_RESULT_CODES.INVALID_IMAGE:
                                lock (CurrentVariable.GetInstance.LstUnUploadFileInfo) CurrentVariable.GetInstance.LstUnUploadFileInfo.RemoveAt(0);
                                logger.Error(MessageBox.GetInstance.getMessage("ASU-LOG-002-008", _file, _ret));
                                new ImageUploadController().ShowBalloon(ImageUploadController.ShowBalloonType.error, MessageBox.GetInstance.getMessage("ASU-ASC-002-011", _file));
                                break;
                            case UP_HELPER_RESULT_CODES.IMAGE_UPLOAD_ERROR:
                                lock (CurrentVariable.GetInstance.LstUnUploadFileInfo) CurrentVariable.GetInstance.LstUnUploadFileInfo.RemoveAt(0);
                                logger.Error(MessageBox.GetInstance.getMessage("ASU-LOG-002-008", _file, _ret));
                                new ImageUploadController().ShowBalloon(ImageUploadController.ShowBalloonType.error, MessageBox.GetInstance.getMessage("ASU-ASC-002-012", _file));
                                break;
                            case WIPE_RESULT_CODES.TIMEOUT:
                            case WIPE_RESULT_CODES.CONNECTION_ERROR:
                                // APP_NG leads the completion handler to the retry dialog, and a
                                // retry restarts this worker on the same head item.
                                e.Result = IMAGE_UPLOAD_FINISH_CODES.UPLOAD_FINISH_STS_APP_NG;
                                logger.Error(MessageBox.GetInstance.getMessage("ASU-LOG-999-002", _ret));
                                return;
                            case UP_HELPER_RESULT_CODES.AUTHORIZATION_ERROR:
                                // SID_ERROR leads the completion handler to a re-login and, if
                                // that succeeds, a restart.
                                e.Result = IMAGE_UPLOAD_FINISH_CODES.UPLOAD_FINISH_STS_SID_ERROR;
                                logger.Error(MessageBox.GetInstance.getMessage("ASU-LOG-999-003", _ret));
                                return;
                            case UP_HELPER_RESULT_CODES.FILE_NOT_FOUND_ERROR:
                                lock (CurrentVariable.GetInstance.LstUnUploadFileInfo) CurrentVariable.GetInstance.LstUnUploadFileInfo.RemoveAt(0);
                                logger.ErrorFormat(MessageBox.GetInstance.getMessage("ASU-LOG-002-004"), _file);
                                new ImageUploadController().ShowBalloon(ImageUploadController.ShowBalloonType.error, MessageBox.GetInstance.getMessage("ASU-ASC-002-013", _file));
                                break;
                            default:
                                // Any unlisted code ends the run as FATAL_ERROR, which the
                                // completion handler treats as fatal and answers with a shutdown.
                                e.Result = IMAGE_UPLOAD_FINISH_CODES.UPLOAD_FINISH_STS_FATAL_ERROR;
                                logger.Error(MessageBox.GetInstance.getMessage("ASU-LOG-999-004", _ret));
                                return;
                        }
                    }
                    else
                    {
                        // A file deleted or moved since it was queued is dropped with an error
                        // balloon, and the loop goes on to the next one.
                        lock (CurrentVariable.GetInstance.LstUnUploadFileInfo) CurrentVariable.GetInstance.LstUnUploadFileInfo.RemoveAt(0);
                        logger.ErrorFormat(MessageBox.GetInstance.getMessage("ASU-LOG-002-004"), _file);
                        new ImageUploadController().ShowBalloon(ImageUploadController.ShowBalloonType.error, MessageBox.GetInstance.getMessage("ASU-ASC-002-013", _file));
                    }
                    logger.Info("画像ファイルアップロード処理 終了 残枚数=" + CurrentVariable.GetInstance.LstUnUploadFileInfo.Count);
                    // Called from the worker thread after every file, so the remaining count in
                    // the tooltip follows the queue.
                    UpdateTips();
                } while (0 < CurrentVariable.GetInstance.LstUnUploadFileInfo.Count);
                logger.Debug("▲▲▲画像アップロード終了▲▲▲");
            }
            logger.Info("画像ファイルアップロード処理 終了");
        }

        /// <summary>
        /// 画像ファイルアップロード終了処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void _imgUploadBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            logger.Info("画像ファイルアップロード終了処理 開始");
            // Status and tray icon are reset before any branching. The retry and re-login branches
            // set the animated icon again before they restart the worker.
            CurrentVariable.GetInstance.ImageUploadInfo.ImageUploadStatus = IMAGE_UPLOAD_STATUS.INACTIVE;
            // EndChangeUploadIcon detaches the timer handler and restores the normal icon, so a
            // later StartChangeUploadIcon subscribes afresh.
            EndChangeUploadIcon();
            UpdateTips();

            if (null != e.Error)
            {
                logger.ErrorFormat("Message:{0} Source:{1} StackTrace:{2}", e.Error.Message, e.Error.Source, e.Error.StackTrace);
            }
            else if (e.Cancelled)
            {
                logger.Info("画像ファイルアップロード処理がキャンセルされました。");
            }
            else
            {
                if (null != e.Result)
                {
                    ImageUploadController _imgCtr = new ImageUploadController();
                    // The finish codes are int constants. Any unlisted code, including
                    // FATAL_ERROR, falls to default, which shows an error and shuts down.
                    switch ((int)e.Result)
                    {
                        case IMAGE_UPLOAD_FINISH_CODES.UPLOAD_FINISH_STS_NORMAL:
                            _imgCtr.ShowBalloon(ImageUploadController.ShowBalloonType.end, string.Empty);
                            break;
                        case IMAGE_UPLOAD_FINISH_CODES.UPLOAD_FINISH_STS_APP_NG:
                            // Unlike the album-list retry, this branch does not set Reconnected,
                            // so the retry uses the proxy settings already in place.
                            if (ShowAlertDialog())
                            {
                                StartChangeUploadIcon();
                                UpdateTips();
                                _imgCtr.ShowBalloon(ImageUploadController.ShowBalloonType.start, string.Empty);
                                // The worker restarts from its own completion handler, where
                                // IsBusy is already false, and carries on with the item still at
                                // the head of the list.
                                this._imgUploadBackgroundWorker.RunWorkerAsync();
                            }
                            else
                            {
                                Application.Current.Shutdown();
                            }
                            break;
                        case IMAGE_UPLOAD_FINISH_CODES.UPLOAD_FINISH_STS_SID_ERROR:
                            this.Visibility = System.Windows.Visibility.Visible;
                            MessageBox.GetInstance.ShowMsg(MessageBox.GetInstance.getMessage("ASU-ASC-003-001"), MSG_TYPE.Information, this);
                            CurrentVariable.GetInstance.CurrentSessionId = string.Empty;
                            // Same re-login sequence as validation code 4: the session is cleared,
                            // the connection restarted, and the login window shown with the user
                            // ID locked.
                            int _ret = new WipeConnectionController().DoWIPEConnection(WIPE_CONNECTION_HELPER_NO.START_WIPE_CONNECTION);
                            if (WIPE_RESULT_CODES.NO_ERROR == _ret)
                            {
                                if (ShowLoginWindow())
                                {
                                    StartChangeUploadIcon();
                                    UpdateTips();
                                    _imgCtr.ShowBalloon(ImageUploadController.ShowBalloonType.start, string.Empty);
                                    this._imgUploadBackgroundWorker.RunWorkerAsync();
                                }
                            }
                            break;
                        default:
                            this.Visibility = System.Windows.Visibility.Visible;
                            MessageBox.GetInstance.ShowMsg(MessageBox.GetInstance.getMessage("ASU-ASC-999-001"), MSG_TYPE.Information, this);
                            Application.Current.Shutdown();
                            break;
                    }
                }
            }
            // A final tooltip refresh after whichever branch ran, including a restart that has
            // just set the animated icon.
            UpdateTips();

            logger.Info("画像ファイルアップロード終了処理 終了");
        }

        #endregion

        #region ウインドウボタン処理

        /// <summary>
        /// ウインドウ最小化ボタン処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void but_CloseUploadApp_Click(object sender, RoutedEventArgs e)
        {
            logger.Info("スライドショー画面最小化ボタンクリック 開始");

            try
            {
                // When the shared tray icon exists, the window is only hidden and both storyboards
                // are paused, so the slideshow resumes where it stopped when the tray double-click
                // or the restart menu shows the window again.
                if(null != CurrentVariable.GetInstance.NotifyIcon){
                    this.waitStoryboard.Pause();
                    this.fadeInStoryboard.Pause();
                    this.Visibility = System.Windows.Visibility.Hidden;
                }else{
                    // With no tray icon, the button closes the window, which raises Closing and
                    // Closed and so saves the position and the album selection.
                    this.Close();
                }
            }
            catch(Exception _e)
            {
                logger.ErrorFormat("Message:{0} Source:{1} StackTrace:{2}", _e.Message, _e.Source, _e.StackTrace);
            }

            logger.Info("スライドショー画面最小化ボタンクリック 終了");
        } 

        #endregion

        /// <summary>
        /// ウインドウドラッグ処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void ViewerGadget_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws unless the left button is down, which holds in this handler. It
            // returns only when the drag ends, so the position read next is the final one.
            this.DragMove();

            // 移動後の位置を記憶する
            this.windowLeftLocation = this.Left;
            // Only these recorded fields are saved on close. Other ways of moving the window do
            // not update them.
            this.windowTopLocation = this.Top;
        }

        #region ウインドウ処理

        /// <summary>
        /// 本棚画面表示処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void but_OpenAlbumList_Click(object sender, RoutedEventArgs e)
        {
            logger.Info("スライドショー画面 本棚画面表示ボタンクリック 開始");

            try
            {
                // Exceptions from opening or switching the album viewer are logged, so the button
                // never brings the gadget down.
                this.openAlbumListView();
            }
            catch (Exception _e)
            {
                logger.ErrorFormat("Message:{0} Source:{1} StackTrace:{2}", _e.Message, _e.Source, _e.StackTrace);
            }

            logger.Info("スライドショー画面 本棚画面表示ボタンクリック 終了");
        }

        /// <summary>
        /// ダブルクリック処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void ViewerGadget_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            logger.Info("スライドショー画面ダブルクリック 開始");

            // Marked handled so that no other handler processes this double-click.
            e.Handled = true;

            try
            {
                this.openAlbumListView();
            }
            catch (Exception _e)
            {
                logger.ErrorFormat("Message:{0} Source:{1} StackTrace:{2}", _e.Message, _e.Source, _e.StackTrace);
            }

            logger.Info("スライドショー画面ダブルクリック 終了");
        }

        /// <summary>
        /// 環境設定画面ボタン処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void but_Setting_Click(object sender, RoutedEventArgs e)
        {
            logger.Info("スライドショー画面 環境設定ボタンクリック 開始");

            try
            {
                // Saves the current album selection before opening settings, because
                // SetEnvironment reselects the combo item matching PreAlbumID once settings are
                // applied. If nothing is selected, the cast yields null and .Tag throws, and the
                // catch logs the exception without opening the window.
                CurrentVariable.GetInstance.PreAlbumID = ((ComboBoxItem)this.cob_AlbumSelect.SelectedItem).Tag.ToString();
                CurrentVariable.GetInstance.ImageUploadInfo.PreImageCheckStatus = 99;
                // Only one settings window exists at a time: an open one found among the
                // application's windows is activated instead of a second one being created.
                SettingWindow w = Application.Current.Windows.OfType<SettingWindow>().FirstOrDefault();
                if (null == w)
                {
                    w = new SettingWindow();
                    // The settings window's OK and Apply events are forwarded to SetEnvironment
                    // through the handlers below, so the gadget reapplies its settings whenever
                    // either button is pressed.
                    w.ApplyConfigSettingsEvent += new SettingWindow.ApplyConfigSettingsEventHandler(this.w_ApplyConfigSettingsEvent);
                    w.OkConfigSettingsEvent += new SettingWindow.OkConfigSettingsEventHandler(this.w_OkConfigSettingsEvent);
                    w.Show();
                }
                else
                {
                    w.Activate();
                }
            }
            catch (Exception _e)
            {
                logger.ErrorFormat("Message:{0} Source:{1} StackTrace:{2}", _e.Message, _e.Source, _e.StackTrace);
            }

            logger.Info("スライドショー画面 環境設定ボタンクリック 終了");
        }

        /// <summary>
        /// イベント 環境設定のＯＫボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void w_OkConfigSettingsEvent(object sender, RoutedEventArgs e)
        {
            // Applies the new settings to this gadget first, then re-raises the event from this
            // window with the same arguments. Subscribers therefore see the change after the
            // gadget has already applied it.
            SetEnvironment();
            e.Handled = true;
            // Invoked without a null check, so this window's OkConfigSettingsEvent needs a
            // subscriber before the settings window raises OK.
            this.OkConfigSettingsEvent(sender, e);
        }

        /// <summary>
        /// イベント 環境設定の適用ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void w_ApplyConfigSettingsEvent(object sender, RoutedEventArgs e)
        {
            // Same forwarding as OK, for the Apply button of the settings or album viewer window.
            SetEnvironment();
            e.Handled = true;
            this.ApplyConfigSettingsEvent(sender, e);
        }

        /// <summary>
        /// リンクエリアクリック処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void LinkAreaClick(object sender, RoutedEventArgs e)
        {
            logger.Info("スライドショー画面 リンクエリアクリック 開始");

            try
            {
                // With UseShellExecute set to true, the URI is handed to the shell, which opens it
                // with the default handler for its scheme. linkUri is set, and this handler
                // attached, only when a campaign URI is configured.
                System.Diagnostics.Process.Start(new ProcessStartInfo(linkUri) { UseShellExecute = true });
            }
            catch(Exception _e)
            {
                logger.ErrorFormat("Message:{0} Source:{1} StackTrace:{2}", _e.Message, _e.Source, _e.StackTrace);
            }

            logger.Info("スライドショー画面 リンクエリアクリック 終了");
        }

        #endregion

        #region タスクトレイアイコン処理

        /// <summary>
        /// タスクトレイに表示するアイコン
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            logger.Info("通知アイコン マウスダブルクリック 開始");

            try
            {
                // 左ボタンクリックの場合
                if (e.Button == MouseButtons.Left)
                {
                    // A left double-click restores the window to normal and resumes storyboards
                    // paused by the close button. A right double-click only sets
                    // booRightDoubleClicked.
                    this.Visibility = System.Windows.Visibility.Visible;
                    this.WindowState = System.Windows.WindowState.Normal;
                    if (this.waitStoryboard.GetIsPaused()) this.waitStoryboard.Resume();
                    if (this.fadeInStoryboard.GetIsPaused()) this.fadeInStoryboard.Resume();
                }
                //右ボタンかの場合ダブルクリックはの場合は表示しないためのFlagを立てます。
                if (e.Button == MouseButtons.Right)
                {
                    // notifyIcon_MouseUp reads this flag on the following right-button release and
                    // hides the context menu that the right click opened.
                    booRightDoubleClicked = true;
                }
            }
            catch (Exception _e)
            {
                logger.ErrorFormat("Message:{0} Source:{1} StackTrace:{2}", _e.Message, _e.Source, _e.StackTrace);
            }
            finally
            {
                // Activate runs in finally, so the window is brought forward even if restoring it
                // threw.
                Activate();
            }

            logger.Info("通知アイコン マウスダブルクリック 終了");
        }

        /// <summary>
        /// タスクトレイに表示するアイコン
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void notifyIcon_MouseUp(object sender, MouseEventArgs e)
        {
            logger.Info("通知アイコン マウスアップ 開始");

            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // The flag is consumed once: it hides the menu for one right-button release
                    // and is then cleared, so later single right clicks show the menu normally.
                    if (booRightDoubleClicked)
                    {
                        logger.Debug("マウスDoubleClickの後、ContextMenuStripを非表示にする");
                        // Hides the context menu that the right-button release would otherwise
                        // leave open after a right double-click.
                        this.notifyIcon.ContextMenuStrip.Visible = false;
                        booRightDoubleClicked = false;
                    }
                }
            }
            catch (Exception _e)
            {
                logger.ErrorFormat("Message:{0} Source:{1} StackTrace:{2}", _e.Message, _e.Source, _e.StackTrace);
            }
            logger.Info("通知アイコン マウスアップ 終了");
        }

        /// <summary>
        /// 再表示メニューアイテムクリック処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void ReStart(object sender, EventArgs e)
        {
            logger.Info("タスクトレイガジェット再開 開始");

            try
            {
                // Same restore sequence as the tray's left double-click, reached through the
                // restart item of the tray menu.
                this.Visibility = System.Windows.Visibility.Visible;
                this.WindowState = System.Windows.WindowState.Normal;
                // Only a storyboard that the close button paused is resumed.
                if (this.waitStoryboard.GetIsPaused()) this.waitStoryboard.Resume();
                if (this.fadeInStoryboard.GetIsPaused()) this.fadeInStoryboard.Resume();
            }
            catch (Exception _e)
            {
                logger.ErrorFormat("Message:{0} Source:{1} StackTrace:{2}", _e.Message, _e.Source, _e.StackTrace);
            }
            finally
            {
                Activate();
            }

            logger.Info("タスクトレイガジェット再開 終了");
        }

        /// <summary>
        /// 終了メニューアイテムクリック処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void ExitGadget(object sender, EventArgs e)
        {
            logger.Info("タスクトレイガジェット終了 開始");

            try
            {
                // Cancels the workers, closes the window and then shuts down in finally even if
                // Close throws. Closing raises Window_Closing and ViewerGadget_Closed, which save
                // the position and the album ID.
                this._imgUploadBackgroundWorker.CancelAsync();
                this._imgDwnloadBackgroundWorker.CancelAsync();
                this._albumDwnloadBackgroundWorker.CancelAsync();
                this._imgValidationBackgroundWorker.CancelAsync();
                // Close comes before Shutdown so that the Closing and Closed handlers run while
                // the application is still alive.
                this.Close();
            }
            catch (Exception _e)
            {
                logger.ErrorFormat("Message:{0} Source:{1} StackTrace:{2}", _e.Message, _e.Source, _e.StackTrace);
            }
            finally
            {
                // Shutdown in finally ends the application even when cancelling a worker or
                // closing the window throws.
                Application.Current.Shutdown();
            }

            logger.Info("タスクトレイガジェット終了 終了");
        }

        #endregion

        #region スライドショー

        /// <summary>
        /// スライドショー表示時間
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void WaitAnimation(object sender, EventArgs e)
        {
            Debug.WriteLine("WaitAnimation Called");
            try
            {
                // Returns early before slideShowSet has created the animations, and whenever the
                // slideshow is stopped. Otherwise it preloads photoFilePathList[photoIndex] into
                // the frame behind, advances the index in the load callback and restarts
                // waitStoryboard, so SlideShowAnimation runs after displayTime.
                if (null == this.waitAnimation || this.isSlideShowStop)
                {
                    Debug.WriteLine("waitAnimation is Null");
                }
                else
                {
                    //スライド間の時間を再セットする
                    this.waitAnimation.Duration = new Duration(TimeSpan.FromMilliseconds(this.displayTime));
                    // Durations are reapplied on every cycle, so a displayTime changed by
                    // SetEnvironment takes effect on the next hold. For example, a 5000 ms setting
                    // gives a 5-second hold before each 200 ms cross-fade.
                    this.fadeInAnimation.Duration = new Duration(TimeSpan.FromMilliseconds(this.animationTime));

                    logger.Debug("photoFilePathList.Count = " + this.photoFilePathList.Count + ", this.photoIndex = " + this.photoIndex);
                    // The index is compared with the count on every call, because a reload can
                    // replace the list between cycles.
                    if (this.photoIndex < this.photoFilePathList.Count)
                    {
                        // The frame with the higher ZIndex is the one on screen, and the other
                        // frame is loaded. SlideShowAnimation swaps the two ZIndex values on every
                        // slide, so the roles alternate.
                        if (Panel.GetZIndex(bod_SlideShowFrame) > Panel.GetZIndex(bod_AlternateSlideShowFrame))
                        {
                            // “slideshow” canvas is in front means “alt-slideshow”
                            // image is background.
                                if (!isAltSlideshowUpadating)
                                {
                                    logger.Debug("AltSlideshow is Not Upadating");
                                    // The flag stays set until the callback ends. A second
                                    // WaitAnimation call before the download finishes therefore
                                    // skips the load instead of starting another one into the same
                                    // frame.
                                    isAltSlideshowUpadating = true;
                                    isAltSlideshowError = false;
                                    logger.Debug("裏画像読込み開始" + this.photoFilePathList[photoIndex].ToString());
                                    WebClient client = new WebClient();
                                    // The bitmap is created here but initialized only inside the
                                    // callback, once the response stream is available.
                                    BitmapImage bitmapImage = new BitmapImage();
                                    client.OpenReadCompleted += delegate(object _sender, OpenReadCompletedEventArgs _e)
                                    {
                                        logger.Debug("裏側の画像セットイベント開始");
                                        // A callback that arrives after the slideshow was stopped
                                        // by an album or range change is ignored. An image from
                                        // the old album is not shown, and photoIndex is not moved.
                                        if (!this.isSlideShowStop)
                                        {
                                            // A failed download sets the error flag.
                                            // SlideShowAnimation then refuses to fade to this
                                            // frame and calls WaitAnimation again, which preloads
                                            // the next URL.
                                            if (_e.Error != null)
                                            {
                                                logger.Debug("裏画像読込みエラー");
                                                // error loading image => skip slide
                                                isAltSlideshowError = true;
                                            }
                                            else
                                            {
                                                bitmapImage.BeginInit();
                                                // OnLoad decodes the whole stream during EndInit, so
                                                // the stream can be closed right after it.
                                                bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                                                bitmapImage.StreamSource = _e.Result;
                                                bitmapImage.EndInit();
                                                _e.Result.Close();
                                                logger.Debug("裏画像セット");
                                                this.ima_AlternateSlideShowPhoto.Source = bitmapImage;
                                                // The loaded frame stays transparent behind the
                                                // visible one until the fade storyboard takes its
                                                // opacity from 0 to 1.
                                                this.bod_AlternateSlideShowFrame.Opacity = 0;
                                            }
                                            // The index advances even after a failed load, so a
                                            // broken URL is skipped, not retried. For example,
                                            // with 3 URLs and a failure at index 2, the index
                                            // becomes 3 and the end-of-list branch runs.
                                            ++this.photoIndex;

                                            // At the end of the list, all-albums mode requests a
                                            // new album list. Its completion rebuilds the URL list
                                            // from a freshly shuffled first album and sets
                                            // photoIndex back to 0. Single-album mode wraps to 0
                                            // and repeats the same album.
                                            if (photoFilePathList.Count <= photoIndex)
                                            {
                                                // PreAlbumRange is the range that
                                                // createSlideShowAlbum last built from, so the
                                                // decision follows the list actually being shown.
                                                if (CONST.ALL_ALBUMS == CurrentVariable.GetInstance.SlideShowInfo.PreAlbumRange)
                                                {
                                                    // All Image ,Re Download 
                                                    while (_albumDwnloadBackgroundWorker.IsBusy) {
                                                        DoEvents();
                                                        Debug.WriteLine("Wait for AlbumDownload");
                                                    }
                                                    // Unlike the first-image callback in StartSlideShow,
                                                    // this one does not wait for the reload to finish.
                                                    // The next WaitAnimation call can therefore run
                                                    // before the new URL list is in place.
                                                    _albumDwnloadBackgroundWorker.RunWorkerAsync();
                                                }
                                                else
                                                {
                                                    photoIndex = 0;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            logger.Debug("スライドショー停止中");
                                        }

                                        // The loading flag is cleared on every path, including
                                        // after a stop, so the frame is free for the next preload.
                                        isAltSlideshowUpadating = false;
                                    };
                                    try
                                    {
                                        // A URI that cannot be built or a request that cannot be
                                        // started is logged here and does not reach the outer
                                        // catch.
                                        client.OpenReadAsync(new Uri(photoFilePathList[photoIndex].ToString()));
                                    }
                                    catch
                                    {
                                        logger.Error("スライドショー画像読み込みエラー");
                                    }
                                }
                                else
                                {
                                    logger.Debug("スライドショー画像読み込み中のため裏画像スキップ");
                                }
                        }
                        else
                        {
                            // “alt-slideshow” canvas is in front means “slideshow”
                            // image is background.
                                if (!isSlideshowUpadating)
                                {
                                    // Mirror of the branch above with the roles swapped:
                                    // ima_SlideShowPhoto, bod_SlideShowFrame and the isSlideshow
                                    // flags belong to the frame behind.
                                    logger.Debug("Slideshow is Not Upadating");
                                    isSlideshowUpadating = true;
                                    isSlideshowError = false;
                                    logger.Debug("表画像読込み開始" + this.photoFilePathList[photoIndex].ToString());
                                    WebClient client = new WebClient();
                                    BitmapImage bitmapImage = new BitmapImage();
                                    client.OpenReadCompleted += delegate(object _sender, OpenReadCompletedEventArgs _e)
                                    {
                                        logger.Debug("表側の画像セットイベント開始");
                                        if (!this.isSlideShowStop)
                                        {
                                            if (_e.Error != null)
                                            {
                                                logger.Debug("表画像読込みエラー");
                                                // error loading image => skip slide
                                                isSlideshowError = true;
                                            }
                                            else
                                            {
                                                bitmapImage.BeginInit();
                                                bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                                                bitmapImage.StreamSource = _e.Result;
                                                bitmapImage.EndInit();
                                                _e.Result.Close();
                                                logger.Debug("表画像セット");
                                                this.ima_SlideShowPhoto.Source = bitmapImage;
                                                this.bod_SlideShowFrame.Opacity = 0;
                                            }
                                            ++this.photoIndex;

                                            if (photoFilePathList.Count <= photoIndex)
                                            {
                                                if (CONST.ALL_ALBUMS == CurrentVariable.GetInstance.SlideShowInfo.PreAlbumRange)
                                                {
                                                    // All Image ,Re Download 
                                                    while (_albumDwnloadBackgroundWorker.IsBusy) {
                                                        DoEvents();
                                                        Debug.WriteLine("Wait for AlbumDownload");
                                                    }
                                                    _albumDwnloadBackgroundWorker.RunWorkerAsync();
                                                }
                                                else
                                                {
                                                    photoIndex = 0;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            logger.Debug("スライドショー停止中");
                                        }
                                        // The loading flag is cleared on every path here as well,
                                        // so the front-frame role can be loaded again on a later
                                        // cycle.
                                        isSlideshowUpadating = false;
                                    };
                                    try
                                    {
                                        client.OpenReadAsync(new Uri(photoFilePathList[photoIndex].ToString()));
                                    }
                                    catch
                                    {
                                        logger.Error("スライドショー画像読み込みエラー");
                                    }
                                }
                                else
                                {
                                    logger.Debug("スライドショー画像読み込み中のため表画像スキップ");
                                }
                        }
                    }
                    else
                    {
                        // Past the last image while the all-albums reload is pending: nothing is
                        // loaded, and both frames count as failed, so SlideShowAnimation keeps the
                        // current image until the reload resets photoIndex to 0.
                        isSlideshowError = isAltSlideshowError = true;
                    }

                    // The hold is restarted even when no new load started, so the cycle keeps
                    // running while a frame is still loading or the list is being reloaded.
                    if (!this.isSlideShowStop)
                    {
                        // The hold animation targets the window's own Opacity and animates it from
                        // 1 to 1, so nothing visible changes. It only makes waitStoryboard last
                        // displayTime and then raise Completed.
                        Storyboard.SetTarget(this.waitAnimation, this);
                        Debug.WriteLine("Storyboard.SetTarget Done");
                        Storyboard.SetTargetProperty(this.waitAnimation, new PropertyPath(Panel.OpacityProperty));
                        Debug.WriteLine("Storyboard.SetTargetProperty Done");
                        Debug.WriteLine("waitStoryboard.Begin");

                        // Begin restarts the storyboard from zero each time. Its Completed event
                        // calls SlideShowAnimation.
                        this.waitStoryboard.Begin();
                    }
                }
            }
            catch(Exception _e)
            {
                logger.ErrorFormat("Message:{0} Source:{1} StackTrace:{2}", _e.Message, _e.Source, _e.StackTrace);
                // Only the front-frame flag is reset here. The alternate-frame flag is cleared
                // only by its own load callback.
                isSlideshowUpadating = false;
            }
        }

        /// <summary>
        /// 画像ダウンロード失敗処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void bitmapImage_DownloadFailed(object sender, ExceptionEventArgs e)
        {
            logger.ErrorFormat("Message:{0} Source:{1}", e.ErrorException.Message, e.ErrorException.Source);
        }

        /// <summary>
        /// 画像デコード失敗処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void bitmapImage_DecodeFailed(object sender, ExceptionEventArgs e)
        {
            logger.ErrorFormat("Message:{0} Source:{1}", e.ErrorException.Message, e.ErrorException.Source);
        }

        /// <summary>
        /// スライドショー中処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void SlideShowAnimation(object sender, EventArgs e)
        {
            Debug.WriteLine("SlideShowAnimation called");
            // Runs when the hold ends. If the frame behind has loaded and did not fail, the frames
            // swap and cross-fade, and the fade's Completed event calls WaitAnimation. If it is
            // still loading or failed, WaitAnimation is called at once, which keeps the current
            // image for another hold and, after a failure, preloads the next URL.
            if (!this.isSlideShowStop)
            {
                FrameworkElement topFrame;
                FrameworkElement bottomFrame;
                // The comparison matches the one in WaitAnimation, so this method fades to the
                // frame that WaitAnimation loaded.
                if (Panel.GetZIndex(bod_SlideShowFrame) > Panel.GetZIndex(bod_AlternateSlideShowFrame))
                {
                    // Both flags must be clear. A frame that is still loading or whose last load
                    // failed is never faded in.
                    if (!isAltSlideshowUpadating && !isAltSlideshowError)
                    {
                        Debug.WriteLine("Alt Slideshow Image is not Upadating set image");
                        // ZIndex is swapped before the fade starts, so the next WaitAnimation call
                        // loads into the frame that has just gone behind.
                        Panel.SetZIndex(bod_SlideShowFrame, 0);
                        Panel.SetZIndex(bod_AlternateSlideShowFrame, 1);

                        topFrame = this.bod_AlternateSlideShowFrame;
                        bottomFrame = this.bod_SlideShowFrame;

                        // Targets are rebound on each swap, because the same two animations serve
                        // both frames: the new front frame fades from 0 to 1, and the old one from
                        // 1 to 0.
                        Storyboard.SetTarget(this.fadeInAnimation, topFrame);
                        Storyboard.SetTargetProperty(this.fadeInAnimation, new PropertyPath(Panel.OpacityProperty));
                        Storyboard.SetTarget(this.fadeOutAnimation, bottomFrame);
                        Storyboard.SetTargetProperty(this.fadeOutAnimation, new PropertyPath(Panel.OpacityProperty));

                        // The fade storyboard holds both animations, so its single Completed event
                        // marks the end of the cross-fade and leads to WaitAnimation.
                        this.fadeInStoryboard.Begin();
                    }
                    else
                    {
                        Debug.WriteLine("WaitAnimation in SlideShowAnimation (Alt is Background)");
                        // Skipping the fade keeps the current image on screen for one more hold
                        // period.
                        this.WaitAnimation(null, null);
                    }
                }
                else
                {
                    if (!isSlideshowUpadating && !isSlideshowError)
                    {
                        Debug.WriteLine("Slideshow Image is not Upadating set image");
                        Panel.SetZIndex(bod_SlideShowFrame, 1);
                        Panel.SetZIndex(bod_AlternateSlideShowFrame, 0);

                        topFrame = this.bod_SlideShowFrame;
                        bottomFrame = this.bod_AlternateSlideShowFrame;

                        Storyboard.SetTarget(this.fadeInAnimation, topFrame);
                        Storyboard.SetTargetProperty(this.fadeInAnimation, new PropertyPath(Panel.OpacityProperty));
                        Storyboard.SetTarget(this.fadeOutAnimation, bottomFrame);
                        Storyboard.SetTargetProperty(this.fadeOutAnimation, new PropertyPath(Panel.OpacityProperty));

                        this.fadeInStoryboard.Begin();
                    }
                    else
                    {
                        Debug.WriteLine("WaitAnimation in SlideShowAnimation (Alt is Foreground)");
                        this.WaitAnimation(null, null);
                    }
                }
            }
        }

        /// <summary>
        /// タイムチェック
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void TimeSpanCheck(object sender, EventArgs e)
        {
            logger.Info("アップロード促進画像表示タイマー 開始");

            // Works as a one-shot startup timer. While the album download is busy, the interval is
            // cut to 1 second and the timer keeps ticking. Once the download is idle,
            // StartSlideShow is called if an album ID is remembered, and the timer stops for good.
            try
            {
                //アルバムがダウンロードできてなかったらタイマーを延期させる
                if (this._albumDwnloadBackgroundWorker.IsBusy)
                {
                    // For example, if the download is still busy at the first 10-second tick, the
                    // timer retries every second until the download finishes.
                    this.timeSpanChecker.Interval = TimeSpan.FromSeconds(1);
                }
                else
                {
                    //アルバムがセットされていたら下記したの処理を実行する
                    if (string.Empty != CurrentVariable.GetInstance.PreAlbumID)
                    {
                        Debug.WriteLine("StartSlideShow() called in TimeSpanCheck");
                        StartSlideShow();
                    }
                    // Stopping the timer turns IsEnabled false. From then on, DropDownClosed
                    // accepts selections and the image-list completion starts the slideshow
                    // itself.
                    this.timeSpanChecker.Stop();
                }
            }
            catch(Exception _e)
            {
                logger.ErrorFormat("Message:{0} Source:{1} StackTrace:{2}", _e.Message, _e.Source, _e.StackTrace);
            }

            logger.Info("アップロード促進画像表示タイマー 終了");
        }

        #endregion

        #region システムイベント

        /// <summary>
        /// セッションスイッチ処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void SystemEvents_SessionSwitch(object sender, SessionSwitchEventArgs e)
        {
            logger.Info("ユーザーセッション切替 開始" + e.Reason);

            try
            {
                // ConsoleDisconnect, SessionLogon and SessionLogoff all end the application. Every
                // other reason falls to default and is ignored.
                switch (e.Reason)
                {
                    case SessionSwitchReason.ConsoleDisconnect:
                    case SessionSwitchReason.SessionLogon:
                    case SessionSwitchReason.SessionLogoff:
                        this._imgUploadBackgroundWorker.CancelAsync();
                        this._imgDwnloadBackgroundWorker.CancelAsync();
                        this._albumDwnloadBackgroundWorker.CancelAsync();
                        this._imgValidationBackgroundWorker.CancelAsync();
                        // Set before Shutdown is called. Nothing in this class reads this value.
                        CurrentVariable.GetInstance.IsListSavingAutomatically = true;
                        logger.Info("ListSavingAutomatically is = " + CurrentVariable.GetInstance.IsListSavingAutomatically);
                        // Shutdown closes the windows, so Window_Closing and ViewerGadget_Closed
                        // still run and save the position and the album ID.
                        Application.Current.Shutdown();
                        break;
                    default:
                        break;
                }
            }
            catch (InvalidOperationException _e)
            {
                logger.ErrorFormat("Message:{0} Source:{1} StackTrace:{2}", _e.Message, _e.Source, _e.StackTrace);
            }

            logger.Info("ユーザーセッション切替 終了");
        }

        /// <summary>
        /// セッション終了時処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void SystemEvents_SessionEnding(object sender, SessionEndingEventArgs e)
        {
            logger.Info("ユーザーセッション終了 開始");

            try
            {
                // Logoff and system shutdown only request cancellation. The finally block then
                // runs for every reason, including ones not listed, and saves the album ID and the
                // pending list.
                switch (e.Reason)
                {
                    // ユーザーがログオフします
                    case SessionEndReasons.Logoff:
                        logger.Info("ログオフされました。" + e.Reason);
                        this._imgUploadBackgroundWorker.CancelAsync();
                        this._imgDwnloadBackgroundWorker.CancelAsync();
                        this._albumDwnloadBackgroundWorker.CancelAsync();
                        this._imgValidationBackgroundWorker.CancelAsync();
                        break;
                    case SessionEndReasons.SystemShutdown:
                        logger.Info("オペレーティングシステムがシャットダウンされました。" + e.Reason);
                        this._imgUploadBackgroundWorker.CancelAsync();
                        this._imgDwnloadBackgroundWorker.CancelAsync();
                        this._albumDwnloadBackgroundWorker.CancelAsync();
                        this._imgValidationBackgroundWorker.CancelAsync();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception _e)
            {
                logger.ErrorFormat("Message:{0} Source:{1} StackTrace:{2}", _e.Message, _e.Source, _e.StackTrace);
            }
            finally
            {
                logger.Info("ユーザ情報設定ファイル保存　開始");
                try
                {
                    // Only an existing settings file is updated: it is loaded from disk, its
                    // PreviousAlbumID node is set to PreAlbumID, and it is written back.
                    if (File.Exists(CurrentVariable.GetInstance.UserSettingsFile))
                    {
                        //UserSettingsファイルの値を取得する。
                        System.Windows.Data.XmlDataProvider _userSettingsDP = (System.Windows.Data.XmlDataProvider)Application.Current.FindResource("UserSettings");

                        if (null != _userSettingsDP)
                        {
                            XmlDocument _doc = new XmlDocument();
                            // The XML is reloaded from the file rather than taken from the
                            // UserSettings resource, so only this one node changes and the rest of
                            // the file stays as it is on disk.
                            _doc.Load(CurrentVariable.GetInstance.UserSettingsFile);

                            new UpDate_GlobalValues_UserSettings().UpDateXmlNode(_doc, "PreviousAlbumID", CurrentVariable.GetInstance.PreAlbumID);
                            _doc.Save(CurrentVariable.GetInstance.UserSettingsFile);
                        }

                    }
                }
                catch (Exception _e)
                {
                    logger.ErrorFormat("Message:{0} Source:{1} StackTrace:{2}", _e.Message, _e.Source, _e.StackTrace);
                }
                logger.Info("ユーザ情報設定ファイル保存　終了");

                logger.Info("アップロード未処理リスト情報に、" + CurrentVariable.GetInstance.LstUnUploadFileInfo.Count +
                                 "件存在します。");

                try
                {
                    // With files still pending, a Yes/No box that defaults to No asks whether to
                    // keep them. Yes writes the pending list file for the next Loaded to resume,
                    // and No deletes it.
                    if (0 < CurrentVariable.GetInstance.LstUnUploadFileInfo.Count)
                    {
                        var _rst = System.Windows.MessageBox.Show(
                            MessageBox.GetInstance.getMessage("ASU-ASC-005-001"),
                            string.Empty,
                            MessageBoxButton.YesNo,
                            MessageBoxImage.Warning,
                            MessageBoxResult.No,
                            MessageBoxOptions.None);
                        // The box is modal, so the pending file is written or deleted before the
                        // handler returns to the session-ending sequence.
                        if (_rst.Equals(MessageBoxResult.Yes))
                        {
                            logger.Info("「アップロード未処理リストファイル」を保存します。");
                            new ImageUploadController().writeUnUploadFile();
                        }
                        else
                        {
                            logger.Info("「アップロード未処理リストファイル」を削除します。");
                            File.Delete(CurrentVariable.GetInstance.ImageUploadInfo.UnUploadFile);
                        }
                    }
                    else
                    {
                        // With nothing pending, a leftover file is deleted, so the next start has
                        // nothing to resume.
                        if (File.Exists(CurrentVariable.GetInstance.ImageUploadInfo.UnUploadFile))
                        {
                            logger.Info("「アップロード未処理リストファイル」を削除します。");
                            File.Delete(CurrentVariable.GetInstance.ImageUploadInfo.UnUploadFile);
                        }
                    }
                }
                catch (Exception _e)
                {
                    logger.ErrorFormat("Message:{0} Source:{1} StackTrace:{2}", _e.Message, _e.Source, _e.StackTrace);
                }
            }

            logger.Info("ユーザーセッション終了 終了");
        }

        /// <summary>
        /// ネットワーク接続ステータスイベント処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">ネットワークイベントパラメータ</param>
        private void NetworkChange_NetworkAvailabilityChanged(object sender, NetworkAvailabilityEventArgs e)
        {
            logger.Info("ネットワーク接続ステータス変更 開始");

            // Cancellation is requested only on loss of the network, and nothing restarts when it
            // returns. The next retry dialog or user action starts the workers again.
            if (!e.IsAvailable)
            {
                try
                {
                    // A worker that is not running ignores CancelAsync, so all four can be
                    // cancelled whatever their state.
                    this._imgUploadBackgroundWorker.CancelAsync();
                    this._imgDwnloadBackgroundWorker.CancelAsync();
                    this._albumDwnloadBackgroundWorker.CancelAsync();
                    this._imgValidationBackgroundWorker.CancelAsync();
                }
                catch (InvalidOperationException ioe)
                {
                    logger.ErrorFormat("Message:{0} Source:{1} StackTrace:{2}", ioe.Message, ioe.Source, ioe.StackTrace);
                }

                logger.Info("ネットワークが切断されました。");
            }

            logger.Info("ネットワーク接続ステータス変更 終了");
        }
        #endregion

        #region その他のメソッド
        /// <summary>
        /// スライドショー準備
        /// </summary>
        private void slideShowSet()
        {
            // displayTime comes from the settings in milliseconds. animationTime keeps its field
            // value of 200, because no code in this class assigns it.
            this.displayTime = CurrentVariable.GetInstance.SlideShowInfo.TimeSpan;

            // The fade-in takes the new front frame from fully transparent to fully opaque over
            // animationTime.
            this.fadeInAnimation = new DoubleAnimation();
            this.fadeInAnimation.From = 0;
            this.fadeInAnimation.To = 1;
            this.fadeInAnimation.Duration = new Duration(TimeSpan.FromMilliseconds(this.animationTime));
            this.fadeInStoryboard = new Storyboard();
            this.fadeInStoryboard.Children.Add(this.fadeInAnimation);
            // When the cross-fade completes, WaitAnimation preloads the next image and starts the
            // hold. This link and the one below form the slideshow loop.
            this.fadeInStoryboard.Completed += new EventHandler(this.WaitAnimation);

            this.fadeOutAnimation = new DoubleAnimation();
            this.fadeOutAnimation.From = 1;
            this.fadeOutAnimation.To = 0;
            this.fadeOutAnimation.Duration = new Duration(TimeSpan.FromMilliseconds(this.animationTime));
            // The fade-out shares the fade-in storyboard, so both run together and one Completed
            // event ends the cross-fade.
            this.fadeInStoryboard.Children.Add(this.fadeOutAnimation);

            this.waitAnimation = new DoubleAnimation();
            // From and To are both 1, so the hold changes nothing on screen and only sets how long
            // each image stays up.
            this.waitAnimation.From = 1;
            this.waitAnimation.To = 1;
            this.waitAnimation.Duration = new Duration(TimeSpan.FromMilliseconds(this.displayTime));

            this.waitStoryboard = new Storyboard();
            this.waitStoryboard.Children.Add(this.waitAnimation);
            // When the hold completes, SlideShowAnimation swaps the frames. These storyboard
            // fields must exist before WaitAnimation or SlideShowAnimation runs.
            this.waitStoryboard.Completed += new EventHandler(this.SlideShowAnimation);
        }

        /// <summary>
        /// アルバムダウンロード後のスライドショー表示対象アルバムIDを設定する。
        /// </summary>
        private void createSlideShowAlbum()
        {
            // スライドショーの事前情報のアルバムIDを退避する
            string _pre_photoAlbumID = (CurrentVariable.GetInstance.SlideShowInfo.AlbumIDs.Length > 0) ? CurrentVariable.GetInstance.SlideShowInfo.AlbumIDs[0] : string.Empty;
            // スライドショーのアルバムIDを初期化する
            CurrentVariable.GetInstance.SlideShowInfo.AlbumIDs = new string[] { };
            // スライドショーの表示開始番号を初期化する
            CurrentVariable.GetInstance.SlideShowInfo.AlbumIndex = 0;
            // スライドショーの前回の設定情報を更新
            CurrentVariable.GetInstance.SlideShowInfo.PreAlbumRange = CurrentVariable.GetInstance.SlideShowInfo.AlbumRange;

            // Called after each successful album-list download. Just above, the previous first ID
            // was saved, AlbumIDs and AlbumIndex reset, and PreAlbumRange set to the current
            // AlbumRange, which is how SetEnvironment detects a range change. With no album list
            // yet, AlbumIDs stays empty.
            if (null != this._albumListContainaer)
            {
                // In all-albums mode, every album of either configured type that has a top image
                // becomes a candidate, and the rest are skipped.
                if (CONST.ALL_ALBUMS == CurrentVariable.GetInstance.SlideShowInfo.PreAlbumRange)
                {
                    string _photoAlbumID = string.Empty;
                    for (int i = 0; i < this._albumListContainaer.Length; i++)
                    {
                        // Albums without a top image are left out, which keeps albums with no top
                        // image out of the slideshow.
                        if (this._albumListContainaer[i].AlbumType == ApplicationResource.GetInstance.AlbumTypeLong || this._albumListContainaer[i].AlbumType == ApplicationResource.GetInstance.AlbumTypeTemp)
                        {
                            if (!string.IsNullOrEmpty(this._albumListContainaer[i].AlbumTopImage))
                            {
                                if (0 < _photoAlbumID.Length)
                                {
                                    _photoAlbumID += ",";
                                }
                                _photoAlbumID += this._albumListContainaer[i].AlbumId;
                            }
                        }
                    }
                    // If no album qualifies, AlbumIDs stays empty, the image-list worker fetches
                    // nothing and the prompt shows.
                    if (!string.IsNullOrEmpty(_photoAlbumID))
                    {
                        // The IDs are joined with commas above and split here with
                        // Utility.DELIMITER_CHARS. The comma must be among those characters for
                        // each ID to come back as its own element.
                        CurrentVariable.GetInstance.SlideShowInfo.AlbumIDs = _photoAlbumID.Split(Utility.DELIMITER_CHARS);
                        // Each id gets a key from this call's random seed, so the comparison stays
                        // consistent (Array.Sort requires it) and the order differs on every call.
                        int seed = new Random().Next();
                        Array.Sort(CurrentVariable.GetInstance.SlideShowInfo.AlbumIDs, delegate(string x, string y) { return HashCode.Combine(seed, x).CompareTo(HashCode.Combine(seed, y)); });
                        // If the shuffle puts the previous first album first again, the array is
                        // reversed so that a different album leads. For example, previous first A
                        // and shuffled [A, B, C] give [C, B, A]. With a single album, reversing
                        // changes nothing.
                        if (_pre_photoAlbumID == CurrentVariable.GetInstance.SlideShowInfo.AlbumIDs[0])
                        {
                            Array.Reverse(CurrentVariable.GetInstance.SlideShowInfo.AlbumIDs);
                        }
                    }
                }
                else
                {
                    // AlbumIDs becomes a one-element array holding null. PreAlbumID replaces it
                    // only if that album is listed and has a top image. Otherwise the image-list
                    // worker sees a null first ID, fetches nothing, and the prompt is shown.
                    CurrentVariable.GetInstance.SlideShowInfo.AlbumIDs = new string[1];
                    foreach (AlbumListContainer _albumCntr in this._albumListContainaer)
                    {
                        // Every album is compared, so the loop also finds PreAlbumID among album
                        // types that the combo box does not list.
                        if (CurrentVariable.GetInstance.PreAlbumID.Equals(_albumCntr.AlbumId))
                        {
                            if (!string.IsNullOrEmpty(_albumCntr.AlbumTopImage))
                            {
                                // The single album is kept even when the album range is not
                                // all-albums, so the slideshow follows the combo selection saved
                                // in PreAlbumID.
                                CurrentVariable.GetInstance.SlideShowInfo.AlbumIDs = new string[] { CurrentVariable.GetInstance.PreAlbumID };
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// アルバム画像リストダウンロード後のスライドショー表示対象画像リストを設定する。
        /// </summary>
        private void createSlideShowImgList()
        {
            // スライドショー表示画像リストを初期化する
            this.photoFilePathList.Clear();
            // Rebuilds the URL list from _albumImgList, which the image-list worker has already
            // sorted, and resets photoIndex so that the next preload starts with the first image.
            this.photoIndex = 0;
            // 画像リストコンテナからスライドショー表示対象リストにセットする
            if (0 < this._albumImgList.Count)
            {
                // Only the small thumbnail URL of each image is used for display. An empty image
                // list leaves photoFilePathList empty, and StartSlideShow then shows the prompt.
                foreach (AlbumImageListContainer _imgCntr in this._albumImgList)
                {
                    this.photoFilePathList.Add(_imgCntr.SmallThumbnailUrl);
                }
            }
        }

        /// <summary>
        /// プロキシServerセット処理
        /// </summary>
        private static void SetProxy()
        {
            // The helper instance exists only for the SetProxy call that follows. The host and
            // port come from CurrentVariable's proxy information.
            UpHelperConnectionHelper client = new UpHelperConnectionHelper(CurrentVariable.GetInstance.ProxyInfo.NetHost, CurrentVariable.GetInstance.ProxyInfo.NetPort, ApplicationResource.GetInstance.WipeVersion, ApplicationResource.GetInstance.OperatorId, ApplicationResource.GetInstance.RetryCount, ApplicationResource.GetInstance.RetryInterval, ApplicationResource.GetInstance.TimeoutTime);
            // The instance is discarded after this call. The workers call this method only when
            // Reconnected is set.
            client.SetProxy(CurrentVariable.GetInstance.ProxyInfo.NetHost, CurrentVariable.GetInstance.ProxyInfo.NetPort);
        }

        /// <summary>
        /// リンクエリア初期化
        /// </summary>
        private void setLinkArea()
        {
            logger.Debug("Method：LinkAreaSet【リンクエリアの初期化】Start");
            // Without the link image file, nothing is set up. The click handler is attached only
            // when a campaign URI is also configured, so otherwise the button has no action.
            if (System.IO.File.Exists(ApplicationResource.GetInstance.LinkImagePath))
            {
                BitmapImage _linkImage = new BitmapImage();
                _linkImage.BeginInit();
                // Unlike the prompt and logo images, this path is used directly as an absolute
                // URI, so LinkImagePath must be absolute or the Uri constructor throws.
                _linkImage.UriSource = new Uri(ApplicationResource.GetInstance.LinkImagePath, UriKind.Absolute);
                _linkImage.EndInit();
                this.ima_LinkImage.Width = LINK_IMAGE_WIDTH;
                this.ima_LinkImage.Height = LINK_IMAGE_HEIGHT;
                this.ima_LinkImage.Source = _linkImage;

                // Checked only after the link image has loaded, so a campaign URI alone does not
                // make the button active.
                if (!string.IsNullOrEmpty(ApplicationResource.GetInstance.CampaignUri))
                {
                    this.linkUri = ApplicationResource.GetInstance.CampaignUri;
                    // Attached here, once per call. Calling setLinkArea again would attach the
                    // handler a second time.
                    this.but_Link.Click += new RoutedEventHandler(this.LinkAreaClick);
                }
            }
        }

        /// <summary>
        /// コンボボックスの初期化
        /// </summary>
        private void createAlbumComboList()
        {
            // BeginInit and EndInit bracket the rebuild. The placeholder item with an empty Tag is
            // always first and selected, which is what SelectedIndex 0 means elsewhere in this
            // class.
            this.cob_AlbumSelect.BeginInit();
            // Clearing and re-adding on every album download discards the old selection. The
            // selection is restored from PreAlbumID below.
            this.cob_AlbumSelect.Items.Clear();
            //新規アルバムを空白アイテムとした場合
            ComboBoxItem item = new ComboBoxItem();
            item.Tag = string.Empty;
            item.Content = ResCode.NewAlbum;
            // In a single-selection ComboBox, setting IsSelected on a later item moves the
            // selection to it. The placeholder therefore stays selected only if no album matches
            // PreAlbumID.
            item.IsSelected = true;
            this.cob_AlbumSelect.Items.Add(item);

            if (null != _albumListContainaer)
            {
                // The album array is copied into a new list before sorting, so sorting it does not
                // reorder the shared container used by createSlideShowAlbum.
                List<AlbumListContainer> _lstAlbumContainer = new List<AlbumListContainer>(_albumListContainaer);
                _lstAlbumContainer.Sort(delegate(AlbumListContainer x, AlbumListContainer y) { return x.AlbumSortIndex.CompareTo(y.AlbumSortIndex); });

                foreach (AlbumListContainer albumlist in _lstAlbumContainer)
                {
                    // Only albums of AlbumTypeLong are listed, sorted by AlbumSortIndex. The
                    // slideshow in createSlideShowAlbum also accepts AlbumTypeTemp.
                    if (albumlist.AlbumType.Equals(ApplicationResource.GetInstance.AlbumTypeLong))
                    {
                        ComboBoxItem _album = new ComboBoxItem();
                        _album.Tag = albumlist.AlbumId;
                        // The trimmed name is written back into the container, so later readers of
                        // the same container see it too.
                        albumlist.AlbumName = new Utility().TrimDoubleByteSpace(albumlist.AlbumName);
                        _album.Content = albumlist.AlbumName;

                        // 以前保持していたアルバムIDと一致した場合は選択する
                        if (!string.IsNullOrEmpty(CurrentVariable.GetInstance.PreAlbumID) && CurrentVariable.GetInstance.PreAlbumID.Equals(albumlist.AlbumId))
                        {
                            // This makes the remembered album the selection, overriding the
                            // placeholder set first.
                            _album.IsSelected = true;
                        }
                        this.cob_AlbumSelect.Items.Add(_album);
                    }
                }
            }
            this.cob_AlbumSelect.EndInit();
        }

        /// <summary>
        /// タスクトレイガジェットの表示
        /// </summary>
        private void displayTaskTray()
        {
            // Removes the window from the taskbar and places an icon in the tray with two menu
            // items, restart and exit.
            this.ShowInTaskbar = false;

            // タスクバーにアイコンを追加
            this.notifyIcon = new NotifyIcon();
            this.notifyIcon.Text = ApplicationResource.GetInstance.GadgetAppName;
            // Starts with the normal icon. StartChangeUploadIcon and EndChangeUploadIcon switch
            // between it and the upload icons.
            this.notifyIcon.Icon = imgResource.GetInstance.NormalIcon;
            this.notifyIcon.Visible = true;

            // ContextMenuStripのオブジェクトを作成する。
            ContextMenuStrip cms = new ContextMenuStrip();

            // ToolStripメニューアイテムを作成する
            cms.Items.Add(new ToolStripMenuItem(ResCode.ReStart, null, this.ReStart));
            cms.Items.Add(new ToolStripMenuItem(ResCode.Exit, null, this.ExitGadget));

            //ContextMenuStripをnotifyIconに割り当てる
            this.notifyIcon.ContextMenuStrip = cms;

            //ToolTipの表示を更新
            this.notifyIcon.Text = ApplicationResource.GetInstance.GadgetAppName + "\n" + System.Windows.Forms.Application.ProductVersion;
            // The tooltip set here, application name plus version on two lines, replaces the one
            // set when the icon was created and matches the idle text of UpdateTips.
            this.notifyIcon.MouseDoubleClick += new MouseEventHandler(this.notifyIcon_MouseDoubleClick);
            this.notifyIcon.MouseUp += new MouseEventHandler(this.notifyIcon_MouseUp);
            // Stores this icon in CurrentVariable, so the upload icon animation and the close
            // button's hide-or-close check use the same instance.
            CurrentVariable.GetInstance.NotifyIcon = this.notifyIcon;
        }

        /// <summary>
        /// アラートダイアログ表示
        /// </summary>
        ///  <returns>true.OK false:NG</returns>
        private bool ShowAlertDialog()
        {
            // Blocks until the dialog closes. True means the user chose to retry, and every caller
            // shuts the application down on false.
            AlertDialog alertWndow = new AlertDialog();
            // The dialog result is also stored in this class's own DialogResult property, which
            // hides Window.DialogResult.
            this.DialogResult = alertWndow.ShowDialog();
            return alertWndow.DialogResult.Value;
        }

        /// <summary>
        /// 再ログイン処理
        /// </summary>
        /// <returns>true:処理OK false:処理NG</returns>
        private bool ShowLoginWindow()
        {
            // Used after the session is invalidated. The user ID field is locked so that only the
            // password can be entered again.
            ViewerCommon.LoginWindow loginWindow = new ViewerCommon.LoginWindow();
            // Like ShowAlertDialog, this returns the login window's DialogResult.Value.
            loginWindow.IsEditUserId = false;
            this.DialogResult = loginWindow.ShowDialog();
            return loginWindow.DialogResult.Value;
        }

        /// <summary>
        /// アルバムリストウインドウ処理
        /// </summary>
        private void openAlbumListView()
        {
            // Reuses an open album viewer window if there is one. Otherwise it creates a new
            // window in list mode, with its settings events forwarded to this class.
            AlbumViewer.ViewerWindow w = Application.Current.Windows.OfType<AlbumViewer.ViewerWindow>().FirstOrDefault();
            if (null == w)
            {
                w = new AlbumViewer.ViewerWindow();
                w.ApplyConfigSettingsEvent += new AlbumViewer.ViewerWindow.ApplyConfigSettingsEventHandler(this.w_ApplyConfigSettingsEvent);
                w.OkConfigSettingsEvent += new AlbumViewer.ViewerWindow.OkConfigSettingsEventHandler(this.w_OkConfigSettingsEvent);
                w.Component = "list";
                w.Show();
            }
            else
            {
                // For an open window, its wrapper's children are walked. The list view and its
                // dragger are shown and the page view and its dragger hidden, which switches the
                // window back to the list.
                Panel gri_componentWrapper = (Panel)w.FindName("gri_componentWrapper");
                for (int i = 0; i < gri_componentWrapper.Children.Count; i++)
                {
                    FrameworkElement element = (FrameworkElement)gri_componentWrapper.Children[i];
                    // Types are matched by full type-name strings. Renaming AlbumList or
                    // AlbumPage, or moving them to another namespace, would stop these branches
                    // from matching.
                    if(element.GetType().ToString() == "ImageViewerClient.AlbumViewer.AlbumList")
                    {
                        element.Visibility = System.Windows.Visibility.Visible;
                    }else if(element.GetType().ToString() == "ImageViewerClient.AlbumViewer.AlbumPage")
                    {
                        element.Visibility = System.Windows.Visibility.Hidden;
                    }else{
                        // Other children are matched by their x:Name. Any child not named here
                        // keeps its visibility.
                        if(element.Name == "bod_AlbumListWindowDragger"){
                            element.Visibility = System.Windows.Visibility.Visible;
                        }else if(element.Name == "bod_AlbumPageWindowDragger"){
                            element.Visibility = System.Windows.Visibility.Hidden;
                        }
                    }
                }
                // Activate brings the reused window to the front after its view has been switched.
                w.Activate();
            }
        }

        /// <summary>
        /// 保存済みのテーマ（StyleTheme 0～2）を画面に適用する（StyleControl.Theme は 1～3）
        /// </summary>
        private void setStyleTheme()
        {
            int themeIndex = SetDesign.SavedThemeIndex();
            // A negative saved index leaves the current theme unchanged.
            if (0 <= themeIndex)
            {
                this.sty_Theme.Theme = themeIndex + 1;
            }
        }

        /// <summary>
        /// 環境設定完全処理
        /// </summary>
        private void SetEnvironment()
        {
            // Applies settings when a settings or album viewer window reports OK or Apply. It sets
            // the theme, then the slideshow timing, then the display range, and finally reselects
            // the remembered album.
            setStyleTheme();
            logger.Info("スライドショー時間変更　開始");
            try
            {
                // The old values are saved so that the storyboards are only restarted when a time
                // has actually changed.
                int _preDisplayTime = this.displayTime;
                int _preAnimationTime = this.animationTime;
                this.displayTime = CurrentVariable.GetInstance.SlideShowInfo.TimeSpan;
                // Only displayTime is re-read from the settings. animationTime is never
                // reassigned, so the restart depends on the display time alone.
                if (_preDisplayTime != this.displayTime || _preAnimationTime != this.animationTime)
                {
                    // Both storyboards are stopped before the durations change, so no
                    // half-finished hold or fade completes with the old length.
                    this.waitStoryboard.Stop();
                    this.fadeInStoryboard.Stop();

                    this.waitAnimation.Duration = new Duration(TimeSpan.FromMilliseconds(this.displayTime));
                    this.fadeInAnimation.Duration = new Duration(TimeSpan.FromMilliseconds(this.animationTime));

                    // Restarting the fade storyboard raises its Completed event afterwards, which
                    // calls WaitAnimation and puts the cycle back into its normal rhythm with the
                    // new durations.
                    this.fadeInStoryboard.Begin();
                }
            }
            catch (Exception _e)
            {
                logger.ErrorFormat("Message:{0} Source:{1} StackTrace:{2}", _e.Message, _e.Source, _e.StackTrace);
            }

            logger.Info("スライドショー時間変更　終了");
            logger.Info("スライドショー画像表示範囲変更　開始");

            // A range change resets the slideshow exactly as an album selection does in
            // DropDownClosed and starts a new album-list download. Its completion runs
            // createSlideShowAlbum again with the new range. If a download is already running, the
            // reset is skipped.
            if(CurrentVariable.GetInstance.SlideShowInfo.PreAlbumRange != CurrentVariable.GetInstance.SlideShowInfo.AlbumRange)
            {
                // When this guard skips the reset, PreAlbumRange keeps differing from AlbumRange
                // until the next album-list download makes them equal.
                if (!this._albumDwnloadBackgroundWorker.IsBusy)
                {
                    this.waitStoryboard.Stop();
                    this.fadeInStoryboard.Stop();
                    this.bod_PromptUploadFrame.Opacity = 1;
                    // The stop flag makes any image callback still in flight discard its result,
                    // as in DropDownClosed.
                    this.isSlideShowStop = true;

                    this.ima_AlternateSlideShowPhoto.Source = null;
                    this.ima_SlideShowPhoto.Source = null;
                    this.isAltSlideshowUpadating = false;
                    this.isSlideshowUpadating = false;
                    this.bod_SlideShowFrame.Opacity = 1;
                    Panel.SetZIndex(bod_SlideShowFrame, 1);
                    Panel.SetZIndex(bod_AlternateSlideShowFrame, 0);

                    // Disabled until the finally block of the album-list completion re-enables the
                    // combo box.
                    this.cob_AlbumSelect.IsEnabled = false;
                    while (_albumDwnloadBackgroundWorker.IsBusy) {
                        DoEvents();
                        Debug.WriteLine("Wait for AlbumDownload");
                    }
                    // The wait above falls straight through because of the outer IsBusy check, so
                    // the download starts at once.
                    this._albumDwnloadBackgroundWorker.RunWorkerAsync();
                }
            }
            logger.Info("スライドショー画像表示範囲変更　終了");

            // The placeholder is selected first, then the item whose Tag matches PreAlbumID. A
            // remembered album that is no longer listed leaves the placeholder selected.
            this.cob_AlbumSelect.SelectedIndex = 0;
            if (!string.IsNullOrEmpty(CurrentVariable.GetInstance.PreAlbumID))
            {
                // Selecting through the items' IsSelected does not raise DropDownClosed, so this
                // reselection does not start another reload.
                foreach (ComboBoxItem _comboitem in this.cob_AlbumSelect.Items)
                {
                    if (CurrentVariable.GetInstance.PreAlbumID == _comboitem.Tag.ToString())
                    {
                        _comboitem.IsSelected = true;
                    }
                }
            }
        }

        /// <summary>
        /// ウィンドウの×ボタンイベント処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Unsubscribes itself so that it runs only once, even if the window is asked to close
            // again.
            this.Closing -= new System.ComponentModel.CancelEventHandler(this.Window_Closing);

            // Saves the last recorded position, as set at load and after each drag, not the live
            // Left and Top. The numbers are stored as current-culture strings that Loaded parses
            // back.
            CurrentVariable.GetInstance.PreViewerGadgetLeftLocation = this.windowLeftLocation.ToString();
            CurrentVariable.GetInstance.PreViewerGadgetTopLocation  = this.windowTopLocation.ToString();
        }

        /// <summary>
        /// 通知メッセージ表示処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void _showMessageBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after the empty message worker completes, so the warning can
            // be shown with this window as its owner.
            logger.Error("現在画像チェック中のためドラッグ＆ドロップできません。しばらくたってから実施してください。");
            MessageBox.GetInstance.ShowMsg(MessageBox.GetInstance.getMessage("ASU-ASC-002-001"), MSG_TYPE.Warning, this);
        }

        /// <summary>
        /// 非同期処理※BackgroundWorkerClassが排他制御対象
        /// </summary>
        public void DoEvents()
        {
            // Sleeps the calling thread for 250 ms, then pushes a nested dispatcher frame that
            // exits when a Background-priority callback runs. Everything queued at a higher
            // priority runs first, including worker completions and input. Those completion
            // handlers can therefore run re-entrantly inside any polling loop that calls this.
            Debug.WriteLine("Sleep 250msec");
            // The sleep sets the polling rate. For example, a download that takes 2 seconds keeps
            // a caller's loop turning about 8 times.
            Thread.Sleep(250);
            // CurrentDispatcher is the dispatcher of the calling thread. Every caller in this
            // class runs on the UI thread, so this is the window's dispatcher.
            DispatcherFrame frame = new DispatcherFrame();
            Dispatcher.CurrentDispatcher.BeginInvoke(
              DispatcherPriority.Background,
              new DispatcherOperationCallback(ExitFrames), frame);
            // PushFrame blocks here while it processes queued work, and returns once ExitFrames
            // sets Continue to false.
            Dispatcher.PushFrame(frame);
        }

        /// <summary>
        /// Runs as the Background-priority callback posted by DoEvents. Setting Continue to false
        /// makes the nested PushFrame return to its caller.
        /// </summary>
        public object ExitFrames(object f)
        {
            ((DispatcherFrame)f).Continue = false;

            return null;
        }

        /// <summary>
        /// 待機中アイコン変更開始
        /// </summary>
        private void StartChangeUploadIcon()
        {
            // The flag prevents IconChange from being subscribed twice, which would flip the icon
            // twice on every tick. For example, two drops in a row attach only one handler.
            if (!iconChangeTimerDo)
            {
                iconChangeTimer.Tick += new EventHandler(IconChange);
                // The interval comes from the configuration in milliseconds, as the WinForms Timer
                // expects.
                iconChangeTimer.Interval = ApplicationResource.GetInstance.UploadIconChangeInterval;
                iconChangeTimer.Enabled = true;
                // The first upload icon is set at once, so the change shows before the first tick.
                CurrentVariable.GetInstance.NotifyIcon.Icon = imgResource.GetInstance.UploadIcon1;
            }
            // Set outside the if, so the flag is true after any call, until EndChangeUploadIcon
            // clears it.
            iconChangeTimerDo= true;
        }

        /// <summary>
        /// 待機中アイコン変更
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void IconChange(object sender, EventArgs e)
        {
            // Alternates between the two upload icons by comparing the current icon's handle with
            // that of the first upload icon. Any other icon, including the normal one, is replaced
            // by the first upload icon.
            if (imgResource.GetInstance.UploadIcon1.Handle == CurrentVariable.GetInstance.NotifyIcon.Icon.Handle)
            {
                CurrentVariable.GetInstance.NotifyIcon.Icon = imgResource.GetInstance.UploadIcon2;
            }
            else
            {
                CurrentVariable.GetInstance.NotifyIcon.Icon = imgResource.GetInstance.UploadIcon1;
            }
        }

        /// <summary>
        /// 待機中アイコン変更終了
        /// </summary>
        private void EndChangeUploadIcon()
        {
            // A newly created delegate removes the one added in StartChangeUploadIcon, because
            // delegates compare equal when their target and method match.
            iconChangeTimer.Tick -= new EventHandler(IconChange);
            iconChangeTimer.Enabled = false;
            // Restores the normal icon and clears the flag, so the next StartChangeUploadIcon
            // subscribes the handler again.
            CurrentVariable.GetInstance.NotifyIcon.Icon = imgResource.GetInstance.NormalIcon;
            iconChangeTimerDo = false;
        }
        #endregion
    }
}
