namespace DalvoVex.NamedUser
{
    public class NamedUserB2CAuthenticator : B2CAuthenticator
    {
        public NamedUserB2CAuthenticator(string clientId, string policy, string resetPasswordPolicy, string scope)
            : base()
        {
            // Builds the MSAL client for this policy before the reset-password policy is attached
            // to it.
            this.clientApp = B2CAuthenticator.CreatePublicClientApplication(clientId, policy);
            B2CAuthenticator.SetResetPasswordPolicy(this.clientApp, resetPasswordPolicy);
            this.scopes = new[] { scope };
        }
    }
}
