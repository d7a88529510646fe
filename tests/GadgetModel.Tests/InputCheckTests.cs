/*
 * Tests InputCheck's account and proxy checks with one valid case and cases that each break a
 * single rule. Account returns true when the input passes. isValidatProxy returns true on an error
 * and puts the parsed port in its out argument.
 */
using ImageViewerClient.GadgetModel.Utility;
using Xunit;

public class InputCheckTests
{
    [Theory]
    [InlineData("user@example.com", "pass_word1", true)]
    [InlineData("", "pass_word1", false)]                 // no ID
    [InlineData("user.example.com", "pass_word1", false)] // ID without @
    [InlineData("user@example.com", "", false)]           // no password
    [InlineData("user@example.com", "pa123", false)]      // password under 6
    [InlineData("user@example.com", "p123456789012345678901", false)] // password over 20
    [InlineData("user@example.com", "pass word", false)]  // password character
    public void Account(string userId, string password, bool ok)
    {
        Assert.Equal(ok, new InputCheck().Account(userId, password));
    }

    [Fact]
    public void AccountRefusesIdOver256Characters()
    {
        // 245 letters plus the 12-character "@example.com" make 257 characters, one over the 256
        // limit.
        Assert.False(new InputCheck().Account(new string('a', 245) + "@example.com", "pass_word1"));
    }

    [Theory]
    [InlineData("proxy.example.com", "8080", false)]
    [InlineData("", "8080", true)]                  // no host
    [InlineData("proxy example", "8080", true)]     // host character
    [InlineData("proxy.example.com", "", true)]     // no port
    [InlineData("proxy.example.com", "80a", true)]  // port not digits
    [InlineData("proxy.example.com", "99999999999", true)] // not an int
    [InlineData("proxy.example.com", "65536", true)] // out of range
    public void IsValidatProxy(string host, string port, bool error)
    {
        int intPort;
        Assert.Equal(error, new InputCheck().isValidatProxy(host, port, out intPort));
        if (!error)
        {
            // Only the valid case reaches here, so the out port must be the parsed 8080.
            Assert.Equal(8080, intPort);
        }
    }
}
