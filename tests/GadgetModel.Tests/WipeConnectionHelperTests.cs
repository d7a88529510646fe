/*
 * Tests WipeConnectionHelper against a local WipeServer that WipeServerTestBase starts on a free
 * port with one registered user. The base class wraps the helper's calls with fixed credentials:
 * Open starts a session, SignIn opens one and logs in, List reads albums and capacity, and
 * CreateAlbum adds an album under the root id that List returns. A return code of 0 means success;
 * each failure case checks its own negative code.
 */
using System;
using System.Linq;
using ImageViewerClient.GadgetModel.ConnectionHelper;
using ImageViewerClient.GadgetModel.ConnectionHelper.Container;
using ImageViewerClient.Stubs.WipeServer;
using Xunit;

/// <summary>Starts the service stand-in on a free port with one user, and a helper pointed at it.</summary>
public abstract class WipeServerTestBase : IDisposable
{
    /// <summary>
    /// These credentials register the user and are also passed on every helper call, so the two
    /// always match.
    /// </summary>
    protected const string User = "taro@example.com", Password = "secret", Version = "1.0";
    /// <summary>
    /// Each test instance gets its own server on a new free port.
    /// </summary>
    protected readonly WipeServer Server = new WipeServer(WipeServer.FreePort());
    protected readonly WipeConnectionHelper Helper = new WipeConnectionHelper();

    /// <summary>
    /// The user is added before Start, so it exists by the first request.
    /// </summary>
    protected WipeServerTestBase() { Server.AddUser(User, Password); Server.Start(); }

    /// <summary>
    /// Virtual, so the upload tests can delete their temp file before the server stops.
    /// </summary>
    public virtual void Dispose() => Server.Stop();

    protected int Open(string endpoint, out string sessionId, int retryCount = 1) =>
        Helper.StartWipeConnection(User, Password, Version, 1, 1, "ja_JP", "1.0", "client", retryCount, 0, 30, endpoint, false, null, 0, out sessionId);

    protected string SignIn()
    {
        // The return code of Open is not checked here; tests that depend on it assert it directly.
        Open(Server.Url + "wipe", out string sessionId);
        // Login's out value overwrites sessionId; with the right password it equals the opened id.
        Helper.Login(User, Password, Version, sessionId, out sessionId);
        return sessionId;
    }

    /// <summary>
    /// The server's storage title is passed as a one-element array; latest is passed on as the
    /// latest-capacity flag.
    /// </summary>
    protected int List(string sessionId, out AlbumListContainer[] albums, out UserCapacityContainer capacity, out string rootId, bool latest = false) =>
        Helper.GetAlbumListAndUserCapacity(User, Password, Version, latest, new[] { WipeServer.StorageTitle }, out albums, out capacity, out rootId, sessionId, out _);

    protected string CreateAlbum(string sessionId, string name)
    {
        // The root id from the listing is the parent under which the album is created.
        List(sessionId, out _, out _, out string rootId);
        Assert.Equal(0, Helper.CreateAlbum(User, Password, Version, sessionId, name, rootId, out string albumId, out _));
        return albumId;
    }
}

public class WipeConnectionHelperTests : WipeServerTestBase
{
    [Fact]
    public void OpenSession_GivesNewSessionId()
    {
        Assert.Equal(0, Open(Server.Url + "wipe", out string first));
        Assert.Equal(0, Open(Server.Url + "wipe", out string second));
        Assert.False(string.IsNullOrEmpty(first));
        // Every open gives a new session id, not a reused one.
        Assert.NotEqual(first, second);
        // A retry count of 0 still makes one attempt.
        Assert.Equal(0, Open(Server.Url + "wipe", out string third, 0));
        Assert.False(string.IsNullOrEmpty(third));
    }

    [Fact]
    public void CloseSession_EndsIt()
    {
        Open(Server.Url + "wipe", out string sessionId);
        Assert.Equal(0, Helper.EndWipeConnection(Version, sessionId));
        // Once the session has ended, logging in on it fails with the same code as a wrong
        // password.
        Assert.Equal(-1003, Helper.Login(User, Password, Version, sessionId, out _));
    }

    [Fact]
    public void Login_RightPasswordKeepsSession_WrongPasswordIsLoginError()
    {
        Open(Server.Url + "wipe", out string sessionId);
        Assert.Equal(-1003, Helper.Login(User, "wrong", Version, sessionId, out string none));
        // A failed login sets the out session id to null.
        Assert.Null(none);
        Assert.Equal(0, Helper.Login(User, Password, Version, sessionId, out string kept));
        Assert.Equal(sessionId, kept);
    }

    [Fact]
    public void AlbumListAndCapacity_OfNewUser_AlsoWithFreshSession()
    {
        Assert.Equal(0, List(SignIn(), out var albums, out var capacity, out string rootId));
        Assert.Empty(albums);
        Assert.Equal(0, capacity.StorageUsed);
        // A new user has no albums, zero used storage and the full capacity the server reports.
        Assert.Equal(Server.StorageCapacity, capacity.StorageCapacity);
        Assert.NotNull(rootId);
        // getLatestCapFlag opens and signs in a session of its own.
        Assert.Equal(0, List(null, out albums, out capacity, out _, latest: true));
        Assert.Equal(Server.StorageCapacity, capacity.StorageCapacity);
    }

    [Fact]
    public void CreateAlbum_ThenItIsListed()
    {
        string sessionId = SignIn();
        // A non-ASCII name is used to check that names round-trip unchanged.
        string albumId = CreateAlbum(sessionId, "旅行");
        List(sessionId, out var albums, out _, out _);
        var album = Assert.Single(albums);
        Assert.Equal(albumId, album.AlbumId);
        Assert.Equal("旅行", album.AlbumName);
        Assert.Equal(WipeServer.AlbumUsage, album.AlbumType);
        // The top image stays null until an image is uploaded into the album.
        Assert.Null(album.AlbumTopImage);
    }

    [Fact]
    public void AlbumImages_EmptyAlbumGivesNoList_UnknownAlbumIsInvalidItem()
    {
        string sessionId = SignIn();
        Assert.Equal(0, Helper.GetAlbumImageList(User, Password, Version, sessionId, CreateAlbum(sessionId, "empty"), out var images, out _));
        // An empty album gives a null list, not an empty array.
        Assert.Null(images);
        Assert.Equal(-1008, Helper.GetAlbumImageList(User, Password, Version, sessionId, "no-such-album", out _, out _));
    }

    [Fact]
    public void OpenSession_EndpointNotListeningIsConnectionError_UnknownSchemeIsFatal()
    {
        // Nothing listens on a second free port, so the connection fails; the ftp scheme on the
        // live port gives a different code.
        Assert.Equal(-5001, Open("http://127.0.0.1:" + WipeServer.FreePort() + "/wipe", out _));
        Assert.Equal(-100, Open("ftp://127.0.0.1:" + Server.Port + "/wipe", out _));
    }
}
