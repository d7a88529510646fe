using System.Windows.Controls;

namespace ImageViewerClient.GadgetModel.Common
{
    /// <summary>
    /// 画面部品の土台：中身（ページのキャンバスなど）をそのまま載せて表示する
    /// </summary>
    public class UserControlBase : UserControl
    {
    }
}
