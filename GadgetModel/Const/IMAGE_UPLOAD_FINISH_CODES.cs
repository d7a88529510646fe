namespace ImageViewerClient.GadgetModel.Const
{
    /// <summary>画像アップロード処理終了コード定義クラス</summary>
    public class IMAGE_UPLOAD_FINISH_CODES
    {
        /// <summary>正常終了（未処理リストを全て処理）</summary>
        public const int UPLOAD_FINISH_STS_NORMAL = 0;
        /// <summary>通信エラー（タイムアウト、接続エラー）：再接続確認</summary>
        public const int UPLOAD_FINISH_STS_APP_NG = 1;
        /// <summary>セッションエラー（認証エラー）：再ログイン</summary>
        public const int UPLOAD_FINISH_STS_SID_ERROR = 2;
        /// <summary>致命的なエラー：アプリケーション終了</summary>
        public const int UPLOAD_FINISH_STS_FATAL_ERROR = 3;
    }
}
