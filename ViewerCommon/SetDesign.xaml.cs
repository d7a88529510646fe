/*
 * Fills two list boxes with the same three theme names and preselects the theme saved in the user
 * settings XML file. SavedThemeIndex reads the StyleTheme element from that file and returns -1
 * when the file, element or number is absent.
 */
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using log4net;
using ImageViewerClient.GadgetModel.Common;
using ImageViewerClient.GadgetModel.Const;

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

            // テーマ一覧（並び順がユーザ設定ファイルのStyleThemeの値）
            foreach (string theme in new string[] { ApplicationStrings.Theme1, ApplicationStrings.Theme2, ApplicationStrings.Theme3 })
            {
                // Both boxes get identical items in identical order, so one index selects the same
                // theme in each.
                lib_DesignList.Items.Add(theme);
                lib_DesignListBinder.Items.Add(theme);
            }

            // 保存済みのテーマを選択
            int themeIndex = SavedThemeIndex();
            // A result of -1, or any value outside 0 to 2, leaves both boxes unselected.
            if (0 <= themeIndex && themeIndex < lib_DesignList.Items.Count)
            {
                lib_DesignList.SelectedIndex = themeIndex;
                lib_DesignListBinder.SelectedIndex = themeIndex;
            }
        }

        /// <summary>
        /// ユーザ設定ファイルに保存済みのテーマ（StyleTheme、0～2）。読めない場合は -1
        /// </summary>
        public static int SavedThemeIndex()
        {
            int themeIndex;
            if (File.Exists(CurrentVariable.GetInstance.UserSettingsFile))
            {
                XmlDocument userSettings = new XmlDocument();
                // Only a missing file leads straight to -1; parsing happens after a successful
                // load.
                userSettings.Load(CurrentVariable.GetInstance.UserSettingsFile);
                // Only the first element with this tag is read. Item(0) is null when there is
                // none.
                XmlNode styleTheme = userSettings.GetElementsByTagName(USRFILE_KEYS.DESIGN_STYLE_THEME).Item(0);
                // For example, text "2" returns 2, while "abc" fails parsing and falls through to
                // -1.
                if (null != styleTheme && int.TryParse(styleTheme.InnerText, out themeIndex))
                {
                    return themeIndex;
                }
            }
            return -1;
        }
    }
}
