/*
 * Shows the album bookshelf: it fetches the album list through WipeConnectionController, sorts it
 * by AlbumSortIndex and lays one page of it at a time into wra_BookShelf as AlbumThumbNail
 * controls, each fading in a little after the one before. currentPageIndex and pageMaxCount are
 * the shared paging state; InitAlbumList sets them, the previous and next handlers step through
 * them, and every change redraws through onAlbumListThumbNailLoad and then resets the buttons
 * through MoveButtonEnable. Clicking a thumbnail hides this control in the host window's
 * gri_componentWrapper and puts a new AlbumPage for that album in its place. Settings events from
 * the SettingWindow opened here are passed upward through this control's own events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Timers;
using System.Diagnostics;
using System.IO;
using System.Configuration;
using System.Reflection;

using ImageViewerClient.GadgetModel.Utility;
using ImageViewerClient.GadgetModel.ConnectionHelper.Container;
using ImageViewerClient.GadgetModel.Common;
using ImageViewerClient.GadgetModel.Const;
using ImageViewerClient.ViewerCommon;
using ImageViewerClient.ViewerCommon.Controller;

namespace ImageViewerClient.AlbumViewer
{
    /// <summary>
    /// AlbumList.xaml の相互作用ロジック
    /// </summary>
    public partial class AlbumList : UserControl
    {
        private const string constAlbumName = "AlbumName";

        /// <summary>
        /// Raised when the SettingWindow opened by GotoSetting raises its event of the same name;
        /// sender and arguments are passed on unchanged, and OkConfigSettingsEvent is forwarded the
        /// same way.
        /// </summary>
        public delegate void ApplyConfigSettingsEventHandler(object sender, RoutedEventArgs e);
        public event ApplyConfigSettingsEventHandler ApplyConfigSettingsEvent;
        public delegate void OkConfigSettingsEventHandler(object sender, RoutedEventArgs e);
        public event OkConfigSettingsEventHandler OkConfigSettingsEvent;

        /// <summary>
        /// Sorted copy of the fetched albums; each thumbnail's Tag holds an index into this list,
        /// not into the current page.
        /// </summary>
        private List<AlbumListContainer> lstAlbumList;
        /// <summary>
        /// Both animations are built at the start of InitAlbumList, before any page is drawn, and
        /// the same two objects are reused for every thumbnail by PageMoveAnimation.
        /// </summary>
        private DoubleAnimation fadeInAnimation;
        private DoubleAnimation hideAnimation;
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Milliseconds: each thumbnail fades in over 200 ms and starts 50 ms after the one before
        /// it, so the third (i = 2) starts at 0.1 s and is fully shown at 0.3 s.
        /// </summary>
        private static int fadeInTime = 200;
        private static double fadeAnimationDelay = 50;

        /// <summary>
        /// Zero-based and kept across InitAlbumList calls, so a refresh stays on the same page when
        /// it still exists.
        /// </summary>
        int currentPageIndex = 0;   //   現在ページ
        int pageMaxCount = 0;       //   全体ページ数

        public AlbumList()
        {
            InitializeComponent();

            lstAlbumList = new List<AlbumListContainer>();

            this.Loaded += new RoutedEventHandler(AlbumList_Loaded);
            but_CloseAlbumListApp.Click += new RoutedEventHandler(CloseAlbumListApp);
            but_Setting.Click += new RoutedEventHandler(GotoSetting);
            but_PreviousList.Click += new RoutedEventHandler(GotoPreviousList);
            but_NextList.Click += new RoutedEventHandler(GotoNextList);
            but_ImageManage.Click += new RoutedEventHandler(but_ImageManage_Click);
        }

        //  イメージ管理
        private void but_ImageManage_Click(object sender, RoutedEventArgs e)
        {

            // If the configured INI file does not exist, the click does nothing.
            string vfileName = ConfigurationManager.AppSettings["AppStorageLinkInfoPath"];

            if (File.Exists(vfileName))
            {
                ImageViewerClient.GadgetModel.Utility.IniFile ini = new ImageViewerClient.GadgetModel.Utility.IniFile(vfileName);
                // The Url value from the StorageLink section is started with shell execute, so the
                // system's default handler for that address opens it.
                System.Diagnostics.Process.Start(new ProcessStartInfo(ini.IniReadValue("StorageLink", "Url")) { UseShellExecute = true });
            }
        }

        /// <summary>
        /// Keeps at most one SettingWindow: an open one is brought to the front instead of creating
        /// another.
        /// </summary>
        private void GotoSetting(object sender, RoutedEventArgs e)
        {
            //既にSettingWindowが開かれている場合は開かないようにする
            SettingWindow settingWindow = Application.Current.Windows.OfType<SettingWindow>().FirstOrDefault<SettingWindow>();
            if (settingWindow == null)
            {
                SettingWindow window = new SettingWindow();
                window.ApplyConfigSettingsEvent += new SettingWindow.ApplyConfigSettingsEventHandler(settingWindow_ApplyConfigSettingsEvent);
                window.OkConfigSettingsEvent += new SettingWindow.OkConfigSettingsEventHandler(settingWindow_OkConfigSettingsEvent);

                window.Show();
            }
            else
            {
                settingWindow.Activate();
            }
        }

        private void settingWindow_OkConfigSettingsEvent(object sender, RoutedEventArgs e)
        {
            OkConfigSettingsEvent(sender, e);
        }

        private void settingWindow_ApplyConfigSettingsEvent(object sender, RoutedEventArgs e)
        {
            ApplyConfigSettingsEvent(sender, e);
        }

        //  ビューワー起動アプリを終了させる
        private void CloseAlbumListApp(object sender, RoutedEventArgs e)
        {
            Window.GetWindow(this).Close();
        }

        private void AlbumList_Loaded(object sender, RoutedEventArgs e)
        {
            InitAlbumList();    //  アルバムリスト（本棚）情報を読み込む
        }

        //  本棚表示を初期化する
        public bool InitAlbumList()
        {
            bool locRet = false;

            fadeInAnimation = new DoubleAnimation();
            fadeInAnimation.From = 0;
            fadeInAnimation.To = 1;
            fadeInAnimation.Duration = new Duration(TimeSpan.FromMilliseconds(fadeInTime));

            hideAnimation = new DoubleAnimation();
            hideAnimation.From = 1;
            hideAnimation.To = 0;
            hideAnimation.Duration = new Duration(TimeSpan.FromMilliseconds(0));

            // On success the fetched albums are left in the WipeConnectionParameter singleton,
            // which is read on the next line; on failure the current list and paging are left as
            // they were.
            int vRet = new WipeConnectionController().DoWIPEConnection(WIPE_CONNECTION_HELPER_NO.GET_ALBUM_LIST_AND_USER_CAPACITY);     //  アルバムリスト取得

            if (vRet == WIPE_RESULT_CODES.NO_ERROR)  //  取得成功の場合はアルバム情報を取得する
            {
                // Copying into a new list lets the sort below reorder it without changing the
                // order of the singleton's list.
                lstAlbumList = new List<AlbumListContainer>(WipeConnectionParameter.GetInstance.WipeAlbumListContainer);

                //  アルバム順番情報でソートする
                lstAlbumList.Sort((x, y) => x.AlbumSortIndex.CompareTo(y.AlbumSortIndex));

                if (0 < lstAlbumList.Count)
                {
                    int rest;
                    // Pages needed for the album count, rounded up: 23 albums at 10 per page give
                    // 2 with remainder 3, so the next line makes 3 pages.
                    pageMaxCount = Math.DivRem(lstAlbumList.Count(), SettingFilesValue.GetInstance.PageCountInOnePage, out rest);

                    //  あまりがある場合はページが足りないので1ページ足す
                    pageMaxCount += (0 < rest) ? 1 : 0;
                }
                else
                {
                    //　本棚を初期化する（１冊も表示しない）
                    pageMaxCount = 1;
                }
                //  アルバム数が減って現在ページが全体ページ数を超えた場合は最終ページにする
                if (pageMaxCount <= currentPageIndex) currentPageIndex = pageMaxCount - 1;

                // Must run after the paging values above are fixed, since it uses currentPageIndex
                // to choose which albums to draw.
                onAlbumListThumbNailLoad();

                //  ページ移動ボタン使用可能不可可能制御
                MoveButtonEnable();

                locRet = true;
            }
            else
            {
                // The method returns false here and the shelf keeps what it showed before.
                logger.ErrorFormat("アルバム情報の取得に失敗しました。WIPE_RESULT_CODES：{0}", vRet);
            }

            return locRet;
        }

        //  サムネイルとアルバムタイトルを表示する
        private void onAlbumListThumbNailLoad()
        {
            // Clears the shelf itself, so every caller gets a fresh page whatever the earlier
            // state of the shelf.
            wra_BookShelf.Children.Clear();

            for (int i = 0; i < SettingFilesValue.GetInstance.PageCountInOnePage; i++)
            {
                // Absolute list index: on the second page (index 1) with 10 per page, slot i = 4
                // is album 14; the loop stops early on a last page that is not full.
                int cnt = i + currentPageIndex * SettingFilesValue.GetInstance.PageCountInOnePage;
                if (lstAlbumList.Count() <= cnt)
                {
                    break;
                }

                AlbumThumbNail locAlbumThumbNail = new AlbumThumbNail();
                locAlbumThumbNail.ImageSource = lstAlbumList[cnt].AlbumTopImage;    //  縮小画像パス
                //  一時保存アルバムの場合タイトルアルバムに「一時:」を表示する
                if (SettingFilesValue.GetInstance.AlbumTypeTemp.Equals(lstAlbumList[cnt].AlbumType))
                {
                    // Albums whose AlbumType equals AlbumTypeTemp get the MaeMojiOfAlbumTypeTemp
                    // prefix; the tooltip below uses the same rule.
                    locAlbumThumbNail.AlbumName = SettingFilesValue.GetInstance.MaeMojiOfAlbumTypeTemp + lstAlbumList[cnt].AlbumName;    //  アルバム名
                }
                else
                {
                    locAlbumThumbNail.AlbumName = lstAlbumList[cnt].AlbumName;    //  アルバム名
                }
                locAlbumThumbNail.AlbumID = lstAlbumList[cnt].AlbumId;              //  アルバムID

                //  AlbumTopImage空白の場合はクリックイベントを登録ない 
                if (!string.IsNullOrEmpty(lstAlbumList[cnt].AlbumTopImage))
                {
                    // Albums without a top image are still shown with their name and tooltip, but
                    // clicking them opens nothing.
                    locAlbumThumbNail.ClickableArea.Click += new RoutedEventHandler(onGotoAlbumPage);
                }
                // Stored as a string; onGotoAlbumPage turns it back into a number to look up the
                // album's ID and name.
                locAlbumThumbNail.ClickableArea.Tag = cnt.ToString();               //  リスト順番保持

                //  一時保存アルバムの場合タイトルアルバムに「一時:」を表示する
                if (SettingFilesValue.GetInstance.AlbumTypeTemp.Equals(lstAlbumList[cnt].AlbumType))
                {
                    locAlbumThumbNail.ClickableArea.ToolTip = SettingFilesValue.GetInstance.MaeMojiOfAlbumTypeTemp + lstAlbumList[cnt].AlbumName;    // Button にマウスが重なった時に表示する文字列
                }
                else
                {
                    locAlbumThumbNail.ClickableArea.ToolTip = lstAlbumList[cnt].AlbumName;    // Button にマウスが重なった時に表示する文字列
                }
                wra_BookShelf.Children.Add(locAlbumThumbNail);
            }

            // The label is one-based while currentPageIndex is zero-based.
            lab_CurrentPageCount.Content = (currentPageIndex + 1).ToString();
            lab_AllPageCount.Content = pageMaxCount.ToString();

            PageMoveAnimation();
        }

        //  １つ前のページに移動する
        private void GotoPreviousList(object sender, RoutedEventArgs e)
        {
            // On the first page nothing is redrawn; the buttons are still reset below.
            if (0 < currentPageIndex)
            {
                currentPageIndex--;

                //  サムネイルをクリア
                wra_BookShelf.Children.Clear();

                //  サムネイルを表示
                onAlbumListThumbNailLoad();
            }

            //  ページ移動ボタン使用可能不可可能制御
            MoveButtonEnable();

        }

        //  １つ後のページに移動する
        private void GotoNextList(object sender, RoutedEventArgs e)
        {
            // Moves forward only while a later page exists; pageMaxCount - 1 is the last
            // zero-based index.
            if (currentPageIndex < pageMaxCount - 1)
            {
                currentPageIndex++;

                //  サムネイルをクリア
                wra_BookShelf.DataContext = null;

                //  サムネイルを表示
                onAlbumListThumbNailLoad();
            }

            //  ページ移動ボタン使用可能不可可能制御
            MoveButtonEnable();
        }

        // ページ移動ボタン使用可能不可可能制御
        private void MoveButtonEnable() 
        {
            // With a single page, both buttons end up disabled.
            if (0 < currentPageIndex) but_PreviousList.IsEnabled = true;
            else but_PreviousList.IsEnabled = false;

            if (currentPageIndex < pageMaxCount - 1) but_NextList.IsEnabled = true;
            else but_NextList.IsEnabled = false;
        }

        //  アルバム情報ページに遷移する
        private void onGotoAlbumPage(object sender, RoutedEventArgs e)
        {
            string albumId = string.Empty;            //  アルバムID
            string albumName = string.Empty;          //  アルバム名

            // Only Button senders supply an album; when the Tag is null, albumId and albumName
            // stay empty and the new AlbumPage is created with empty values.
            if (sender.GetType().Name.Equals("Button"))
            {   //  本棚画面の場合

                if (null != ((Button)sender).Tag)
                {
                    int idx = Convert.ToInt32(((Button)sender).Tag);
                    albumId = lstAlbumList[idx].AlbumId;
                    albumName = lstAlbumList[idx].AlbumName;
                }
            }

            // The host window must hold a Panel named gri_componentWrapper with this control, an
            // AlbumPage and the two dragger borders as children.
            Window contentWindow = Window.GetWindow((FrameworkElement)sender);

            Panel wrapper = (Panel)contentWindow.FindName("gri_componentWrapper");
            // Removing the old AlbumPage and inserting its replacement at the same index keeps the
            // child count and order, so this index-based loop stays in step.
            for (int i = 0; i < wrapper.Children.Count; i++)
            {
                FrameworkElement element = (FrameworkElement)wrapper.Children[i];

                if (element.GetType().ToString() == "ImageViewerClient.AlbumViewer.AlbumList")
                {
                    //  このコンポーネントな場合は消す
                    element.Visibility = Visibility.Hidden;                                                   
                }
                else if (element.GetType().ToString() == "ImageViewerClient.AlbumViewer.AlbumPage")
                {
                    //   詳細ページの場合は一度消し再度作りなおす
                    //   本棚から遷移時「前」ボタンをInvisibleにするため
                    wrapper.Children.Remove(element);

                    // A new page is built on each click and marked with constByShelf, rather than
                    // reusing the old one.
                    AlbumPage pageElement = new AlbumPage(albumId);
                    pageElement.AlbumName = albumName;
                    pageElement.constByShelf = true;
                    pageElement.Name = "alp_AlbumPageComponent";
                    wrapper.Children.Insert(i, pageElement);

                    //  詳細ページを表示する   
                    pageElement.Visibility = Visibility.Visible;    
                }
                else
                {
                    // Swaps which dragger border is visible, so the window can still be dragged
                    // from the view now shown.
                    if (element.Name == "bod_AlbumListWindowDragger")
                    {
                        //  本棚ドラッガを隠す
                        element.Visibility = Visibility.Hidden;
                    }
                    else if (element.Name == "bod_AlbumPageWindowDragger")
                    {
                        //  詳細ドラッガを表示する
                        element.Visibility = Visibility.Visible;
                    }
                }

            }
        }

        //  ページ移動アニメーションを行う
        private void PageMoveAnimation()
        {
            // Each thumbnail gets its own Storyboard: first it is set to opacity 0 at once, then
            // it fades in after a delay that grows with its position.
            for (int i = 0; i < wra_BookShelf.Children.Count; i++)
            {
                FrameworkElement animationElement = (FrameworkElement)wra_BookShelf.Children[i];

                Storyboard sb = new Storyboard();
                sb.Children.Add(hideAnimation);
                hideAnimation.BeginTime = TimeSpan.FromSeconds(0);
                Storyboard.SetTarget(hideAnimation, animationElement);
                Storyboard.SetTargetProperty(hideAnimation, new PropertyPath(UIElement.OpacityProperty));

                sb.Children.Add(fadeInAnimation);
                // Set just before this element's Begin, so thumbnail i starts at i × 50 ms: 0,
                // 0.05, 0.1 seconds and so on.
                fadeInAnimation.BeginTime = TimeSpan.FromSeconds(i * fadeAnimationDelay / 1000);
                Storyboard.SetTarget(fadeInAnimation, animationElement);
                Storyboard.SetTargetProperty(fadeInAnimation, new PropertyPath(UIElement.OpacityProperty));

                // Begins with the thumbnail as the containing object, so each storyboard runs on
                // that element.
                sb.Begin(animationElement);
            }
        }
    }
}
