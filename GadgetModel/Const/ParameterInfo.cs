namespace ImageViewerClient.GadgetModel.Const
{
    /// <summary>画像アップロード処理で使用するパラメータ値定義</summary>
    public enum ParameterInfo
    {
        /// <summary>アップロード未処理リストファイル1行の要素数（アルバムID,ファイルパス,サイズ,作成日時）</summary>
        RCD4 = 4,
        /// <summary>アップロード未了（未処理リストファイル保存済み）。休眠(0)・実行(1, 2)と区別する値</summary>
        FLAG_UPLOAD_FAIL = 3,
    }
}
