/*
 * Loads one album's image list through the shared connection controller and shows it as a book on
 * a page-turn canvas. Each spread holds four photos, two on the left page and two on the right. On
 * Loaded the list is fetched, sorted and turned into the first one or two spreads, which are given
 * to a PageTurn helper. After each turn, OnPageTurned adds the next spread on the side being
 * approached and removes one from the far side, so only the spreads around the current one stay
 * loaded. Order, storage and close buttons open INI-configured URLs or close the window, and the
 * return button swaps the window's wrapper panel back to the album list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using ImageViewerClient.GadgetModel.Common;
using ImageViewerClient.GadgetModel.ConnectionHelper.Container;
using ImageViewerClient.GadgetModel.Const;
using ImageViewerClient.GadgetModel.Utility;
using ImageViewerClient.ViewerCommon;
using ImageViewerClient.ViewerCommon.Controller;
using log4net;

namespace ImageViewerClient.AlbumViewer
{
    public partial class AlbumPage : UserControl
    {
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private PageTurn pageTurnHelper;
        /// <summary>
        /// Large-thumbnail URLs in ImageSortIndex order; the photo at position n belongs to spread
        /// n / 4.
        /// </summary>
        private ArrayList photoFilePathList;
        /// <summary>
        /// Total spreads in the album, the count of photos divided by four and rounded up.
        /// </summary>
        private int albumSpreadMaxCount;
        /// <summary>
        /// Format template whose {0} is replaced by the current session id when the button is
        /// clicked.
        /// </summary>
        private string orderPhotoBookUri;
        private string orderImagePrintUri;
        private string albumId;
        private string albumName;

        public string AlbumId
        {
            get { return albumId; }
            set { albumId = value; }
        }

        public string AlbumName
        {
            get { return albumName; }
            set { albumName = value; }
        }

        public bool constByShelf = false;
        /// <summary>
        /// Album-wide index of the spread on view, while pageTurnHelper.CurrentSpreadIndex is only
        /// the position within the spreads the helper currently holds.
        /// </summary>
        private int albumSpreadIndex = 0;

        /// <summary>
        /// Both Loaded handlers run on every Loaded event, so showing the page again fetches the
        /// album again and rebuilds its spreads.
        /// </summary>
        public AlbumPage(string albumID)
        {
            InitializeComponent();
            albumId = albumID;
            this.Loaded += new RoutedEventHandler(OnLineAlbumPageLoaded);
            this.Loaded += new RoutedEventHandler(OnLineMaterialLinkInitialize);
            but_ReturnAlbumList.Click += new RoutedEventHandler(GotoListPage);
            but_ClosePhotobookApp.Click += new RoutedEventHandler(ClosePhotobookApp);
        }

        /// <summary>
        /// Only builds the visual tree: no Loaded or button handlers are attached, so nothing is
        /// fetched and the buttons do nothing.
        /// </summary>
        public AlbumPage()
        {
            InitializeComponent();
        }

        private void ClosePhotobookApp(object sender, RoutedEventArgs e)
        {
            Window.GetWindow(this).Close();
        }

        private void OnLineMaterialLinkInitialize(object sender, RoutedEventArgs e)
        {
            // If the link-info file is missing, the two order buttons keep their XAML width and
            // caption and get no click handler.
            string linkInfoPath = SettingFilesValue.GetInstance.LinkInfoPath;
            if (File.Exists(linkInfoPath))
            {
                IniFile ini = new IniFile(linkInfoPath);
                // A ButtonWidth value that does not parse as a number throws here and stops the
                // rest of this setup.
                but_OrderPhotobook.Width = Convert.ToDouble(ini.IniReadValue("OrderLink_1", "ButtonWidth"));
                but_OrderPhotobook.Content = ini.IniReadValue("OrderLink_1", "ButtonLetters");
                orderPhotoBookUri = ini.IniReadValue("OrderLink_1", "Url");
                // Removing before adding keeps a second Loaded event from attaching the same
                // handler twice.
                but_OrderPhotobook.Click -= new RoutedEventHandler(GotoOrderPhotoBook);
                but_OrderPhotobook.Click += new RoutedEventHandler(GotoOrderPhotoBook);
                but_OrderImagePrint.Width = Convert.ToDouble(ini.IniReadValue("OrderLink_2", "ButtonWidth"));
                but_OrderImagePrint.Content = ini.IniReadValue("OrderLink_2", "ButtonLetters");
                orderImagePrintUri = ini.IniReadValue("OrderLink_2", "Url");
                but_OrderImagePrint.Click -= new RoutedEventHandler(GotoOrderImagePrint);
                but_OrderImagePrint.Click += new RoutedEventHandler(GotoOrderImagePrint);
            }
            but_ImageManage.Click -= new RoutedEventHandler(but_ImageManage_Click);
            but_ImageManage.Click += new RoutedEventHandler(but_ImageManage_Click);
        }

        private void but_ImageManage_Click(object sender, RoutedEventArgs e)
        {
            // The storage URL is read on each click, so edits to that INI file take effect without
            // reloading the page; a missing file makes the click do nothing.
            string storageLinkInfoPath = ConfigurationManager.AppSettings["AppStorageLinkInfoPath"];
            if (File.Exists(storageLinkInfoPath))
            {
                IniFile ini = new IniFile(storageLinkInfoPath);
                Process.Start(new ProcessStartInfo(ini.IniReadValue("StorageLink", "Url")) { UseShellExecute = true });
            }
        }

        private void GotoOrderPhotoBook(object sender, RoutedEventArgs e)
        {
            // The session id is filled in at click time, so the URL follows the session current
            // then, not at load.
            string uri = string.Format(orderPhotoBookUri, CurrentVariable.GetInstance.CurrentSessionId);
            Process.Start(new ProcessStartInfo(uri) { UseShellExecute = true });
        }

        private void GotoOrderImagePrint(object sender, RoutedEventArgs e)
        {
            string uri = string.Format(orderImagePrintUri, CurrentVariable.GetInstance.CurrentSessionId);
            Process.Start(new ProcessStartInfo(uri) { UseShellExecute = true });
        }

        private void GotoListPage(object sender, RoutedEventArgs e)
        {
            // Also called with this page as sender after a failed load, which works because
            // GetWindow accepts any element in the window.
            Window window = Window.GetWindow((FrameworkElement)sender);
            Panel wrapper = (Panel)window.FindName("gri_componentWrapper");
            for (int i = 0; i < wrapper.Children.Count; i++)
            {
                FrameworkElement element = (FrameworkElement)wrapper.Children[i];
                // Types are matched by full name string, so renaming or moving AlbumList or
                // AlbumPage would silently stop this toggle.
                if (element.GetType().ToString() == "ImageViewerClient.AlbumViewer.AlbumList")
                {
                    (element as AlbumList).InitAlbumList();
                    element.Visibility = Visibility.Visible;
                }
                else if (element.GetType().ToString() == "ImageViewerClient.AlbumViewer.AlbumPage")
                {
                    element.Visibility = Visibility.Collapsed;
                }
                else
                {
                    // Other children are matched by element name: the list's drag border is shown
                    // and the page's is hidden; all remaining children keep their visibility.
                    if (element.Name == "bod_AlbumListWindowDragger")
                    {
                        element.Visibility = Visibility.Visible;
                    }
                    else if (element.Name == "bod_AlbumPageWindowDragger")
                    {
                        element.Visibility = Visibility.Collapsed;
                    }
                }
            }
        }

        private void OnLineAlbumPageLoaded(object sender, RoutedEventArgs e)
        {
            photoFilePathList = new ArrayList();
            // The album id goes on the shared parameter object before the request, and the
            // returned list is read from that same object afterwards.
            WipeConnectionParameter.GetInstance.AlbumId = albumId;
            int result = 0;
            result = new WipeConnectionController().DoWIPEConnection(WIPE_CONNECTION_HELPER_NO.GET_ALBUM_IMAGE_LIST);
            // Result codes other than NO_ERROR and INVALID_ITEM_ID leave the page as it is, with
            // no message.
            if (result == WIPE_RESULT_CODES.NO_ERROR)
            {
                if (WipeConnectionParameter.GetInstance.WipeAlbumImageListContainer != null)
                {
                    teb_AlbumTitle.Text = AlbumName;
                    photoFilePathList.Clear();
                    // Sorting a new list leaves the order of the shared container unchanged.
                    List<AlbumImageListContainer> imageList = new List<AlbumImageListContainer>(WipeConnectionParameter.GetInstance.WipeAlbumImageListContainer);
                    imageList.Sort((x, y) => x.ImageSortIndex.CompareTo(y.ImageSortIndex));
                    logger.Debug("▼▼▼アルバム内画像ＵＲＬ▼▼▼");
                    foreach (AlbumImageListContainer image in imageList)
                    {
                        photoFilePathList.Add(image.LargeThumbnailUrl);
                        logger.Debug(image.LargeThumbnailUrl);
                    }
                    logger.Debug("▲▲▲アルバム内画像ＵＲＬ▲▲▲");
                    // Example: 10 photos give 10 / 4 = 2 with remainder 2, so 3 spreads.
                    albumSpreadMaxCount = photoFilePathList.Count / 4;
                    if (photoFilePathList.Count % 4 > 0) albumSpreadMaxCount++;
                    // On a reload the old spreads and the old helper's canvas handlers are released, and
                    // the album starts again at its first spread.
                    if (pageTurnHelper != null) pageTurnHelper.Release();
                    pageTurnHelper = new PageTurn();
                    albumSpreadIndex = 0;
                    // The sample pages are only templates for size and position; PageAndPhotoSet
                    // copies them.
                    pal_Sample.Visibility = Visibility.Collapsed;
                    par_Sample.Visibility = Visibility.Collapsed;
                    int initialSpreadCount;
                    // With 1 to 4 photos only spread 0 exists; with more, spread 1 is also built
                    // so the first forward turn has a spread to show. With no photos, one blank
                    // spread is built while albumSpreadMaxCount is 0.
                    if (photoFilePathList.Count < 5) initialSpreadCount = 1; else initialSpreadCount = 2;
                    for (int i = 0; i < initialSpreadCount; i++)
                    {
                        PageAndPhotoSet(i, "last");
                    }
                    // The helper is initialized only after the starting spreads have been added to
                    // it.
                    pageTurnHelper.Initialize(can_PageTurnCanvas);
                    can_PageTurnCanvas.Visibility = Visibility.Visible;
                    pageTurnHelper.PageTurned += new EventHandler(OnPageTurned);
                }
                else
                {
                    Messages.GetInstance.ShowMsg(Messages.GetInstance.getMessage("ASU-ASC-004-001"), MSG_TYPE.Error);
                    GotoListPage(this, null);
                }
            }
            else if (result == WIPE_RESULT_CODES.INVALID_ITEM_ID)
            {
                Messages.GetInstance.ShowMsg(Messages.GetInstance.getMessage("ASU-ASC-004-002"), MSG_TYPE.Error);
                GotoListPage(this, null);
            }
        }

        /// <summary>
        /// Helper position 2 means a turn forward and 0 a turn back. Example with 3 spreads: a turn
        /// from spread 0 makes albumSpreadIndex 1 and adds spread 2. The next turn forward makes it
        /// 2, adds nothing because 2 is the last, and drops spread 0.
        /// </summary>
        private void OnPageTurned(object sender, EventArgs e)
        {
            if (pageTurnHelper.CurrentSpreadIndex == 1 && albumSpreadIndex == 0)
            {
                albumSpreadIndex++;
                if (albumSpreadMaxCount > 2) PageAndPhotoSet(albumSpreadIndex + 1, "last");
            }
            else if (pageTurnHelper.CurrentSpreadIndex == 1 && albumSpreadIndex == albumSpreadMaxCount - 1)
            {
                albumSpreadIndex--;
                PageAndPhotoSet(albumSpreadIndex - 1, "first");
            }
            else if (pageTurnHelper.CurrentSpreadIndex == 2)
            {
                albumSpreadIndex++;
                if (albumSpreadIndex != albumSpreadMaxCount - 1)
                {
                    PageAndPhotoSet(albumSpreadIndex + 1, "last");
                }
                // The first forward turn keeps spread 0, since the spread behind spread 1 is
                // spread 0 itself.
                if (albumSpreadIndex > 1) pageTurnHelper.RemoveFirstSpread();
            }
            else if (pageTurnHelper.CurrentSpreadIndex == 0)
            {
                albumSpreadIndex--;
                if (albumSpreadIndex != 0)
                {
                    PageAndPhotoSet(albumSpreadIndex - 1, "first");
                }
                // Nothing is dropped when the spread now on view is the second-to-last, so the
                // last spread stays loaded ahead of it.
                if (albumSpreadIndex != albumSpreadMaxCount - 2) pageTurnHelper.RemoveLastSpread();
            }
            // Away from the first spread, the current spread is pinned to the middle of the
            // helper's window, with one loaded spread behind it and one ahead.
            if (albumSpreadIndex != 0) pageTurnHelper.CurrentSpreadIndex = 1;
            Console.WriteLine("Before Correct = " + GC.GetTotalMemory(false));
            // After every turn a full collection is forced, with the heap size written to the
            // console before and after.
            GC.Collect();
            Console.WriteLine("After Correct = " + GC.GetTotalMemory(false));
            // Z-order is reset after the spread list has changed on either end.
            pageTurnHelper.InitializeZOrder();
        }

        /// <summary>
        /// Photos 4 * pageIndex to 4 * pageIndex + 3 fill the left top, left bottom, right top and
        /// right bottom slots. Example: with 10 photos and pageIndex 2, photos 8 and 9 fill the
        /// left page and the right page stays empty.
        /// </summary>
        private void PageAndPhotoSet(int pageIndex, string addPosition)
        {
            PhotoAlbumLeftPage leftPage = new PhotoAlbumLeftPage();
            PhotoAlbumRightPage rightPage = new PhotoAlbumRightPage();
            leftPage.Width = pal_Sample.Width;
            rightPage.Width = par_Sample.Width;
            leftPage.Height = pal_Sample.Height;
            rightPage.Height = par_Sample.Height;
            Canvas.SetLeft(leftPage, (double)pal_Sample.GetValue(Canvas.LeftProperty));
            Canvas.SetLeft(rightPage, (double)par_Sample.GetValue(Canvas.LeftProperty));
            if (photoFilePathList.Count > pageIndex * 4) leftPage.TopPhotoSource = photoFilePathList[pageIndex * 4].ToString();
            if (photoFilePathList.Count > 1 + pageIndex * 4) leftPage.BottomPhotoSource = photoFilePathList[1 + pageIndex * 4].ToString();
            if (photoFilePathList.Count > 2 + pageIndex * 4) rightPage.TopPhotoSource = photoFilePathList[2 + pageIndex * 4].ToString();
            if (photoFilePathList.Count > 3 + pageIndex * 4) rightPage.BottomPhotoSource = photoFilePathList[3 + pageIndex * 4].ToString();
            logger.Debug("Before add : can_PageTurnCanvas.Children.Count = " + can_PageTurnCanvas.Children.Count);
            // Pages join the canvas before the helper sees them. With an addPosition other than
            // "last" or "first", they stay on the canvas but the helper never gets them.
            can_PageTurnCanvas.Children.Add(leftPage);
            can_PageTurnCanvas.Children.Add(rightPage);
            logger.Debug("After add : can_PageTurnCanvas.Children.Count = " + can_PageTurnCanvas.Children.Count);
            if (addPosition == "last") pageTurnHelper.AddSpread(leftPage, rightPage);
            else if (addPosition == "first") pageTurnHelper.AddFirstSpread(leftPage, rightPage);
        }
    }
}
