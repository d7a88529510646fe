/*
 * Builds the account settings panel. It limits the ID and password boxes, then fills them and the
 * save-password box from the user info on CurrentVariable's shared instance.
 */
using System.Windows.Controls;
using ImageViewerClient.GadgetModel.Common;
using ImageViewerClient.GadgetModel.Const;

namespace ImageViewerClient.ViewerCommon
{
    /// <summary>
    /// SetAccount.xaml の相互作用ロジック（設定画面：ID・パスワード）
    /// </summary>
    public partial class SetAccount : UserControl
    {
        public SetAccount()
        {
            InitializeComponent();

            // 入力制限はサインイン画面と同じ（ユーザID 256文字、パスワード 20文字）
            teb_UserId.MaxLength = 256;
            pab_Password.MaxLength = 20;

            // 初期値設定：現在のアカウント。変更がなければ設定画面は再接続しない
            teb_UserId.Text = CurrentVariable.GetInstance.UserInfo.UserID;
            pab_Password.Password = CurrentVariable.GetInstance.UserInfo.Password;
            // Ticked only when SaveFlg equals USER_ACCOUNT_SAVE.SAVE; any other value leaves it
            // unticked.
            chb_SavePassword.IsChecked = (USER_ACCOUNT_SAVE.SAVE == CurrentVariable.GetInstance.UserInfo.SaveFlg);
        }
    }
}
