namespace ImageViewerClient.ViewerCommon
{
    /// <summary>
    /// 見開きの左ページ（PhotoAlbumRightPage と同じ画面・動作）
    /// </summary>
    public class PhotoAlbumLeftPage : PhotoAlbumRightPage
    {
    }
}
