/*
 * Checks IniFile reading against a temp file. A key is found only in its named section, and spaces
 * around '=' are trimmed. A missing key or file reads as an empty string.
 */
using System.IO;
using ImageViewerClient.GadgetModel.Utility;
using Xunit;

public class IniFileTests
{
    [Fact]
    public void ReadsKeyOfItsOwnSectionAndEmptyForMissing()
    {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, "[OrderLink_1]\r\nUrl=http://127.0.0.1/a?s={0}\r\n; comment\r\n[OrderLink_2]\r\nButtonWidth = 120\r\nUrl=http://127.0.0.1/b\r\n");
        IniFile ini = new IniFile(path);
        Assert.Equal("http://127.0.0.1/a?s={0}", ini.IniReadValue("OrderLink_1", "Url"));
        Assert.Equal("120", ini.IniReadValue("OrderLink_2", "ButtonWidth"));
        Assert.Equal("", ini.IniReadValue("OrderLink_1", "ButtonWidth"));
        Assert.Equal("", new IniFile(path + ".missing").IniReadValue("OrderLink_1", "Url"));
        File.Delete(path);
    }
}
