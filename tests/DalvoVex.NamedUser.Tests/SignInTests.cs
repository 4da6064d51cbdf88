using System;
using System.IO;
using System.Threading.Tasks;
using Microsoft.Identity.Client;
using Xunit;

namespace DalvoVex.NamedUser.Tests;

public class SignInTests : IClassFixture<SignInStandIns>
{
    private const string Scope = "https://test.onmicrosoft.com/api/read";

    private static Task<AuthenticationResult> SignIn(string clientId, string user, bool forgotPassword = false)
    {
        Environment.SetEnvironmentVariable("B2C_STUB_USER", user);
        // Null removes the variable, so an earlier forgot-password run does not carry over.
        Environment.SetEnvironmentVariable("B2C_STUB_FORGOT_PASSWORD", forgotPassword ? "1" : null);
        return new NamedUserB2CAuthenticator(clientId, "B2C_1_signin", "B2C_1_reset", Scope).SignInAsync();
    }

    [Fact]
    public async Task SignsInInTheBrowserThenSilentlyFromTheEncryptedCacheFile()
    {
        string clientId = Guid.NewGuid().ToString();
        var first = await SignIn(clientId, "alice");
        // A different user, so getting alice's token back shows the cache answered, not the
        // browser.
        var second = await SignIn(clientId, "nobody at the browser");

        Assert.Equal("alice", first.Account.Username);
        Assert.Equal(TokenSource.IdentityProvider, first.AuthenticationResultMetadata.TokenSource);
        Assert.Equal(TokenSource.Cache, second.AuthenticationResultMetadata.TokenSource);
        Assert.Equal(first.AccessToken, second.AccessToken);
        string cacheFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), clientId + ".msalcache.bin");
        // TokenCacheHelper encrypts the file, so the token must not appear in it as text.
        Assert.DoesNotContain(first.AccessToken, File.ReadAllText(cacheFile));
    }

    [Fact]
    public async Task UserWhoForgotThePasswordIsSignedInThroughTheResetPasswordPolicy()
    {
        var result = await SignIn(Guid.NewGuid().ToString(), "bob", forgotPassword: true);

        Assert.Equal("bob", result.Account.Username);
        // The tfp claim names the issuing policy, showing the reset authority was used.
        Assert.Equal("B2C_1_reset", result.ClaimsPrincipal.FindFirst("tfp").Value);
    }
}
