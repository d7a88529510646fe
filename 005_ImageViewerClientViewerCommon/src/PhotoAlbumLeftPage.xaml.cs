using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using log4net;
using System.Reflection;

namespace ImageViewerClient.ViewerCommon
{
    /// <summary>
    /// PhotoAlbumLeftPage.xaml の相互作用ロジック（見開きの左ページ。PhotoAlbumRightPage と対）
    /// </summary>
    public partial class PhotoAlbumLeftPage : Canvas
    {
        #region === ログ ===
        private static readonly ILog logger
            = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        #region === Delegate Propertys ==============================
        public static readonly DependencyProperty TopPhotoSourceProperty =
            DependencyProperty.Register("TopPhotoSource", typeof(string), typeof(PhotoAlbumLeftPage), null);

        public static readonly DependencyProperty BottomPhotoSourceProperty =
            DependencyProperty.Register("BottomPhotoSource", typeof(string), typeof(PhotoAlbumLeftPage), null);

        public static readonly DependencyProperty ShadowProperty =
            DependencyProperty.Register("Shadow", typeof(Canvas), typeof(PhotoAlbumLeftPage), null);
        #endregion

        #region メンバ変数
        private BitmapImage _dummyImage;//画像読込失敗時に使用
        private WebClient webClient1;
        private WebClient webClient2;
        #endregion

        #region === Constructor =========================================
        public PhotoAlbumLeftPage()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(Page_Loaded);
            _dummyImage = new BitmapImage();
            _dummyImage.BeginInit();
            _dummyImage.UriSource = new Uri(Directory.GetCurrentDirectory() + "/Resources/Images/ImageNotFound_AlbumPage.png", UriKind.Absolute);
            _dummyImage.EndInit();
        }

        ~PhotoAlbumLeftPage()
        {
            Debug.WriteLine("Left Page Destructor Called");
            //WebClientを破棄
            cancelRequest();
        }

        //WebClientを破棄
        public void cancelRequest()
        {
            if (webClient1 != null)
            {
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
            logger.Debug("Left Page Loaded");
            this.gri_PhotoPageRoot.Width = this.Width;
            this.gri_PhotoPageRoot.Height = this.Height;

            //引数のファイル名があるかチェックして、ある場合のみセットする
            if (TopPhotoSource != "")
            {
                webClient1 = LoadPhoto(this.ima_TopPhoto, TopPhotoSource, "Top");
            }

            if (BottomPhotoSource != "")
            {
                webClient2 = LoadPhoto(this.ima_BottomPhoto, BottomPhotoSource, "Bottom");
            }

            // 影を当てるためにセットする
            this.Shadow = can_ShadowInPage;
        }

        /// <summary>
        /// 画像をダウンロードして Image にセットする（失敗時はダミー画像）
        /// </summary>
        private WebClient LoadPhoto(Image image, string photoSource, string position)
        {
            WebClient webClient = new WebClient();
            webClient.OpenReadCompleted += (_sender, _e) =>
            {
                if (_e.Error != null)
                {
                    image.Source = _dummyImage;
                    logger.Error("LeftPage " + position + "Photo error = " + _e.Error.Message + "FileName = " + photoSource);
                }
                else
                {
                    logger.Debug("Left " + position + " Image did Load: " + photoSource);
                    BitmapImage _newImg = new BitmapImage();
                    _newImg.BeginInit();
                    _newImg.StreamSource = _e.Result;
                    _newImg.EndInit();
                    image.Source = _newImg;
                    image.Visibility = Visibility.Visible;
                }
            };
            logger.Debug("Left " + position + " Image will Load: " + photoSource);
            webClient.OpenReadAsync(new Uri(photoSource));
            return webClient;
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
