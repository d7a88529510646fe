/*
 * Builds the proxy settings panel from the proxy info on CurrentVariable's shared instance, and
 * limits the host box to 256 characters.
 */
using System.Windows.Controls;
using ImageViewerClient.GadgetModel.Common;
using ImageViewerClient.GadgetModel.Const;

namespace ImageViewerClient.ViewerCommon
{
    /// <summary>
    /// SetNetwork.xaml の相互作用ロジック（プロキシ設定）
    /// </summary>
    public partial class SetNetwork : UserControl
    {
        public SetNetwork()
        {
            InitializeComponent();

            teb_Host.MaxLength = 256;

            // 初期値設定：現在のプロキシ情報（使用しない場合は空欄）
            chb_NetworkSettingUse.IsChecked = (PROXY_USE_FLG.USE == CurrentVariable.GetInstance.ProxyInfo.UseFlg);
            if (PROXY_USE_FLG.USE == CurrentVariable.GetInstance.ProxyInfo.UseFlg)
            {
                teb_Host.Text = CurrentVariable.GetInstance.ProxyInfo.NetHost;
                // The port is shown as the text of NetPort.ToString(); unlike the host box, no
                // length limit is set on it here.
                teb_Port.Text = CurrentVariable.GetInstance.ProxyInfo.NetPort.ToString();
            }
        }
    }
}
