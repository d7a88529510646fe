/*
 * Borderless loading window that refuses every close request. It shows an animated GIF through a
 * Windows Forms PictureBox hosted in the window, and collapses the host when the GIF file is not
 * there.
 */
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using System.Windows.Forms.Integration;
using WindowsFormsImage = System.Drawing.Image;
using log4net;
using System.ComponentModel;

namespace ImageViewerClient.ViewerCommon
{
    /// <summary>
    /// LoadingDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class LoadingDialog : Window
    {
        /// <summary>
        /// ロガー インスタンス
        /// </summary>
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoadingDialog()
        {
            InitializeComponent();

            WindowStyle = System.Windows.WindowStyle.None;

            this.Closing += new System.ComponentModel.CancelEventHandler(LoadingDialog_Closing);

        }

        /// <summary>
        /// 【イベント】[ローディング画面Closingイベント]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoadingDialog_Closing(object sender, CancelEventArgs e)
        {
            // Every close request is cancelled, including calls to Close(), so the window stays
            // open.
            e.Cancel = true;
        }

        /// <summary>
        /// 【イベント】[アニメーションWindowsFormsHostイベント　ローディング画面表示時]
        /// XAMLのWindowsFormsHost要素を編集できないので、LoadingAnimation.gifを画面に貼り付け
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WindowsFormsHost_Loaded(object sender, RoutedEventArgs e)
        {
            logger.Info("LoadingDialog.WindowsFormsHost_Loaded　Start");

            WindowsFormsHost windowsFormsHost = (WindowsFormsHost)sender;

            // The cast requires the host's child to be a PictureBox; any other child throws
            // InvalidCastException.
            System.Windows.Forms.PictureBox p = (System.Windows.Forms.PictureBox)windowsFormsHost.Child;
            
            // The relative path is resolved against the process's current working directory, not
            // the folder the executable is in.
            string gifPath = "Resources/Images/LoadingAnimation.gif";
            
            if (System.IO.File.Exists(gifPath))
            {
                p.Image = WindowsFormsImage.FromFile(gifPath);
            }
            else
            {
                // Setting the width to zero hides the empty animation area when the GIF is
                // missing.
                windowsFormsHost.Width = 0;
            }
            logger.Info("LoadingDialog.WindowsFormsHost_Loaded　End");
        }

    }
}
