/*
 * Builds three resource dictionaries of implicit styles once, when the class is first used, each
 * from a background, a text and a button colour. Each dictionary is keyed by control type, so
 * wherever one is in resource scope it restyles the matching controls without a key. The brushes
 * are frozen and the Control styles sealed, so the shared objects can't be changed after they are
 * built.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ImageViewerClient.ViewerCommon
{
    /// <summary>
    /// StyleControl がテーマ番号（1～3）で選ぶスタイル集
    /// </summary>
    public static class StyleServer
    {
        /// <summary>テーマ1（明るい配色）</summary>
        public static readonly ResourceDictionary Theme1IntegratedStyle = CreateTheme(Colors.White, Colors.Black, Colors.LightGray);

        /// <summary>テーマ2（暗い配色）</summary>
        public static readonly ResourceDictionary Theme2IntegratedStyle = CreateTheme(Color.FromRgb(0x30, 0x30, 0x30), Colors.White, Color.FromRgb(0x50, 0x50, 0x50));

        /// <summary>テーマ3（青系の配色）</summary>
        public static readonly ResourceDictionary Theme3IntegratedStyle = CreateTheme(Color.FromRgb(0xE8, 0xF0, 0xFA), Color.FromRgb(0x10, 0x30, 0x60), Color.FromRgb(0xB0, 0xC8, 0xE8));

        /// <summary>
        /// 背景・文字・ボタンの色から、主なコントロールの暗黙スタイルを作成する
        /// </summary>
        private static ResourceDictionary CreateTheme(Color background, Color foreground, Color buttonBackground)
        {
            ResourceDictionary dictionary = new ResourceDictionary();
            SolidColorBrush backgroundBrush = Frozen(background);
            SolidColorBrush foregroundBrush = Frozen(foreground);
            SolidColorBrush buttonBrush = Frozen(buttonBackground);

            // Labels, check boxes and radio buttons get only the text colour, so they keep the
            // background they sit on.
            foreach (Type type in new Type[] { typeof(Label), typeof(CheckBox), typeof(RadioButton) })
            {
                dictionary.Add(type, CreateStyle(type, null, foregroundBrush));
            }
            dictionary.Add(typeof(Button), CreateStyle(typeof(Button), buttonBrush, foregroundBrush));
            dictionary.Add(typeof(ListBox), CreateStyle(typeof(ListBox), backgroundBrush, foregroundBrush));
            // ComboBox also gets no background setter, so its default background stays.
            dictionary.Add(typeof(ComboBox), CreateStyle(typeof(ComboBox), null, foregroundBrush));
            dictionary.Add(typeof(TextBox), CreateStyle(typeof(TextBox), backgroundBrush, foregroundBrush));
            // Grid and TextBlock aren't Controls, so their setters name Panel.BackgroundProperty
            // and TextBlock.ForegroundProperty instead of Control's properties, and these two
            // styles aren't sealed here.
            dictionary.Add(typeof(Grid), new Style(typeof(Grid)) { Setters = { new Setter(Panel.BackgroundProperty, backgroundBrush) } });
            dictionary.Add(typeof(TextBlock), new Style(typeof(TextBlock)) { Setters = { new Setter(TextBlock.ForegroundProperty, foregroundBrush) } });
            return dictionary;
        }

        private static Style CreateStyle(Type type, Brush background, Brush foreground)
        {
            Style style = new Style(type);
            // A null background adds no setter, leaving the control's own background in place.
            if (null != background)
            {
                style.Setters.Add(new Setter(Control.BackgroundProperty, background));
            }
            style.Setters.Add(new Setter(Control.ForegroundProperty, foreground));
            style.Seal();
            return style;
        }

        private static SolidColorBrush Frozen(Color color)
        {
            SolidColorBrush brush = new SolidColorBrush(color);
            brush.Freeze();
            return brush;
        }
    }
}
