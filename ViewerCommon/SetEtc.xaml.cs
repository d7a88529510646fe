namespace ImageViewerClient.ViewerCommon {
    /// <summary>
    /// Interaction logic for SetEtc.xaml
    /// </summary>
    public partial class SetEtc : System.Windows.Controls.UserControl {
        public SetEtc()
        {
            // Loads SetEtc.xaml; chb_BalloonVisible stays null until this call runs.
            this.InitializeComponent();
        }
    }
}
