using Microsoft.Identity.Client;
using System.IO;
using System.Security.Cryptography;

namespace DalvoVex.NamedUser
{
    internal class TokenCacheHelper
    {
        private readonly object FileLock = new object();

        private string cacheFilePath = string.Empty;
        private string clientId = string.Empty;

        internal TokenCacheHelper(string clientId, string cacheFilePath)
        {
            this.clientId = clientId;
            this.cacheFilePath = cacheFilePath;
        }

        /// <summary>
        /// Runs before MSAL reads the cache, reloading it from disk so another instance's writes
        /// are seen.
        /// </summary>
        private void BeforeAccessNotification(TokenCacheNotificationArgs args)
        {
            lock (FileLock)
            {
                // With no file yet, MSAL starts from an empty cache; only the same Windows user
                // can decrypt an existing file.
                args.TokenCache.DeserializeMsalV3(File.Exists(cacheFilePath)
                        ? ProtectedData.Unprotect(File.ReadAllBytes(cacheFilePath), null, DataProtectionScope.CurrentUser)
                        : null);
            }
        }

        private void AfterAccessNotification(TokenCacheNotificationArgs args)
        {
            // if the access operation resulted in a cache update
            if (args.HasStateChanged)
            {
                // The same lock as the read, so a load never sees a half-written file.
                lock (FileLock)
                {
                    File.WriteAllBytes(cacheFilePath, ProtectedData.Protect(args.TokenCache.SerializeMsalV3(), null, DataProtectionScope.CurrentUser));
                }
            }
        }

        /// <summary>
        /// Call once per token cache; both handlers must be set so reads and writes stay in step.
        /// </summary>
        internal void Bind(ITokenCache tokenCache)
        {
            tokenCache.SetBeforeAccess(this.BeforeAccessNotification);
            tokenCache.SetAfterAccess(this.AfterAccessNotification);
        }
    }
}
