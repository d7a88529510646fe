/*
 * Base UserControl that merges a theme ResourceDictionary, chosen by the integer Theme property,
 * into its own resources, both when the control loads and each time Theme changes.
 */
using System;
using System.Windows;
using System.Windows.Controls;


namespace ImageViewerClient.ViewerCommon
{
    public class StyleControl : UserControl
    {

        #region === Constructor ===

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StyleControl()
        {
            this.Loaded += new RoutedEventHandler(StyleSelect);
        }

        #endregion

        #region === Delegate Propertys ===

        /// <summary>
        /// テーマ
        /// </summary>
        public static readonly DependencyProperty ThemeProperty =
            DependencyProperty.Register("Theme", typeof(int), typeof(StyleControl), new FrameworkPropertyMetadata(OnThemeChanged));

        #endregion

        #region === Propertys ===

        /// <summary>
        /// テーマ適用
        /// 
        /// ※ XAMLにてテーマ適用
        /// </summary>
        public int Theme
        {
            // The property's default is 0, which matches none of the themes; OnThemeChanged runs
            // on every change of value, including one set from XAML.
            get { return Convert.ToInt32(GetValue(ThemeProperty)); }
            set { SetValue(ThemeProperty, value); }
        }

        #endregion

        #region === Events ===

        public void StyleSelect(object sender, RoutedEventArgs e)
        {

            StyleChange(this);
        }
        #endregion
    
        #region === Delegate Method ===
        /// <summary>
        /// テーマ変更
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void OnThemeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            //Styleの変更
            StyleControl StyleDefinePlace = (StyleControl)d;

            StyleChange(StyleDefinePlace);
        }

        /// <summary>
        /// テーマに合わせた
        /// </summary>
        /// <param name="StyleDefinePlace"></param>
        private static void StyleChange(StyleControl StyleDefinePlace)
        {
                //Styleの変更

            ResourceDictionary ResourceDictionary = new ResourceDictionary();

            // Themes 1 to 3 map to the StyleServer dictionaries; any other value merges the empty
            // dictionary created above.
            if (StyleDefinePlace.Theme == 1)
            {
                ResourceDictionary = StyleServer.Theme1IntegratedStyle;
            }
            else if (StyleDefinePlace.Theme == 2)
            {
                ResourceDictionary = StyleServer.Theme2IntegratedStyle;
            }
            else if (StyleDefinePlace.Theme == 3)
            {
                ResourceDictionary = StyleServer.Theme3IntegratedStyle;
            }

            // Add appends rather than replaces. A Theme set in XAML followed by Loaded merges the
            // same dictionary twice, and after a theme change the later dictionary wins for keys
            // both define.
            StyleDefinePlace.Resources.MergedDictionaries.Add(ResourceDictionary);
        }
        #endregion

    }

}
