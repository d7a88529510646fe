/*
 * Four dialog kinds, with underlying values 0 to 3 in declaration order.
 */
namespace ImageViewerClient.GadgetModel.Utility
{
    /// <summary>
    /// ダイアログの種類：中身はメッセージに依存
    /// </summary>
    public enum MSG_TYPE
    {
        Error,
        Information,
        Warning,
        WarningYesNo
    }    
}
