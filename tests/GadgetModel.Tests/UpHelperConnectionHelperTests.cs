/*
 * Checks image upload through UpHelperConnectionHelper against the local WipeServer that the base
 * class starts. Each test signs in and creates an album through the base helpers, then uploads a
 * generated 3000-byte file from the temp folder. The upload's return codes, the stored bytes and
 * the account's storage figures are all read back through WipeConnectionHelper.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using ImageViewerClient.GadgetModel.ConnectionHelper;
using Xunit;

public class UpHelperConnectionHelperTests : WipeServerTestBase
{
    private readonly UpHelperConnectionHelper upHelper = new UpHelperConnectionHelper(null, 0, Version, 1, 1, 0, 30);
    /// <summary>
    /// The Guid in "N" form gives each test instance its own file name, so tests never share or
    /// overwrite a file.
    /// </summary>
    private readonly string file = Path.Combine(Path.GetTempPath(), "upload-" + Guid.NewGuid().ToString("N") + ".jpg");

    /// <summary>
    /// The byte cast wraps modulo 256 (i = 40 gives 280, stored as 24), so the content is a varied
    /// pattern; its 3000-byte length is the StorageUsed value checked later.
    /// </summary>
    public UpHelperConnectionHelperTests() => File.WriteAllBytes(file, Enumerable.Range(0, 3000).Select(i => (byte)(i * 7)).ToArray());

    /// <summary>
    /// The file is deleted before the base class stops the server.
    /// </summary>
    public override void Dispose() { File.Delete(file); base.Dispose(); }

    [Fact]
    public async System.Threading.Tasks.Task Upload_StoresImageInAlbum()
    {
        string sessionId = SignIn();
        string albumId = CreateAlbum(sessionId, "upload");

        // A zero return means success, and the out value echoes the session id that was sent.
        Assert.Equal(0, upHelper.ImageUpload(Server.Url + "upload", User, Password, sessionId, albumId, file, out string echoed));
        Assert.Equal(sessionId, echoed);

        Assert.Equal(0, Helper.GetAlbumImageList(User, Password, Version, sessionId, albumId, out var images, out _));
        var image = Assert.Single(images);
        // The large thumbnail URL must serve exactly the uploaded bytes.
        Assert.Equal(File.ReadAllBytes(file), await new HttpClient().GetByteArrayAsync(image.LargeThumbnailUrl));
        List(sessionId, out var albums, out var capacity, out _);
        Assert.Equal(3000, capacity.StorageUsed);
        // After an upload, the album's top image becomes the small thumbnail of its only image,
        // where a fresh album has none.
        Assert.Equal(image.SmallThumbnailUrl, albums[0].AlbumTopImage);
    }

    [Fact]
    public void Upload_WrongPasswordIsAuthorizationError_MissingFileIsFileNotFound()
    {
        string sessionId = SignIn();
        string albumId = CreateAlbum(sessionId, "upload");
        Assert.Equal(-2003, upHelper.ImageUpload(Server.Url + "upload", User, "wrong", sessionId, albumId, file, out _));
        Assert.Equal(-2006, upHelper.ImageUpload(Server.Url + "upload", User, Password, sessionId, albumId, file + ".missing", out _));
        // A retry count of 0 still makes one attempt, so the error is not hidden as success.
        Assert.Equal(-2003, new UpHelperConnectionHelper(null, 0, Version, 1, 0, 0, 30).ImageUpload(Server.Url + "upload", User, "wrong", sessionId, albumId, file, out _));
        // Neither failed upload may count toward the account's used storage.
        List(sessionId, out _, out var capacity, out _);
        Assert.Equal(0, capacity.StorageUsed);
    }
}
