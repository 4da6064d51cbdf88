/*
 * Creates the inherited client application first, because the reset-password policy is then set on
 * it, and finally stores the one scope as a one-element array.
 */
namespace DalvoVex.NamedUser;
public class NamedUserB2CAuthenticator : B2CAuthenticator
{
    public NamedUserB2CAuthenticator(string clientId, string policy, string resetPasswordPolicy, string scope)
    {
        clientApp = CreateClientApplication(clientId, policy);
        SetResetPasswordPolicy(clientApp, resetPasswordPolicy);
        scopes = new string[] { scope };
    }
}
