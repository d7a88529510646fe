/*
 * Settings dialog that applies the account, slideshow, design, network and other tabs to the
 * shared CurrentVariable singleton and persists them to the user settings XML file. Apply runs
 * only the handler for the selected tab, chosen by index 0 to 4, and then raises
 * ApplyConfigSettingsEvent; OK runs all five handlers, raises OkConfigSettingsEvent and closes the
 * window. The slideshow, design and balloon handlers each reload the XML file, change one or two
 * nodes through UpDate_GlobalValues_UserSettings and save it, so each save keeps what the previous
 * one wrote. A change of credentials reconnects and logs in again through WipeConnectionController
 * before the account settings are persisted.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Xml;
using log4net;
using ImageViewerClient.GadgetModel.Common;
using ImageViewerClient.GadgetModel.Const;
using ImageViewerClient.GadgetModel.Utility;
using ImageViewerClient.ViewerCommon.Controller;

namespace ImageViewerClient.ViewerCommon
{
    /// <summary>
    /// SettingWindow.xamlに対するインタラクション ロジック
    /// </summary>
    public partial class SettingWindow : Window
    {
        /// <summary>
        /// ロガー
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(
          System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// スライドショー表示速度変更での変更フラグ（アイテム名）
        /// </summary>
        private const string constSlideName = "SlideName";

        /// <summary>
        /// 設定画面用適用「複製」ボタンイベントハンドラ
        /// </summary>
        /// <param name="sender"> センダ</param>
        /// <param name="e"> RoutedEventArgs</param>
        public delegate void ApplyConfigSettingsEventHandler(object sender, RoutedEventArgs e);

        /// <summary>
        /// 適用「複製」用イベントハンドラ
        /// </summary>
        private ApplyConfigSettingsEventHandler applyConfigSettingsEventHandler = null;

        /// <summary>
        /// 設定画面用OKボタンイベントハンドラ
        /// </summary>
        /// <param name="sender"> センダ</param>
        /// <param name="e"> RoutedEventArgs</param>
        public delegate void OkConfigSettingsEventHandler(object sender, RoutedEventArgs e);

        /// <summary>
        /// OK用イベントハンドラ
        /// </summary>
        private OkConfigSettingsEventHandler okConfigSettingsEventHandler = null;

        /// <summary> 入力値のチェック処理部を宣言 </summary>
        private InputCheck inputCheck;

        /// <summary> 更新処理部を宣言 </summary>
        private UpDate_GlobalValues_UserSettings updateUsersettings;

        /// <summary>
        /// 「複製」用イベントハンドラ
        /// </summary>
        public event ApplyConfigSettingsEventHandler ApplyConfigSettingsEvent
        {
            // Subscribers are kept in the private delegate field, which OnApply invokes after
            // applying the selected tab.
            add
            {
                this.applyConfigSettingsEventHandler += value;
            }
            remove
            {
                this.applyConfigSettingsEventHandler -= value;
            }
        }

        /// <summary>
        /// 「保存」用イベントハンドラ
        /// </summary>
        public event OkConfigSettingsEventHandler OkConfigSettingsEvent
        {
            // Subscribers are kept in the private delegate field, which onLineOk invokes after all
            // five tabs are applied and before the window closes.
            add
            {
                this.okConfigSettingsEventHandler += value;
            }
            remove
            {
                this.okConfigSettingsEventHandler -= value;
            }
        }

        /// <summary>
        /// 設定画面コンストラクタ
        /// </summary>
        public SettingWindow()
        {
            InitializeComponent();

            // Both helpers are created once per window and reused by every Apply and OK.
            this.inputCheck = new InputCheck();
            this.updateUsersettings = new UpDate_GlobalValues_UserSettings();

            // This only switches the checkbox on; for any other flag value the checkbox keeps the
            // state set in XAML.
            if (CurrentVariable.GetInstance.BalloonVisibleFlg == BALLOON_VISIBLE_FLG.VISIBLE)
            {
                this.see_SetEtc.chb_BalloonVisible.IsChecked = true;
            }

            this.but_Apply.Click += new RoutedEventHandler(OnApply);

            this.but_OK.Click += new RoutedEventHandler(onLineOk);

            this.but_Cancel.Click += new RoutedEventHandler(Cancel);

            tac_Setting.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(tac_Setting_SelectionChanged);

            this.Title = ApplicationStrings.SettingWindowName;
        }


        /// <summary>
        /// Disables Apply and OK while the tab whose header equals ApplicationStrings.SetOSS is
        /// selected, and enables them again on every other tab.
        /// </summary>
        void tac_Setting_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {

                // A sender that is not a TabControl, or a selection that is not a TabItem, leaves
                // the buttons unchanged.
                TabControl tabControl = sender as TabControl;
                if (null != tabControl)
                {
                    TabItem selctdTbItem = tabControl.SelectedItem as TabItem;
                    if (null != selctdTbItem)
                    {
                        // The header object is compared with the resource string, so this matches
                        // only when the header is exactly that string.
                        if (ApplicationStrings.SetOSS.Equals(selctdTbItem.Header))
                        {
                            this.but_Apply.IsEnabled = false;
                            this.but_OK.IsEnabled = false;
                        }
                        else
                        {
                            this.but_Apply.IsEnabled = true;
                            this.but_OK.IsEnabled = true;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                logger.ErrorFormat("Message:{0} Source:{1} StackTrace:{2}", ex.Message, ex.Source, ex.StackTrace);
            }
        }

        /// <summary>
        /// 更新ボタン押下時動作処理
        /// </summary>
        /// <param name="sender"> センダ</param>
        /// <param name="e"> EventArgs</param>
        private void OnApply(object sender, RoutedEventArgs e)
        {
            logger.Info("適用ボタン押下時イベント 開始");

            try
            {

                // Indexes follow the tab order: 0 account, 1 slideshow, 2 design, 3 network, 4
                // other; any other index applies nothing but still raises the apply event.
                if (this.tac_Setting.SelectedIndex == 0)
                {
                    logger.Debug("ID・パスワード設定時");
                    this.AccountSetting();
                    // The flag is cleared whether AccountSetting succeeded or not, because its
                    // return value is not checked.
                    CurrentVariable.GetInstance.OnApplyFlg = false;

                }
                else if (this.tac_Setting.SelectedIndex == 1)
                {
                    logger.Debug("スライドショー設定時");
                    this.OnLineSliceShowTimeSpanChange();
                }
                else if (this.tac_Setting.SelectedIndex == 2)
                {
                    logger.Debug("デザイン設定時");
                    this.OnLineStyleChange();
                }
                else if (this.tac_Setting.SelectedIndex == 3)
                {
                    logger.Debug("ネットワーク設定時");
                    this.NetWorkSetting();
                }
                else if (this.tac_Setting.SelectedIndex == 4)
                {
                    logger.Debug("その他設定時");
                    this.EtcSetting();
                }

                // 設定画面用適用イベントハンドラ
                this.applyConfigSettingsEventHandler(this, e);
            }
            catch (Exception ex)
            {
                // Any exception from a tab handler, such as a FormatException from the slideshow
                // parsing, is only logged, and the apply event is then not raised.
                logger.ErrorFormat("Message:{0} Source:{1} StackTrace:{2}", ex.Message, ex.Source, ex.StackTrace);
            }

            logger.Info("適用ボタン押下時イベント 終了");
        }

        /// <summary>
        /// OKボタン押下時動作処理
        /// </summary>
        /// <param name="sender"> センダ</param>
        /// <param name="e"> EventArgs</param>
        private void onLineOk(object sender, RoutedEventArgs e)
        {
            logger.Info("OKボタン押下時イベント 開始");

            try
            {
                // All tabs are applied in this order regardless of which one is shown; a false
                // result from AccountSetting or NetWorkSetting does not stop the later steps.
                this.AccountSetting();
                this.NetWorkSetting();
                this.OnLineSliceShowTimeSpanChange();
                this.OnLineStyleChange();
                this.EtcSetting();

                // 設定画面用保存イベントハンドラ＆閉じる
                this.okConfigSettingsEventHandler(this, e);
                // Close is reached only when no step threw, so after an exception the window stays
                // open.
                this.Close();
            }
            catch (Exception ex)
            {
                logger.ErrorFormat("Message:{0} Source:{1} StackTrace:{2}", ex.Message, ex.Source, ex.StackTrace);
            }

            logger.Info("OKボタン押下時イベント 終了");
        }

        /// <summary>
        /// CancelButton押下時動作処理
        /// </summary>
        /// <param name="sender"> センダ</param>
        /// <param name="e"> EventArgs</param>
        private void Cancel(object sender, RoutedEventArgs e)
        {
            logger.Info("キャンセルボタン押下時イベント 開始");

            try
            {
                // Closes without storing anything, so values changed in the tabs are dropped.
                this.Close();
            }
            catch (Exception ex)
            {
                logger.ErrorFormat("Message:{0} Source:{1} StackTrace:{2}", ex.Message, ex.Source, ex.StackTrace);
            }

            logger.Info("キャンセルボタン押下時イベント 終了");
        }

        /// <summary>
        ///  アカウント設定処理
        /// </summary>
        /// <returns> True:成功/False:失敗</returns>
        private bool AccountSetting()
        {
            logger.Info("アカウント設定処理　開始");
            // Starts as false so that every early return reports failure.
            bool result = false;
            int wipeResult = WIPE_RESULT_CODES.FATAL_ERROR;
            WipeConnectionController wipeController = new WipeConnectionController();

            string userName = sea_SetAccount.teb_UserId.Text;
            string password = sea_SetAccount.pab_Password.Password;
            // IsChecked.Value throws InvalidOperationException when the checkbox has no value; the
            // caller's catch then logs it.
            bool savePwdChecked = sea_SetAccount.chb_SavePassword.IsChecked.Value;




            // Reconnects only when the ID or password differs from the current one, except when
            // both fields are empty and saving the password is off; for example, clearing both
            // fields with the box unchecked takes the else branch and only saves the settings.
            if ((CurrentVariable.GetInstance.UserInfo.UserID != userName || CurrentVariable.GetInstance.UserInfo.Password != password)
                && !(string.IsNullOrEmpty(userName) && string.IsNullOrEmpty(password) && !savePwdChecked))
            {
                #region 入力チェック
                // Credentials cannot change while the image upload status is not INACTIVE; the
                // user is told and nothing is stored.
                if (!CurrentVariable.GetInstance.ImageUploadInfo.ImageUploadStatus.Equals(IMAGE_UPLOAD_STATUS.INACTIVE))
                {
                    logger.Error(Messages.GetInstance.getMessage("ASU-LOG-002-001"));
                    Messages.GetInstance.ShowMsg(Messages.GetInstance.getMessage("ASU-ASC-003-003"), MSG_TYPE.Information);
                    return result;
                }

                // Invalid input shows a message and leaves the current credentials untouched.
                if (!this.inputCheck.Account(userName, password))
                {
                    Messages.GetInstance.ShowMsg(Messages.GetInstance.getMessage("ASU-ASC-003-002"), MSG_TYPE.Information);
                    return result;
                }
                #endregion 入力チェック

                // グローバル変数にセット
                CurrentVariable.GetInstance.UserInfo.UserID = userName;
                // The new values are placed in the shared UserInfo before the reconnect; each
                // failed login result below restores them from PreUserID and PrePassword.
                CurrentVariable.GetInstance.UserInfo.Password = password;

                // WIPE切断
                wipeResult = wipeController.DoWIPEConnection(WIPE_CONNECTION_HELPER_NO.END_WIPE_CONNECTION);
                // The session ID is cleared between ending and starting the connection, so the old
                // ID is not kept for the new login.
                CurrentVariable.GetInstance.CurrentSessionId = string.Empty;

                // WIPE接続
                wipeResult = wipeController.DoWIPEConnection(WIPE_CONNECTION_HELPER_NO.START_WIPE_CONNECTION); //画像通信ハンドル開く

                // If the connection cannot be opened again, the whole application is shut down and
                // false is returned without restoring the previous credentials.
                if (!WIPE_RESULT_CODES.NO_ERROR.Equals(wipeResult))
                {
                    System.Windows.Application.Current.Shutdown();
                    return result;
                }

                wipeResult = wipeController.DoWIPEConnection(WIPE_CONNECTION_HELPER_NO.LOG_IN); //セッション開始

                // Only NO_ERROR records the new credentials as the previous ones and persists
                // them; every other result puts the last good values back.
                switch (wipeResult)
                {
                    // ※2020/2/5　フラグ更新と別メソッドによるユーザー情報更新の順番が逆になっていると
                    //    ユーザー情報画面でリストのクリアに失敗していたため順番を修正しました。
                    case WIPE_RESULT_CODES.NO_ERROR:　                                                                                         // 正常の場合
                        CurrentVariable.GetInstance.ChangeUser = true;
                        CurrentVariable.GetInstance.UserInfo.PreUserID = userName;
                        CurrentVariable.GetInstance.UserInfo.PrePassword = password;

                        this.updateUsersettings.Account(userName, password, savePwdChecked); // 更新処理部呼び出し　ユーザ情報更新処理
                        result = true;
                        break;

                    // Timeout and connection errors restore the values with no log entry and no
                    // message.
                    case WIPE_RESULT_CODES.TIMEOUT:
                    case WIPE_RESULT_CODES.CONNECTION_ERROR:                                                                                  // タイムアウト、接続エラーの場合
                        CurrentVariable.GetInstance.UserInfo.UserID = CurrentVariable.GetInstance.UserInfo.PreUserID;
                        CurrentVariable.GetInstance.UserInfo.Password = CurrentVariable.GetInstance.UserInfo.PrePassword;

                        break;

                    // Only a login error tells the user; the result code goes to the log alone.
                    case WIPE_RESULT_CODES.LOGIN_ERROR:
                        CurrentVariable.GetInstance.UserInfo.UserID = CurrentVariable.GetInstance.UserInfo.PreUserID;
                        CurrentVariable.GetInstance.UserInfo.Password = CurrentVariable.GetInstance.UserInfo.PrePassword;
                        CurrentVariable.GetInstance.UserInfo.UserID = CurrentVariable.GetInstance.UserInfo.PreUserID;

                        // ログ出力　ユーザー情報設定時のWIPE接続失敗
                        logger.Error(Messages.GetInstance.getMessage("ASU-LOG-999-003", wipeResult.ToString()));
                        Messages.GetInstance.ShowMsg(Messages.GetInstance.getMessage("ASU-ASC-003-001"), MSG_TYPE.Information);
                        break;

                    // Any other result is logged with its code but not shown to the user.
                    default:
                        CurrentVariable.GetInstance.UserInfo.UserID = CurrentVariable.GetInstance.UserInfo.PreUserID;
                        CurrentVariable.GetInstance.UserInfo.Password = CurrentVariable.GetInstance.UserInfo.PrePassword;
                        // ログ出力　ユーザー情報設定時のWIPE接続失敗
                        logger.Error(Messages.GetInstance.getMessage("ASU-LOG-999-004", wipeResult.ToString()));
                        break;
                }
            }
            else
            {
                // With unchanged credentials, or with both fields cleared and saving off, the
                // values are stored without reconnecting.
                this.updateUsersettings.Account(userName, password, savePwdChecked);
                result = true;
            }

            logger.Info("アカウント設定処理　終了");

            return result;
        }

        /// <summary>
        ///  スライドショー表示時間変更処理
        /// </summary>
        private void OnLineSliceShowTimeSpanChange()
        {
            logger.Info("スライドショー表示時間変更処理　開始");

            // ComboBoxの選択アイテム名を取得し、連番を取得
            string selectName = string.Empty;
            string sNo = string.Empty;
            int setTimesImage = 0;
            string setTimesImageIndex = string.Empty;

            // Item names carry the value after the constSlideName prefix; for example, SlideName5
            // gives 5, which is then looked up by ItemValue in LstChangeTimesImage to get the
            // index stored in the XML.
            if ((ComboBoxItem)this.sss_SetSlideShow.cob_SlideShowTimeSpanList.SelectedValue != null)
            {
                selectName = ((ComboBoxItem)this.sss_SetSlideShow.cob_SlideShowTimeSpanList.SelectedValue).Name;
                sNo = selectName.Replace(constSlideName, string.Empty);
                // int.Parse throws FormatException when the name without its prefix is not a
                // number; the caller logs it and nothing is saved.
                setTimesImage = int.Parse(sNo);

                // The loop does not stop at a match, so if two items share a value the last index
                // wins; no match leaves the index empty and the time span unchanged.
                for (int i = 0; i < SettingFilesValue.GetInstance.LstChangeTimesImage.Count; i++)
                {
                    if (SettingFilesValue.GetInstance.LstChangeTimesImage[i].ItemValue == setTimesImage)
                    {
                        setTimesImageIndex = SettingFilesValue.GetInstance.LstChangeTimesImage[i].ItemIndex.ToString();
                    }
                }
            }

            string selectAlbumRangeName = string.Empty;
            string sRangeNo = string.Empty;
            int setAlbumRange = 0;
            string setAlbumRangeIndex = string.Empty;

            // The album range follows the same steps, using LstAlbumRange.
            if ((ComboBoxItem)this.sss_SetSlideShow.cob_SlideShowTimeRangeList.SelectedValue != null)
            {
                selectAlbumRangeName = ((ComboBoxItem)this.sss_SetSlideShow.cob_SlideShowTimeRangeList.SelectedValue).Name;
                sRangeNo = selectAlbumRangeName.Replace(constSlideName, string.Empty);
                setAlbumRange = int.Parse(sRangeNo);

                for (int i = 0; i < SettingFilesValue.GetInstance.LstAlbumRange.Count; i++)
                {
                    if (SettingFilesValue.GetInstance.LstAlbumRange[i].ItemValue == setAlbumRange)
                    {
                        setAlbumRangeIndex = SettingFilesValue.GetInstance.LstAlbumRange[i].ItemIndex.ToString();
                    }
                }
            }

            // The globals change only for values that were found in the lists.
            if (!string.IsNullOrEmpty(setTimesImageIndex))
            {
                CurrentVariable.GetInstance.SlideShowInfo.TimeSpan = setTimesImage;
            }

            if (!string.IsNullOrEmpty(setAlbumRangeIndex))
            {
                CurrentVariable.GetInstance.SlideShowInfo.AlbumRange = setAlbumRange;
            }

            // Without the user settings file, only the in-memory values change.
            if (File.Exists(CurrentVariable.GetInstance.UserSettingsFile))
            {
                // FindResource throws when no UserSettings resource exists; the provider is only
                // null-checked here, while the file itself is read from disk.
                XmlDataProvider usrSettingsProvider = (XmlDataProvider)System.Windows.Application.Current.FindResource("UserSettings");
                if (null != usrSettingsProvider)
                {
                    XmlDocument userSettings = new XmlDocument();
                    // Loading the file again keeps the nodes saved by the other tab handlers.
                    userSettings.Load(CurrentVariable.GetInstance.UserSettingsFile);
                    XmlNode rootNode = userSettings.DocumentElement;

                    if (!string.IsNullOrEmpty(setTimesImageIndex))
                    {
                        this.updateUsersettings.UpDateXmlNode(userSettings, "SlideShowSpanIndex", setTimesImageIndex.ToString());
                    }

                    if (!string.IsNullOrEmpty(setAlbumRangeIndex))
                    {
                        this.updateUsersettings.UpDateXmlNode(userSettings, "SlideShowAlbumRangeIndex", setAlbumRangeIndex.ToString());
                    }

                    // The file is saved whenever it exists, even if neither node was changed.
                    userSettings.Save(CurrentVariable.GetInstance.UserSettingsFile);
                }
            }

            logger.Info("スライドショー表示時間変更処理　終了");
        }

        /// <summary>
        ///  スタイル変更処理
        /// </summary>
        private void OnLineStyleChange()
        {
            logger.Info("スタイル変更処理　開始");

            // The names are looked up in the design control's name scope; a missing list or no
            // selection (-1) leaves everything unchanged.
            var lib_DesignList = (ListBox)sed_SetDesign.FindName("lib_DesignList");
            if (null != lib_DesignList)
            {
                if (-1 != lib_DesignList.SelectedIndex)
                {
                    var lib_DesignListBinder = (ListBox)sed_SetDesign.FindName("lib_DesignListBinder");
                    if (null != lib_DesignListBinder)
                    {
                        // Mirrors the choice into the second list, and this happens even when the
                        // settings file is absent.
                        lib_DesignListBinder.SelectedIndex = lib_DesignList.SelectedIndex;
                    }

                    // USERXMLファイル存在チェック
                    if (File.Exists(CurrentVariable.GetInstance.UserSettingsFile))
                    {
                        // リソースのUSERXMLファイルを取得
                        XmlDataProvider usrSettingsProvider = (XmlDataProvider)System.Windows.Application.Current.FindResource("UserSettings");
                        if (null != usrSettingsProvider)
                        {
                            XmlDocument userSettings = new XmlDocument();
                            // The position in the list is stored as StyleTheme, so the saved value
                            // depends on the order of the list.
                            userSettings.Load(CurrentVariable.GetInstance.UserSettingsFile);
                            XmlNode rootNode = userSettings.DocumentElement;

                            // XMLのテーマを更新
                            this.updateUsersettings.UpDateXmlNode(userSettings, "StyleTheme", lib_DesignList.SelectedIndex.ToString());

                            userSettings.Save(CurrentVariable.GetInstance.UserSettingsFile);
                        }
                    }
                }
            }

            logger.Info("スタイル変更処理　終了");
        }

        /// <summary>
        ///  ネットワーク設定更新
        /// </summary>
        /// <returns> True:成功/False:失敗</returns>
        private bool NetWorkSetting()
        {
            logger.Info("ネットワーク設定処理　開始");
            bool result = false;
            int portIntValue = 0;
            string hostValue = sen_SetNetwork.teb_Host.Text;
            string portValue = sen_SetNetwork.teb_Port.Text;
            bool isUseNetWorkSetting = sen_SetNetwork.chb_NetworkSettingUse.IsChecked.Value;
            WipeConnectionController wipeController = new WipeConnectionController();

            // 設定を使用するがONの場合
            if (isUseNetWorkSetting)
            {
                #region 入力チェック
                //　前回値から変更がない場合ＯＫとする
                if (!string.IsNullOrEmpty(CurrentVariable.GetInstance.ProxyInfo.PreviousHost) && (CurrentVariable.GetInstance.ProxyInfo.NetHost == hostValue)
                    && (!string.IsNullOrEmpty(CurrentVariable.GetInstance.ProxyInfo.PreviousPort.ToString()) &&
                           (CurrentVariable.GetInstance.ProxyInfo.NetPort.ToString() == portValue)))
                {
                    // Returns early when a previous host exists and the host and port text equal
                    // the current NetHost and NetPort, so neither SetProxy nor the file update
                    // runs.
                    return true;
                }

                //　前回値から変更ありの場合
                if (inputCheck.isValidatProxy(hostValue, portValue, out portIntValue))
                {
                    // When isValidatProxy returns true, the input-error message is shown and false
                    // is returned with no change; otherwise its out parameter supplies the port
                    // stored below.
                    Messages.GetInstance.ShowMsg(Messages.GetInstance.getMessage("ASU-ASC-003-002"), MSG_TYPE.Information);
                    return result;
                }
                #endregion 入力チェック

                // グローバル変数にセット
                CurrentVariable.GetInstance.ProxyInfo.NetHost = hostValue;
                CurrentVariable.GetInstance.ProxyInfo.NetPort = portIntValue;
            }
            else
            {
                //設定を使用するがOFFの場合

                CurrentVariable.GetInstance.ProxyInfo.NetHost = null;
                // Clearing to null and 0 first lets the comparison below detect a proxy that was
                // already off.
                CurrentVariable.GetInstance.ProxyInfo.NetPort = 0;

                //　前回値から変更がない場合は更新しない
                if (CurrentVariable.GetInstance.ProxyInfo.PreviousHost == CurrentVariable.GetInstance.ProxyInfo.NetHost &&
                      CurrentVariable.GetInstance.ProxyInfo.PreviousPort == CurrentVariable.GetInstance.ProxyInfo.NetPort)
                {
                    // Returns true without touching the connection when the previous values are
                    // also null and 0.
                    return true;
                }
            }

            // Applies the new proxy, or none when it was switched off, to the shared connection
            // helper together with the configured endpoint; the NetWork call that follows persists
            // the checkbox and the host text, with port 0 when the setting is off.
            CurrentVariable.GetInstance.WipeConnectionHelper.SetProxy(CurrentVariable.GetInstance.ProxyInfo.NetHost, CurrentVariable.GetInstance.ProxyInfo.NetPort, SettingFilesValue.GetInstance.EndpoindAddress);

            // ネットワーク設定情報を更新
            this.updateUsersettings.NetWork(isUseNetWorkSetting, hostValue, portIntValue, null, null);

            logger.Info("ネットワーク設定処理　終了");

            return true;
        }

        /// <summary>
        ///  その他設定更新
        /// </summary>
        private void EtcSetting()
        {
            logger.Info("その他設定処理　開始");

            // The flag starts as HIDDEN and becomes VISIBLE only when the checkbox is checked.
            int balloonFlg = BALLOON_VISIBLE_FLG.HIDDEN;
            //画像新規読込にて吹き出しを表示
            if (this.see_SetEtc.chb_BalloonVisible.IsChecked.Value)
            {
                balloonFlg = BALLOON_VISIBLE_FLG.VISIBLE;
            }

            // The global flag is set before the file check, so it changes even when the settings
            // file is missing.
            CurrentVariable.GetInstance.BalloonVisibleFlg = balloonFlg;

            // USERXMLファイル存在チェック
            if (File.Exists(CurrentVariable.GetInstance.UserSettingsFile))
            {
                // リソースのUSERXMLファイルを取得
                XmlDataProvider usrSettingsProvider = (XmlDataProvider)System.Windows.Application.Current.FindResource("UserSettings");
                if (null != usrSettingsProvider)
                {
                    XmlDocument userSettings = new XmlDocument();
                    // As in the other handlers, the file is reloaded and only the BalloonVisible
                    // node, holding the flag's number as text, is replaced before saving.
                    userSettings.Load(CurrentVariable.GetInstance.UserSettingsFile);
                    XmlNode rootNode = userSettings.DocumentElement;

                    // XMLの吹き出し表示設定を更新
                    this.updateUsersettings.UpDateXmlNode(userSettings, "BalloonVisible", balloonFlg.ToString());

                    userSettings.Save(CurrentVariable.GetInstance.UserSettingsFile);
                }
            }

            logger.Info("その他設定処理　終了");
        }
    }
}
