/*
 * Canvas-based album page that shows two photos, top and bottom, whose URI strings come from
 * dependency properties. When the page loads it sizes its root grid to itself and starts an
 * asynchronous WebClient download for each non-empty source. On completion it decodes the stream
 * into a BitmapImage, or shows a fallback image if the download failed. The shadow canvas from the
 * page's markup is published through the Shadow property on load, and cancelRequest, also called
 * from the finalizer, cancels and disposes whichever clients were created.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using log4net;
using System.Windows.Automation;
using System.Reflection;

namespace ImageViewerClient.ViewerCommon
{
    /// <summary>
    /// PhotoAlbumRightPage.xaml の相互作用ロジック
    /// </summary>
    public partial class PhotoAlbumRightPage : Canvas
    {
        #region === ログ ===
        private static readonly ILog logger
            = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        #region === Delegate Propertys ==============================
        /// <summary>
        /// Registered with no metadata, so an unset source reads back as null. Convert.ToString in
        /// the getter turns that into an empty string, which the Loaded handler treats as no photo.
        /// </summary>
        public static readonly DependencyProperty TopPhotoSourceProperty =
            DependencyProperty.Register("TopPhotoSource", typeof(string), typeof(PhotoAlbumRightPage), null);

        public static readonly DependencyProperty BottomPhotoSourceProperty =
            DependencyProperty.Register("BottomPhotoSource", typeof(string), typeof(PhotoAlbumRightPage), null);

        public static readonly DependencyProperty ShadowProperty =
            DependencyProperty.Register("Shadow", typeof(Canvas), typeof(PhotoAlbumRightPage), null);
        #endregion

        #region メンバ変数
        /// <summary>
        /// Shared by both slots: assigned to a photo's Image when its download fails.
        /// </summary>
        private BitmapImage _dummyImage;//画像読込失敗時に使用
        private WebClient webClient1;
        private WebClient webClient2;
        #endregion
        #region === Constructor =========================================
        public PhotoAlbumRightPage()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(Page_Loaded);
            _dummyImage = new BitmapImage();
            _dummyImage.BeginInit();
            // The fallback is looked up under Resources/Images in the process's current working
            // directory, not the assembly folder, and is loaded once per page.
            _dummyImage.UriSource = new Uri(Directory.GetCurrentDirectory() + "/Resources/Images/ImageNotFound_AlbumPage.png", UriKind.Absolute);
            _dummyImage.EndInit();
        }
        /// <summary>
        /// Finalizers run on the finalizer thread at an unpredictable time; this one only reuses
        /// cancelRequest on whichever clients were created.
        /// </summary>
        ~PhotoAlbumRightPage()
        {
            Debug.WriteLine("Right Page Destructor Called");
            //WebClientを破棄
            cancelRequest();
        }

        //WebClientを破棄
        public void cancelRequest()
        {
            //WebClientを破棄
            if (webClient1 != null)
            {
                // A client may already have disposed itself in its completion callback;
                // CancelAsync and Dispose are still called on it here.
                webClient1.CancelAsync();
                webClient1.Dispose();						  
            }
            if (webClient2 != null)
            {
                webClient2.CancelAsync();
                webClient2.Dispose();						  
            }
        }
        #endregion

        #region === Delegate Method =====================================
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            logger.Debug("Right Page Loaded");
            // Copies the page's explicit size to the root grid; with no size set both values are
            // NaN, which leaves the grid auto-sized.
            this.gri_PhotoPageRoot.Width = this.Width;
            this.gri_PhotoPageRoot.Height = this.Height;

            //引数のファイル名があるかチェックして、ある場合のみセットする
            string TopName = TopPhotoSource;
            string BottomName = BottomPhotoSource;

            // Loaded can fire again if the page is re-attached to the tree; each time a new client
            // is created and the field points only at the newest one.
            if (TopName != "")
            {
                webClient1 = new WebClient();
                webClient1.OpenReadCompleted += (_sender, _e) =>
                {
                    // WebClient raises this callback through the synchronization context captured
                    // when the download started, here the UI thread, so the Image can be set
                    // directly. On error only the Source changes to the fallback; Visibility is
                    // left as it was.
                    if (_e.Error != null)
                    {
                        this.ima_TopPhoto.Source = _dummyImage;
                        Debug.WriteLine("RightPage TopPhoto error = " + _e.Error.Message + "FileName = " + TopPhotoSource);
                        logger.Error("RightPage TopPhoto error = " + _e.Error.Message + "FileName = " + TopPhotoSource);
                    }
                    else
                    {
                        logger.Debug("Right Top Image did Load: " + TopPhotoSource);
                        BitmapImage _newBtImg = new BitmapImage();
                        _newBtImg.BeginInit();
                        _newBtImg.StreamSource = _e.Result;
                        // OnLoad makes EndInit read and decode the whole stream, which is why the
                        // response stream can be closed right after it.
                        _newBtImg.CacheOption = BitmapCacheOption.OnLoad;
                        _newBtImg.EndInit();
                        _e.Result.Close();
                        this.ima_TopPhoto.Source = _newBtImg;
                        this.ima_TopPhoto.Visibility = Visibility.Visible;
                    }
                    ((WebClient)_sender).Dispose();
                };
                logger.Debug("Right Top Image will Load: " + TopPhotoSource);
                // new Uri requires an absolute URI; a relative source string throws here, inside
                // the Loaded handler.
                webClient1.OpenReadAsync(new Uri(TopPhotoSource));
            }

            // Same flow as the top photo, on its own client and Image.
            if (BottomName != "")
            {
                webClient2 = new WebClient();
                webClient2.OpenReadCompleted += (_sender, _e) =>
                {
                    if (_e.Error != null)
                    {
                        this.ima_BottomPhoto.Source = _dummyImage;
                        Debug.WriteLine("RightPage BottomPhoto error = " + _e.Error.Message + "FileName = " + BottomPhotoSource);
                        logger.Error("RightPage BottomPhoto error = " + _e.Error.Message + "FileName = " + BottomPhotoSource);
                    }
                    else
                    {
                        logger.Debug("Right Bottom Image did Load: " + BottomPhotoSource);
                        BitmapImage _newBmImg = new BitmapImage();
                        _newBmImg.BeginInit();
                        _newBmImg.StreamSource = _e.Result;
                        _newBmImg.CacheOption = BitmapCacheOption.OnLoad;
                        _newBmImg.EndInit();
                        _e.Result.Close();
                        this.ima_BottomPhoto.Source = _newBmImg;
                        this.ima_BottomPhoto.Visibility = Visibility.Visible;
                    }
                    ((WebClient)_sender).Dispose();
                };
                logger.Debug("Right Bottom Image will Load: " + BottomPhotoSource);
                webClient2.OpenReadAsync(new Uri(BottomPhotoSource));
            }

            // 影を当てるためにセットする
            this.Shadow = can_ShadowInPage;
        }

        #endregion

        #region === Delegate Method =====================================
        /// <summary>
        /// The sender is expected to be the BitmapImage that finished downloading; if it is
        /// anything else the as-cast yields null and the Image is cleared.
        /// </summary>
        private void topImage_DownloadCompleted(object sender, EventArgs e)
        {
            // ダウンロードが完了次第、Image[Top]にセットする.
            this.ima_TopPhoto.Source = sender as BitmapImage;
        }

        /// <summary>
        /// A NotSupportedException leaves the current Source in place; any other failure replaces
        /// it with the fallback image.
        /// </summary>
        private void topImage_Failed(object sender, ExceptionEventArgs e)
        {
            Debug.WriteLine(e.ErrorException.Message);

            // ダウンロードに失敗した場合の処理.
            if (!(e.ErrorException is NotSupportedException))
            {
                // ダウンロードに失敗した場合、ダミー画像を表示する.
                this.ima_TopPhoto.Source = _dummyImage;
            }
        }
        #endregion

        #region === Delegate Method =====================================
        private void bottomImage_DownloadCompleted(object sender, EventArgs e)
        {
            // ダウンロードが完了次第、Image[Bottom]にセットする.
            this.ima_BottomPhoto.Source = sender as BitmapImage;
        }

        /// <summary>
        /// Bottom-slot counterpart of the top failure handler, with the same NotSupportedException
        /// exception.
        /// </summary>
        private void bottomImagee_Failed(object sender, ExceptionEventArgs e)
        {
            Debug.WriteLine(e.ErrorException.Message);

            // ダウンロードに失敗した場合の処理.
            if (!(e.ErrorException is NotSupportedException))
            {
                // ダウンロードに失敗した場合、ダミー画像を表示する.
                this.ima_BottomPhoto.Source = _dummyImage;
            }
        }

        #endregion

        #region 依存性プロパティ
        /// <summary>
        /// イメージのソースを設定・取得（上）
        /// </summary>
        public string TopPhotoSource
        {
            get { return Convert.ToString(GetValue(TopPhotoSourceProperty)); }
            set { SetValue(TopPhotoSourceProperty, value); }
        }
        /// <summary>
        /// イメージのソースを設定・取得（下）
        /// </summary>
        public string BottomPhotoSource
        {
            get { return Convert.ToString(GetValue(BottomPhotoSourceProperty)); }
            set { SetValue(BottomPhotoSourceProperty, value); }
        }
        /// <summary>
        /// シャドウプロパティ
        /// </summary>
        public Canvas Shadow
        {
            get { return (Canvas)GetValue(ShadowProperty); }
            set { SetValue(ShadowProperty, value); }
        }
        #endregion
    }
}
