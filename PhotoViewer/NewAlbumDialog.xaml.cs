/*
 * Shows a window where the user names a new album and creates it. The name box starts with today's
 * date, and the window centers itself on its owner once loaded. On confirm, a name that is not
 * blank after trimming spaces goes into the shared WipeConnectionParameter singleton, and a
 * WipeConnectionController runs CREATE_ALBUM. On NO_ERROR the name and the ID read back from that
 * singleton are kept. When the window closes, the success flag is copied into the DialogResult
 * property declared here, which hides Window.DialogResult.
 */
using ImageViewerClient.GadgetModel.Common;
using ImageViewerClient.GadgetModel.Const;
using ImageViewerClient.GadgetModel.Utility;
using ImageViewerClient.ViewerCommon.Controller;
using ImageViewerClient.AlbumViewer;
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using log4net;

namespace ImageViewerClient.PhotoViewer
{
    /// <summary>
    /// NewAlbumDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class NewAlbumDialog : Window
    {
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 作成したアルバムのID
        /// </summary>
        private string createdNewAlbumID;

        /// <summary>
        /// 作成したアルバムのID
        /// </summary>
        public string CreatedNewAlbumID
        {
            get { return createdNewAlbumID; }
            set { createdNewAlbumID = value; }
        }

        /// <summary>
        /// 作成したアルバムの名前
        /// </summary>
        private string createdNewAlbumName;

        /// <summary>
        /// 作成したアルバムの名前
        /// </summary>
        public string CreatedNewAlbumName
        {
            get { return createdNewAlbumName; }
            set { createdNewAlbumName = value; }
        }

        /// <summary>
        /// 新規アルバム作成処理によるプロパティ
        /// </summary>
        private bool resultCreateNewAlbum;

        /// <summary>
        /// 新規アルバム作成処理の結果
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(DialogResultConverter))]
        public new bool? DialogResult { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NewAlbumDialog()
        {
            // アルバム作成フラグをfalseで初期化
            resultCreateNewAlbum = false;

            // The XAML controls such as teb_AlbumName and the buttons exist only after this call,
            // so every setting and subscription below must follow it.
            InitializeComponent();
            // リサイズのために透過属性を付与
            AllowsTransparency = true;
            // ドラッグ移動のためにフォームのマウスイベントを作成
            this.MouseLeftButtonDown += new MouseButtonEventHandler(MainWindow_MouseLeftButtonDown);
            // アルバム名の最大文字数を設定
            this.teb_AlbumName.MaxLength = 20;
            //キャンセルボタンイベント
            this.but_CancelNewAlbum.Click += new RoutedEventHandler(but_CancelNewAlbum_Click);
            // 決定処理ボタンイベント
            this.but_CreateNewAlbum.Click += new RoutedEventHandler(but_CreateNewAlbum_Click);
            // アルバム名の初期値をセット
            this.Loaded += new RoutedEventHandler(DefaultAlbumNameSet);
            // DialogResultの値を設定する
            Closed += (sender, e) => this.DialogResult = resultCreateNewAlbum;
            // 新規アルバムダイアログにタスクバー表示抑止のプロパティをセット
            this.ShowInTaskbar = false;
        }

        /// <summary>
        /// 決定ボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void but_CreateNewAlbum_Click(object sender, RoutedEventArgs e)
        {
            logger.Info("新規アルバム作成処理　開始");
            // 新規アルバム作成処理プロパティ初期化
            resultCreateNewAlbum = false;
            // 作成された新規アルバム名を破棄
            createdNewAlbumName = string.Empty;
            // 作成された新規アルバム名を破棄
            createdNewAlbumName = string.Empty;

            // On a blank name the error message is shown and the window stays open for another
            // try, with the success flag still false.
            if (!checkInputValus(teb_AlbumName.Text))
            {
                Messages.GetInstance.ShowMsg(Messages.GetInstance.getMessage("ASU-ASC-003-002"), MSG_TYPE.Error);
            }
            else
            {
                logger.Debug("ストレージに新規アルバムを作成する　開始");
                // The name reaches the controller through the shared singleton, not as an
                // argument, and the new ID is read back from that same singleton on success.
                WipeConnectionParameter.GetInstance.CreateAlbumName = this.teb_AlbumName.Text;
                WipeConnectionController controler = new WipeConnectionController();
                // Any result other than NO_ERROR counts as failure, yet the window still closes
                // below.
                if (WIPE_RESULT_CODES.NO_ERROR == controler.DoWIPEConnection(WIPE_CONNECTION_HELPER_NO.CREATE_ALBUM))
                {
                    logger.Debug("ストレージに新規アルバムを作成する　正常終了");
                    resultCreateNewAlbum = true;
                    createdNewAlbumName = this.teb_AlbumName.Text;
                    // The ID is only assigned here, so it is set just after a successful creation.
                    createdNewAlbumID = WipeConnectionParameter.GetInstance.CreatedAlbumId;
                }
                else {
                    resultCreateNewAlbum = false;
                    logger.Debug("ストレージに新規アルバムを作成する　成功以外");
                }
                // Closing raises Closed, whose handler copies resultCreateNewAlbum into
                // DialogResult, so the flag must already hold its final value at this point.
                this.Close();
                logger.Info("新規アルバム作成処理　終了");
            }

        }

        /// <summary>
        /// キャンセルボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void but_CancelNewAlbum_Click(object sender, RoutedEventArgs e)
        {
            // Nothing sets the flag on this path, so the Closed handler stores false into
            // DialogResult.
            this.Close();
        }

        /// <summary>
        /// 入力値がアルバム名として正しい値か入力チェックをする
        /// </summary>
        /// <param name="newAlbumName">チェックする対象</param>
        /// <returns>正しい値：true 正しくない：false</returns>
        private bool checkInputValus(string newAlbumName)
        {
            logger.Debug("入力値:" + newAlbumName);
            //トリムチェック
            char[] charsToTrim = { ' ' };
            // Only the ASCII space is trimmed. For example, "   " is rejected, while a tab or a
            // full-width space counts as a valid name.
            if (string.IsNullOrEmpty(newAlbumName.Trim(charsToTrim)))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// マウスの左ボタンを押下した時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainWindow_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // DragMove needs the left button to be down, which holds inside this handler. Because
            // the handler is on the window itself, any part of the window not handled by a child
            // control works as a drag handle.
            this.DragMove();
        }

        /// <summary>
        /// 新規アルバムの初期値を設定
        /// 初期値は本日日付
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DefaultAlbumNameSet(object sender, RoutedEventArgs e)
        {
            logger.Info("NewAlbumDialog.DefaultAlbumNameSet　Start");
            // アルバム名の初期値を「yyyy_MM_dd」をセット
            DateTime dt = DateTime.Today;
            // The custom format gives a four-digit year, two-digit month and two-digit day joined
            // by underscores. It fits within the 20-character limit set in the constructor.
            string strAlbumName = dt.ToString("yyyy_MM_dd");
            teb_AlbumName.Text = strAlbumName;

            // 親画面（ビューワ）を取得
            Window parent = Window.GetWindow(Owner);

            // 親画面のサイズを整理
            double parentWindowWidth = parent.RenderSize.Width;
            // Owner must be set before the window is shown. Otherwise Window.GetWindow receives
            // null and parent is null, so reading its size throws.
            double parentWindowHeight = parent.RenderSize.Height;

            // 自分画面のサイズを整理
            double dialogWidth = this.RenderSize.Width;
            double dialogHeight = this.RenderSize.Height;

            //viewer画面の中心位置を求めてセットする
            this.Left = parent.Left + (parentWindowWidth / 2) - (dialogWidth / 2);
            // RenderSize is already measured when Loaded fires. For example, parent Left 100 and
            // width 800 with a dialog width of 300 gives 100 + 400 − 150 = 350, and Top is worked
            // out the same way.
            this.Top = parent.Top + (parentWindowHeight / 2) - (dialogHeight / 2);

            logger.Info("NewAlbumDialog.DefaultAlbumNameSet　End");
        }
    }
}
