/*
 * A WPF launcher window whose buttons each open another window or dialog of the viewer client. One
 * shared click handler compares the clicked button's Name against fixed strings, creates the
 * matching window, sets any property that window needs and shows it. The constructor builds the
 * XAML content and places the launcher at a fixed screen position.
 */
namespace ImageViewerClient.AutoStorageUploader {
    using System.Windows;
    using System.Windows.Controls;
    
    
    /// <summary>
    /// WindowNavigation
    /// </summary>
    public partial class WindowNavigation : System.Windows.Window {
        
        /// <summary>
        /// WindowNavigation
        /// </summary>
        public WindowNavigation() {
            // InitializeComponent must run first, because it builds the XAML-defined content,
            // including the named buttons that the click handler tells apart.
            this.InitializeComponent();
            ImageViewerClient.PhotoViewer.ViewerGadget viewerGadget = new ImageViewerClient.PhotoViewer.ViewerGadget();
            // Setting Left and Top before the window is shown fixes its start position at 600 by
            // 400 device-independent units from the screen's top-left corner.
            this.Left = 600;
            this.Top = 400;
        }

        /// <summary>
        /// Closes this window whenever it runs, ignoring the sender and the event arguments.
        /// </summary>
        private void WindowLoaded(object sender, RoutedEventArgs e) {
            this.Close();
        }

        /// <summary>
        /// The sender is expected to be a Button, and its Name alone chooses the window to create.
        /// </summary>
        private void WindowOpen(object sender, RoutedEventArgs e) {
            Window openWindow;

            if ((sender as Button).Name == "but_BookShelf") {
                ImageViewerClient.AlbumViewer.ViewerWindow albumViewer = new ImageViewerClient.AlbumViewer.ViewerWindow();
                openWindow = albumViewer;
                // The bookshelf and album buttons create the same ViewerWindow type and differ
                // only in the Component string, "list" or "page".
                albumViewer.Component = "list";
            } else if ((sender as Button).Name == "but_Album") {
                ImageViewerClient.AlbumViewer.ViewerWindow albumViewer = new ImageViewerClient.AlbumViewer.ViewerWindow();
                openWindow = albumViewer;
                albumViewer.Component = "page";
            } else if ((sender as Button).Name == "but_Gadget") {
                ImageViewerClient.PhotoViewer.ViewerGadget photoViewer = new ImageViewerClient.PhotoViewer.ViewerGadget();
                openWindow = photoViewer;
            } else if ((sender as Button).Name == "but_NewAlbum") {
                ImageViewerClient.PhotoViewer.NewAlbumDialog newAlbumDialog = new ImageViewerClient.PhotoViewer.NewAlbumDialog();
                openWindow = newAlbumDialog;
            } else if ((sender as Button).Name == "but_Login") {
                ImageViewerClient.ViewerCommon.LoginWindow loginWindow = new ImageViewerClient.ViewerCommon.LoginWindow();
                openWindow = loginWindow;
            } else if ((sender as Button).Name == "but_Setting") {
                ImageViewerClient.ViewerCommon.SettingWindow settingWindow = new ImageViewerClient.ViewerCommon.SettingWindow();
                openWindow = settingWindow;
            } else if ((sender as Button).Name == "but_SetNetwork") {
                ImageViewerClient.ViewerCommon.SetNetworkWindow setneworkWindow = new ImageViewerClient.ViewerCommon.SetNetworkWindow();
                openWindow = setneworkWindow;
            } else if ((sender as Button).Name == "but_AlertDialog") {
                ImageViewerClient.ViewerCommon.AlertDialog alertDialog = new ImageViewerClient.ViewerCommon.AlertDialog();
                // The warning and information buttons share AlertDialog and differ only in the
                // system icon assigned to it.
                alertDialog.AlertIcon = System.Drawing.SystemIcons.Warning;
                openWindow = alertDialog;
            } else if ((sender as Button).Name == "but_InfoDialog") {
                ImageViewerClient.ViewerCommon.AlertDialog alertDialog = new ImageViewerClient.ViewerCommon.AlertDialog();
                alertDialog.AlertIcon = System.Drawing.SystemIcons.Information;
                openWindow = alertDialog;
            } else if ((sender as Button).Name == "but_UpDatetDialog") {
                ImageViewerClient.ViewerCommon.LoadingDialog loadingDialog = new ImageViewerClient.ViewerCommon.LoadingDialog();
                openWindow = loadingDialog;
            } else {
                // A button whose Name matches no branch opens another instance of this navigation
                // window.
                openWindow = new WindowNavigation();
            }

            // Show opens the window modelessly and returns at once, so repeated clicks open
            // several independent windows.
            openWindow.Show();
        }
    }
}
