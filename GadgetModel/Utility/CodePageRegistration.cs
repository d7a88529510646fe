/*
 * Registers the code-page encoding provider when the module loads, so
 * Encoding.GetEncoding("Shift_JIS") in IniFile succeeds.
 */
using System.Runtime.CompilerServices;
using System.Text;

namespace ImageViewerClient.GadgetModel.Utility
{
    /// <summary>
    /// Shift_JIS等のコードページを使えるようにする (.NET では登録が必要)
    /// </summary>
    internal static class CodePageRegistration
    {
        [ModuleInitializer]
        internal static void Register()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        }
    }
}
