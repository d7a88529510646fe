/*
 * Modal dialog for proxy settings. OK reads host, port and a use-proxy checkbox from the embedded
 * settings control and validates them when the box is checked. It then stores the proxy in
 * CurrentVariable, applies it with the configured endpoint to the shared connection helper,
 * persists it to user settings and closes with a true result. Cancel closes with false, and on
 * every close the result is copied into a DialogResult that hides the base property.
 */
using System.Windows;
using log4net;
using System.Windows.Controls;
using ImageViewerClient.GadgetModel.Utility;
using ImageViewerClient.GadgetModel.Common;

namespace ImageViewerClient.ViewerCommon
{
    /// <summary>
    /// SetNetworkWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class SetNetworkWindow : Window
    {
        #region === ログ ===
        private static readonly ILog logger
            = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        #region === メンバ変数 ===
        private InputCheck inputCheck;
        private UpDate_GlobalValues_UserSettings updateUsersettings;
        private bool booSetNetWorkResult;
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
        /// SetNetWorkWindow
        /// </summary>
        public SetNetworkWindow()
        {
            logger.Info("SetNetworkWindow.xaml.cs-コンストラクタ　Stsrt");
            InitializeComponent();
            inputCheck = new InputCheck();

            // 更新制御ユーティリティ
            updateUsersettings = new UpDate_GlobalValues_UserSettings();

            booSetNetWorkResult = false;

            but_OK.Click += new RoutedEventHandler(but_OK_Click);
            but_Cancel.Click += new RoutedEventHandler(but_Cancel_Click);


            Title = ApplicationStrings.SettingWindowName;
            /******************************************************************************/
            Closed += (sender, e) => this.DialogResult = booSetNetWorkResult;

            logger.Info("SetNetworkWindow.xaml.cs-コンストラクタ　End");
            /******************************************************************************/

        }
        #endregion

        #region === Events Method ===

        /// <summary>
        /// but_OK_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void but_OK_Click(object sender, RoutedEventArgs e)
        {
            logger.Info("SetNetworkWindow.but_OK_Click　Start");

            // Stays 0 unless validation fills it through the out parameter, so with the checkbox
            // cleared port 0 is both applied and persisted.
            int int_tmpPort = 0;
            string host = sen_SetNetwork.teb_Host.Text;
            string port = sen_SetNetwork.teb_Port.Text;
            bool blnChecked = (bool)sen_SetNetwork.chb_NetworkSettingUse.IsChecked;

            if (blnChecked == true)
            {
                
                //プロキシチェック
                if (inputCheck.isValidatProxy(host, port, out int_tmpPort) == true)
                {
                    Messages.GetInstance.ShowMsg(Messages.GetInstance.getMessage("ASU-ASC-003-002"),MSG_TYPE.Information);
                    return;
                }
                // 通信情報に画面の入力値を格納する（WebServiceにUpした値）
                CurrentVariable.GetInstance.ProxyInfo.NetHost = host;
                CurrentVariable.GetInstance.ProxyInfo.NetPort = int_tmpPort;
            }
            else
            {
                // 通信情報に[null]を格納する（WebServiceにUpなし）
                CurrentVariable.GetInstance.ProxyInfo.NetHost = null;
                CurrentVariable.GetInstance.ProxyInfo.NetPort = 0;
            }

            // 入力値をプロパティに保持する.
            WipeConnectionParameter.GetInstance.EndpoindAddress = SettingFilesValue.GetInstance.EndpoindAddress;
            //ここに接続先URL

            CurrentVariable.GetInstance.WipeConnectionHelper.SetProxy(
                CurrentVariable.GetInstance.ProxyInfo.NetHost,
                CurrentVariable.GetInstance.ProxyInfo.NetPort,
                SettingFilesValue.GetInstance.EndpoindAddress);

            //userSettingに保存
            updateUsersettings.NetWork(blnChecked, host, int_tmpPort, null, null);
            booSetNetWorkResult = true;
            //close
            this.Close();
            logger.Info("SetNetworkWindow.but_OK_Click　End");
        }

        /// <summary>
        /// but_Cancel_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void but_Cancel_Click(object sender, RoutedEventArgs e)
        {
            //close
            logger.Info("SetNetworkWindow.Button　Start");
            // Cancel leaves CurrentVariable and user settings untouched; the Closed handler then
            // publishes false.
            booSetNetWorkResult = false;
            this.Close();
            logger.Info("SetNetworkWindow.Button　End");
        }
        #endregion
    }
}
