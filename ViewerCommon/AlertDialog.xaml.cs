/*
 * Shows a modal warning that records which button was pressed and, when the window closes, copies
 * that choice into a DialogResult property that hides the base one.
 */
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using log4net;

namespace ImageViewerClient.ViewerCommon
{
    /// <summary>
    /// AlertDialog.xaml の相互作用ロジック
    /// 接続エラー時に再接続するかを確認する（OK：再接続、キャンセル：終了）
    /// </summary>
    public partial class AlertDialog : Window
    {
        #region === ログ ===
        private static readonly ILog logger
            = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        #region === メンバ変数 ===
        /// <summary>
        /// Holds the last button choice, which the Closed handler copies into the hiding
        /// DialogResult. The base Window.DialogResult is never set here, so callers must read the
        /// outcome through an AlertDialog reference.
        /// </summary>
        private bool booAlertResult;
        private System.Drawing.Icon alertIcon;
        #endregion

        #region ***モディファイドダイアログリザルト***
        /// <summary>
        /// プロパティ DialogResult を新規にする(diagresult && preferresult)
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(DialogResultConverter))]
        new public bool? DialogResult { get; set; }
        #endregion

        #region === Constructor ===
        /// <summary>
        /// AlertDialog
        /// </summary>
        public AlertDialog()
        {
            logger.Info("AlertDialog.xaml.cs-コンストラクタ　Start");
            InitializeComponent();

            booAlertResult = false;
            // Assigned after InitializeComponent because the setter writes to ima_AlertIcon, which
            // exists only once the XAML has loaded.
            AlertIcon = System.Drawing.SystemIcons.Warning;

            but_OK.Click += new RoutedEventHandler(but_OK_Click);
            but_Cancel.Click += new RoutedEventHandler(but_Cancel_Click);

            // 閉じるボタンで閉じた場合はキャンセル（false）となる
            Closed += (sender, e) => this.DialogResult = booAlertResult;
            logger.Info("AlertDialog.xaml.cs-コンストラクタ　End");
        }
        #endregion

        #region === プロパティ ===
        /// <summary>
        /// 表示するアイコン
        /// </summary>
        public System.Drawing.Icon AlertIcon
        {
            get { return alertIcon; }
            set
            {
                alertIcon = value;
                // A null icon clears the image; otherwise Int32Rect.Empty converts the whole icon
                // at its own size.
                ima_AlertIcon.Source = (null == value) ? null
                    : Imaging.CreateBitmapSourceFromHIcon(value.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            }
        }
        #endregion

        #region === イベント ===
        void but_OK_Click(object sender, RoutedEventArgs e)
        {
            logger.Info("AlertDialog.but_OK_Click　再接続");
            // Set before Close because the Closed handler reads this field during Close.
            booAlertResult = true;
            this.Close();
        }

        void but_Cancel_Click(object sender, RoutedEventArgs e)
        {
            logger.Info("AlertDialog.but_Cancel_Click　終了");
            booAlertResult = false;
            this.Close();
        }
        #endregion
    }
}
