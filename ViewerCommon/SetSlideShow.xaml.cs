/*
 * Builds the slide show settings panel. Each combo box gets one item per entry of a list that
 * SettingFilesValue holds. It preselects the entry whose value matches the current slide show
 * setting. Each item carries its value in its Name, behind a fixed prefix, and shows the entry's
 * display name, so reading the Name gives back the value.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using ImageViewerClient.GadgetModel.Common;
using ImageViewerClient.GadgetModel.Utility;

namespace ImageViewerClient.ViewerCommon
{
    /// <summary>
    /// SetSlideShow.xaml の相互作用ロジック（設定画面：スライドショー）
    /// </summary>
    public partial class SetSlideShow : UserControl
    {
        /// <summary>
        /// アイテム名の接頭辞（SettingWindow は接頭辞以降を値として読む）
        /// </summary>
        private const string constSlideName = "SlideName";

        public SetSlideShow()
        {
            InitializeComponent();

            // スライドショー一覧ファイルの項目を設定し、現在の値を選択する
            SetSlideShowItems(cob_SlideShowTimeSpanList, SettingFilesValue.GetInstance.LstChangeTimesImage, CurrentVariable.GetInstance.SlideShowInfo.TimeSpan);
            SetSlideShowItems(cob_SlideShowTimeRangeList, SettingFilesValue.GetInstance.LstAlbumRange, CurrentVariable.GetInstance.SlideShowInfo.AlbumRange);
        }

        /// <summary>
        /// ComboBox にアイテム「SlideName＋値」を追加する
        /// </summary>
        private void SetSlideShowItems(ComboBox comboBox, List<SlideShowListFile> lstItems, int currentValue)
        {
            for (int i = 0; i < lstItems.Count; i++)
            {
                ComboBoxItem item = new ComboBoxItem();
                // 例：値 5000 → "SlideName5000"
                item.Name = constSlideName + lstItems[i].ItemValue.ToString();
                item.Content = lstItems[i].ItemName;
                comboBox.Items.Add(item);

                // If no entry matches, nothing is selected; if several match, the last one stays
                // selected, since each match overwrites the selection.
                if (lstItems[i].ItemValue == currentValue)
                {
                    comboBox.SelectedItem = item;
                }
            }
        }
    }
}
