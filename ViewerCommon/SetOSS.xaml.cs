using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using log4net;

namespace ImageViewerClient.ViewerCommon
{
    /// <summary>
    /// SetOSS.xamlに対するインタラクション ロジック
    /// </summary>
    public partial class SetOSS : UserControl
    {
        /// <summary> ロガー </summary>
        private static readonly ILog logger = LogManager.GetLogger(
          System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Initializes a new instance of the <see cref="SetOSS" /> class.
        /// </summary>
        public SetOSS()
        {
            InitializeComponent();
            // The Click handler is attached here because a Hyperlink's NavigateUri does not
            // navigate by itself outside a navigation host.
            this.hyperLinkOss.Click += new RoutedEventHandler(this.hyperLinkOss_Click);
        }


        /// <summary>
        /// Oss情報参照リンク押下時動作
        /// </summary>
        /// <param name="sender"> センダ</param>
        /// <param name="e"> EventArgs</param>
        private void hyperLinkOss_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //ハイパーリンクを開く
                var param = sender as Hyperlink;
                if (null != param)
                {
                    // Process.Start opens the URI with the shell's default handler. Failures are
                    // only logged.
                    Process.Start(new ProcessStartInfo(param.NavigateUri.AbsoluteUri) { UseShellExecute = true });
                }
            }
            catch (Exception ex)
            {
                logger.ErrorFormat("Message:{0} Source:{1} StackTrace:{2}", ex.Message, ex.Source, ex.StackTrace);
            }

        }


    }
}
