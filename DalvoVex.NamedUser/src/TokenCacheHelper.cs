/*
 * Keeps an MSAL token cache in one file encrypted with DPAPI for the current user. Bind hooks two
 * callbacks: before each access the file is decrypted and loaded, and after a changing access the
 * cache is encrypted and written back.
 */
using System.IO;
using System.Security.Cryptography;
using Microsoft.Identity.Client;

namespace DalvoVex.NamedUser
{
    /// <summary>
    /// Implements an Application token cache for Azure AD BC Login.
    /// </summary>
    internal class TokenCacheHelper
    {
        private string cacheFilePath = string.Empty;

        /// <summary>
        /// Serializes file reads and writes made through this instance, so a load never sees a
        /// half-written file.
        /// </summary>
        private readonly object FileLock = new object();

        private string clientId = string.Empty;

        internal TokenCacheHelper(string clientId, string cacheFilePath)
        {
            this.clientId = clientId;
            this.cacheFilePath = cacheFilePath;
        }

        private void BeforeAccessNotification(TokenCacheNotificationArgs args)
        {
            lock (FileLock)
            {
                // With no file yet, null is passed in place of data; otherwise the bytes are
                // decrypted with the same current-user scope used when writing.
                args.TokenCache.DeserializeMsalV3(File.Exists(cacheFilePath)
                        ? ProtectedData.Unprotect(File.ReadAllBytes(cacheFilePath),
                                                null,
                                                DataProtectionScope.CurrentUser)
                        : null);
            }
        }

        /// <summary>
        /// Writes only when the access changed the cache, so plain reads never rewrite the file.
        /// </summary>
        private void AfterAccessNotification(TokenCacheNotificationArgs args)
        {
            // if the access operation resulted in a cache update
            if (args.HasStateChanged)
            {
                lock (FileLock)
                {
                    // reflect changesgs in the persistent store
                    File.WriteAllBytes(cacheFilePath,
                                        ProtectedData.Protect(args.TokenCache.SerializeMsalV3(),
                                                            null,
                                                            DataProtectionScope.CurrentUser));
                }
            }
        }

        /// <summary>
        /// Until this is called on a cache, its tokens are neither loaded from nor saved to the
        /// file.
        /// </summary>
        internal void Bind(ITokenCache tokenCache)
        {
            tokenCache.SetBeforeAccess(BeforeAccessNotification);
            tokenCache.SetAfterAccess(AfterAccessNotification);
        }
    }
}
