/*
 * Hosts the bookshelf (AlbumList) and the album page (AlbumPage) in one transparent,
 * borderless-style window. The Component property, set before loading, picks which view and which
 * dragger border show first ("list" or "page"); later switching is done by AlbumList itself.
 * Settings events from the bookshelf are passed on through this window's own events, and closing
 * the window clears both views' data contexts.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ImageViewerClient.AlbumViewer
{
    /// <summary>
    /// ViewerWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class ViewerWindow : Window
    {
        /// <summary>
        /// Raised whenever AlbumList raises its matching event, so the owner of this window hears
        /// about settings applied or confirmed in the SettingWindow.
        /// </summary>
        public delegate void ApplyConfigSettingsEventHandler(object sender, RoutedEventArgs e);
        public event ApplyConfigSettingsEventHandler ApplyConfigSettingsEvent;
        public delegate void OkConfigSettingsEventHandler(object sender, RoutedEventArgs e);
        public event OkConfigSettingsEventHandler OkConfigSettingsEvent;

        public static readonly DependencyProperty ComponentProperty =
            DependencyProperty.Register("Component", typeof(string), typeof(ViewerWindow), null);
        /// <summary>
        /// A null value reads back as an empty string, so the Equals checks in ViewerWindow_Loaded
        /// do not throw; any value other than "list" or "page" leaves the visibility set in XAML.
        /// </summary>
        public string Component
        {
            get { return Convert.ToString(GetValue(ComponentProperty)); }
            set { SetValue(ComponentProperty, value); }
        }

        public ViewerWindow()
        {
            InitializeComponent();
            // Set in the constructor, before the window can be shown, which is when this setting
            // may still change.
            AllowsTransparency = true; 

            // The window title comes from the shared settings, not from XAML.
            this.Title = GadgetModel.Utility.SettingFilesValue.GetInstance.GadgetAppName;

            // Both dragger borders share one handler. Only the one for the visible view is shown;
            // their background is nearly, not fully, transparent, because this window passes
            // clicks on fully transparent pixels through to what lies below.
            bod_AlbumListWindowDragger.MouseLeftButtonDown += new MouseButtonEventHandler(MainWindow_MouseLeftButtonDown);
            bod_AlbumPageWindowDragger.MouseLeftButtonDown += new MouseButtonEventHandler(MainWindow_MouseLeftButtonDown);

            // The starting view is chosen at load, so Component must be set before the window is
            // shown.
            this.Loaded += new RoutedEventHandler(ViewerWindow_Loaded);

            all_AlbumListComponent.ApplyConfigSettingsEvent += new AlbumList.ApplyConfigSettingsEventHandler(all_AlbumListComponent_ApplyConfigSettingsEvent);
            all_AlbumListComponent.OkConfigSettingsEvent += new AlbumList.OkConfigSettingsEventHandler(all_AlbumListComponent_OkConfigSettingsEvent);
        }

        private void all_AlbumListComponent_OkConfigSettingsEvent(object sender, RoutedEventArgs e)
        {
            OkConfigSettingsEvent(sender, e);
        }

        private void all_AlbumListComponent_ApplyConfigSettingsEvent(object sender, RoutedEventArgs e)
        {
            ApplyConfigSettingsEvent(sender, e);
        }


        //  ウィンドウを閉じる場合はデータコンテキストをクリアする
        protected override void OnClosed(EventArgs e)
        {
            // Clears both hosted views' data contexts before base close handling runs.
            all_AlbumListComponent.DataContext = null;
            alp_AlbumPageComponent.DataContext = null;
            base.OnClosed(e);
        }

        private void MainWindow_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove moves the window while the left button stays pressed, which is needed
            // because this window has no usual title bar to drag.
            DragMove();
        }

        private void ViewerWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Each branch shows one view together with its dragger border and hides the other
            // pair.
            if (Component.Equals("list"))
            {
                all_AlbumListComponent.Visibility = System.Windows.Visibility.Visible;
                alp_AlbumPageComponent.Visibility = System.Windows.Visibility.Hidden;
                bod_AlbumListWindowDragger.Visibility = System.Windows.Visibility.Visible;
                bod_AlbumPageWindowDragger.Visibility = System.Windows.Visibility.Hidden;
            }
            else if (Component.Equals("page"))
            {
                all_AlbumListComponent.Visibility = System.Windows.Visibility.Hidden;
                alp_AlbumPageComponent.Visibility = System.Windows.Visibility.Visible;
                bod_AlbumListWindowDragger.Visibility = System.Windows.Visibility.Hidden;
                bod_AlbumPageWindowDragger.Visibility = System.Windows.Visibility.Visible;
            }
        }
    }
}
