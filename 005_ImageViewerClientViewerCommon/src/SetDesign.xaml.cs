using System.Windows;
using System.Windows.Controls;
using log4net;

namespace ImageViewerClient.ViewerCommon
{
    /// <summary>
    /// SetDesign.xaml 的交互逻辑
    /// </summary>
    public partial class SetDesign : UserControl
    {
        public SetDesign()
        {
            // Builds both list boxes from the XAML; they are null before this call.
            InitializeComponent();
        }
    }
}
