/*
 * Checks that UpDateXmlNode rewrites only the UserID element of a settings document, leaving the
 * other elements, their order and their empty self-closing form as they were.
 */
using System.Xml;
using ImageViewerClient.GadgetModel.Const;
using ImageViewerClient.GadgetModel.Utility;
using Xunit;

public class UserSettingsTests
{
    [Fact]
    public void UpDateXmlNodeReplacesOneElementInPlace()
    {
        XmlDocument doc = new XmlDocument();
        doc.LoadXml("<UserSettings><SavePassword>0</SavePassword><UserID>old</UserID><Password /><NetHost /></UserSettings>");
        new UpDate_GlobalValues_UserSettings().UpDateXmlNode(doc, USRFILE_KEYS.ACCOUNT_USER_ID, "new@example.com");
        // The self-closing siblings still serialize as self-closing, which shows they were not
        // rewritten.
        Assert.Equal("<UserSettings><SavePassword>0</SavePassword><UserID>new@example.com</UserID><Password /><NetHost /></UserSettings>", doc.OuterXml);
    }
}
