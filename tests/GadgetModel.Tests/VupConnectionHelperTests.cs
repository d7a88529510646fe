/*
 * Tests VupConnectionHelper.GetNewestModule against a server folder built in a temp directory,
 * whose ASU subfolder holds a version.txt of "1.10.0" and a module file. The constructor points
 * VUP_SERVER_DIR at that folder. Each test passes a client version and a download path through
 * Get, then checks the return code, the downloaded file and the version written into the
 * StringBuilder.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using ImageViewerClient.GadgetModel.ConnectionHelper.VersionUp;
using Xunit;

public class VupConnectionHelperTests : IDisposable
{
    // .NET on Linux keeps its own copy of the environment: the native stand-in reads the process's.
    [DllImport("libc")]
    private static extern int setenv(string name, string value, int overwrite);

    /// <summary>
    /// Each test instance gets its own directory, because the constructor and Dispose run once per
    /// test.
    /// </summary>
    private readonly string dir = Path.Combine(Path.GetTempPath(), "vup-" + Guid.NewGuid().ToString("N"));

    public VupConnectionHelperTests()
    {
        Directory.CreateDirectory(Path.Combine(dir, "server", "ASU"));
        File.WriteAllText(Path.Combine(dir, "server", "ASU", "version.txt"), "1.10.0\n");
        File.WriteAllText(Path.Combine(dir, "server", "ASU", "module"), "new module");
        // An overwrite of 1 replaces any value left by an earlier test instance's directory.
        setenv("VUP_SERVER_DIR", Path.Combine(dir, "server"), 1);
    }

    public void Dispose() => Directory.Delete(dir, true);

    private int Get(string version, string downloadPath, out StringBuilder downloadVersion, int timeoutNum = 3)
    {
        // A fresh builder is made for each call and passed by ref, so the version it receives
        // comes from this call alone.
        downloadVersion = new StringBuilder();
        return new VupConnectionHelper().GetNewestModule(null, -1, true, dir, timeoutNum, "ASU", "client", version, downloadPath, 32, ref downloadVersion);
    }

    [Fact]
    public void NewerModuleIsDownloaded()
    {
        string file = Path.Combine(dir, "ASUVup.exe");
        // The versions compare by number in each component, not as text: 10 beats 9, so "1.10.0"
        // is newer than "1.9.3" and gets downloaded.
        Assert.Equal(0, Get("1.9.3", file, out StringBuilder version));
        Assert.Equal("new module", File.ReadAllText(file));
        Assert.Equal("1.10.0", version.ToString());
    }

    [Fact]
    public void UpToDateModuleGivesNewestModuleNoExist()
    {
        // "1.10" counts as equal to the server's "1.10.0", so nothing is downloaded.
        Assert.Equal(-3000, Get("1.10", Path.Combine(dir, "ASUVup.exe"), out _));
        // A try count of 0 still asks once.
        Assert.Equal(-3000, Get("1.10", Path.Combine(dir, "ASUVup.exe"), out _, 0));
    }

    [Fact]
    public void UnwritableDownloadPathGivesCannotCreateFile()
    {
        // The client version is older, so a download is tried, but the "missing" folder does not
        // exist and the file cannot be created.
        Assert.Equal(-3002, Get("1.0", Path.Combine(dir, "missing", "ASUVup.exe"), out _));
    }
}
