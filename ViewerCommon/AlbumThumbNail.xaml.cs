/*
 * A WPF user control that shows one album as a thumbnail image with a title label, and lets
 * callers reach the button that makes the album clickable. Callers set the album ID, image source,
 * name and item number through dependency properties. When the control loads, it builds the
 * thumbnail from the image source and writes the trimmed name into the title label, so those
 * values must already be set before Loaded fires.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Reflection;
using log4net;
using ImageViewerClient.GadgetModel.Utility;




namespace ImageViewerClient.ViewerCommon
{
	/// <summary>
	/// AlbumThumbNail.xaml の相互作用ロジック
	/// </summary>
	public partial class AlbumThumbNail : System.Windows.Controls.UserControl
	{
		private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
		public static readonly DependencyProperty AlbumIDProperty = DependencyProperty.Register("AlbumID", typeof(string), typeof(AlbumThumbNail), null);
		public static readonly DependencyProperty ImageSourceProperty = DependencyProperty.Register("ImageSource", typeof(string), typeof(AlbumThumbNail), null);
		public static readonly DependencyProperty AlbumNameProperty = DependencyProperty.Register("AlbumName", typeof(string), typeof(AlbumThumbNail), null);
		public static readonly DependencyProperty ItemIdProperty = DependencyProperty.Register("ItemId", typeof(int), typeof(AlbumThumbNail), null);
		//クリック可能な要素へのプロパティを追加
		public static readonly DependencyProperty ClickableAreaProperty = DependencyProperty.Register("ClickableArea", typeof(Button), typeof(AlbumThumbNail), null);

		public AlbumThumbNail()
		{
			logger.Debug("AlbumThumbNail.xaml.cs-コンストラクタ　Stsrt");

			this.InitializeComponent();
			// The image and title are filled in on Loaded rather than here, because property
			// values given in markup or by the caller are applied after the constructor runs.
			this.Loaded += new RoutedEventHandler ( AlbumThumbNail_Loaded );

			logger.Debug("AlbumThumbNail.xaml.cs-コンストラクタ　End");
		}

		

		#region EventSet
		void AlbumThumbNail_Loaded ( object sender, RoutedEventArgs e )
		{
			logger.Info("AlbumThumbNail.AlbumThumbNail_Loaded　Start");

			//DICOMの要素ではなく、データベースから取得したものを使用する
			if ( this.ImageSource != "" )
			{
				BitmapImage src = new BitmapImage();
				src.BeginInit();
				// Convert.ToString turns an unset property into an empty string, so the check
				// above skips it. Any other value must be an absolute URI, or the Uri constructor
				// throws.
				src.UriSource = new Uri(this.ImageSource);

				src.EndInit();
				img_ThumbNail.Source = src;
			}

			// SetCurrentValue stores the trimmed name without replacing any binding on AlbumName,
			// and the label then shows that stored value.
			SetCurrentValue(AlbumNameProperty, new Utility().TrimDoubleByteSpace(AlbumName));
			lab_AlbumTitle.Content = AlbumName;
			logger.Info("AlbumThumbNail.AlbumThumbNail_Loaded　End");
		}

		#endregion

		#region PropertySet
		public string AlbumID
		{
			get { return System.Convert.ToString(GetValue(AlbumIDProperty)); }
			set { SetValue(AlbumIDProperty, value); }
		}

		public string ImageSource
		{
			get { return System.Convert.ToString(GetValue(ImageSourceProperty)); }
			set { SetValue(ImageSourceProperty, value); }
		}

		public string AlbumName
		{
			get { return System.Convert.ToString(GetValue(AlbumNameProperty)); }
			set { SetValue(AlbumNameProperty, value); }
		}

		public int ItemId
		{
			get { return System.Convert.ToInt32(GetValue(ItemIdProperty)); }
			set { SetValue(ItemIdProperty, value); }
		}

		/// <summary>
		/// クリック可能な要素 
		/// </summary>
		public Button ClickableArea
		{
			// Returns the button from the markup, so callers can reach it directly.
			get { return this.but_AlbumClickButton; } 
		}

		#endregion

	}
}
