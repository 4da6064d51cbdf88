using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Identity.Client;

namespace DalvoVex.NamedUser;
/// <summary>
/// The base B2C sign-in: silent from the encrypted token cache, else in the system browser, and
/// through the reset-password policy when the user picks "forgot password".
/// </summary>
public class B2CAuthenticator
{
    /// <summary>
    /// https://TENANT.b2clogin.com/tfp/TENANT.onmicrosoft.com/, set by the caller; a policy is
    /// appended to it to make that policy's authority.
    /// </summary>
    public static string AuthorityBase { get; set; } = string.Empty;

    private static readonly ConcurrentDictionary<IPublicClientApplication, string> resetPasswordAuthorities = new();

    protected IPublicClientApplication clientApp;
    protected string[] scopes;

    /// <summary>
    /// The client for the policy's authority, its token cache kept in one encrypted file a
    /// client id in the user's local application data folder.
    /// </summary>
    protected static IPublicClientApplication CreateClientApplication(string clientId, string policy)
    {
        IPublicClientApplication app = PublicClientApplicationBuilder.Create(clientId)
            .WithB2CAuthority(AuthorityBase + policy)
            .WithRedirectUri("http://localhost")
            .Build();
        string folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
        new TokenCacheHelper(clientId, Path.Combine(folder, clientId + ".msalcache.bin")).Bind(app.UserTokenCache);
        return app;
    }

    protected static void SetResetPasswordPolicy(IPublicClientApplication app, string resetPasswordPolicy)
    {
        resetPasswordAuthorities[app] = AuthorityBase + resetPasswordPolicy;
    }

    /// <summary>
    /// B2C answers AADB2C90118 when the user picks "forgot password"; the sign-in then goes on
    /// through the reset-password policy.
    /// </summary>
    public async Task<AuthenticationResult> SignInAsync()
    {
        var accounts = await clientApp.GetAccountsAsync();
        try
        {
            return await clientApp.AcquireTokenSilent(scopes, accounts.FirstOrDefault()).ExecuteAsync();
        }
        catch (MsalUiRequiredException)
        {
            try
            {
                return await clientApp.AcquireTokenInteractive(scopes).WithUseEmbeddedWebView(false).ExecuteAsync();
            }
            catch (MsalServiceException ex) when (ex.Message.Contains("AADB2C90118"))
            {
                return await clientApp.AcquireTokenInteractive(scopes).WithUseEmbeddedWebView(false)
                    .WithB2CAuthority(resetPasswordAuthorities[clientApp]).ExecuteAsync();
            }
        }
    }
}
