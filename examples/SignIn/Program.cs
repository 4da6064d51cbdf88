using System;
using System.Threading.Tasks;
using DalvoVex.NamedUser;

/// <summary>
/// Signs a named user in: SignIn AUTHORITY_BASE CLIENT_ID POLICY RESET_PASSWORD_POLICY SCOPE.
/// </summary>
internal static class Program
{
    private static async Task Main(string[] args)
    {
        B2CAuthenticator.AuthorityBase = args[0];
        var result = await new NamedUserB2CAuthenticator(args[1], args[2], args[3], args[4]).SignInAsync();
        Console.WriteLine($"{result.Account.Username} signed in, token from {result.AuthenticationResultMetadata.TokenSource}");
    }
}
