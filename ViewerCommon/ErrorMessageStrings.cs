/*
 * An empty resource class whose internal constructor allows instances only inside its own
 * assembly.
 */
namespace ImageViewerClient.ViewerCommon
{
    /// <summary>
    /// エラーメッセージのリソースクラス
    /// エラーメッセージ本文はメッセージファイル（Messages）から取得するため、ここに項目は持たない
    /// </summary>
    public class ErrorMessageStrings
    {
        internal ErrorMessageStrings()
        {
        }
    }
}
