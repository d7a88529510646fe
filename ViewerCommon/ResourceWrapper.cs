/*
 * Exposes the two static string resource objects, ApplicationStrings and ErrorMessageStrings,
 * through instance properties; every ResourceWrapper instance returns the same two shared objects.
 */
namespace ImageViewerClient.ViewerCommon
{
    /// <summary>
    /// リソースのWrapperクラス
    /// </summary>
    public sealed class ResourceWrapper
    {
        /// <summary>
        /// Created once when the class is first used and shared by all instances.
        /// </summary>
        private static ApplicationStrings applicationStrings = new ApplicationStrings();

        /// <summary>
        /// アプリケーションメッセージ
        /// </summary>
        public ApplicationStrings ApplicationStrings
        {
            get
            {
                return ResourceWrapper.applicationStrings;
            }
        }

        private static ErrorMessageStrings errorMessageStrings = new ErrorMessageStrings();

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public ErrorMessageStrings ErrorMessageStrings
        {
            get
            {
                return ResourceWrapper.errorMessageStrings;
            }
        }
    }
}
