/*
 * Checks that SecretCode round-trips a password with the user-settings key and changes the text
 * when it encrypts. Decrypting with another key must throw a CryptographicException or a subclass.
 */
using System.Security.Cryptography;
using ImageViewerClient.GadgetModel.Const;
using ImageViewerClient.GadgetModel.Utility;
using Xunit;

public class SecretCodeTests
{
    [Fact]
    public void SavedPasswordDecryptsOnlyWithTheUserSettingsKey()
    {
        string enc = SecretCode.EncryptString("pass_word1", USRFILE_KEYS.SECRET_CODE_PASSWORD);
        Assert.NotEqual("pass_word1", enc);
        Assert.Equal("pass_word1", SecretCode.DecryptString(enc, USRFILE_KEYS.SECRET_CODE_PASSWORD));
        Assert.ThrowsAny<CryptographicException>(() => SecretCode.DecryptString(enc, "another key"));
    }
}
