using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using Microsoft.Identity.Client;

namespace NXAOSMTP
{
    /// <summary>
    /// Stores the MSAL token cache in a file encrypted with DPAPI for the current Windows user, one
    /// file per user and sender address.
    /// </summary>
    internal class TokenCacheHelper
    {
        private readonly object FileLock = new object();

        //----------------------------------------
        // Constructor that selects the Cache file name
        //----------------------------------------
        public TokenCacheHelper(string userEmail)
        {
            // Any error is swallowed, leaving CacheFilePath null; the cache callbacks then fail on
            // first access.
            try
            {
                CacheFilePath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                //go up one folder, then into the share folder
                CacheFilePath = System.IO.Path.Combine(CacheFilePath,"..","OAuthCacheFiles");
                if (!System.IO.Directory.Exists(CacheFilePath))
                {
                    System.IO.Directory.CreateDirectory(CacheFilePath);
                }
                // The user name is cut to at most 256 characters and trailing spaces removed; the
                // address goes into the file name unchanged.
                CacheFilePath = System.IO.Path.Combine(CacheFilePath, Environment.UserName.PadRight(256).Substring(0,256).TrimEnd() + "." + userEmail + ".msalcache.bin3");
            }
            catch
            {
            }
        }

        //----------------------------------------
        // Default property to get the file path
        //----------------------------------------
        public string CacheFilePath { get; private set; }

        //----------------------------------------
        // Called every time we access the cache object from our code
        //----------------------------------------
        public void BeforeAccessNotification(TokenCacheNotificationArgs args)
        {
            lock (FileLock)
            {
                // A missing file loads an empty cache. Only the same Windows user can decrypt it,
                // so a copied file fails to unprotect.
                args.TokenCache.DeserializeMsalV3(File.Exists(CacheFilePath)
                    ? ProtectedData.Unprotect(File.ReadAllBytes(CacheFilePath), null,
                        DataProtectionScope.CurrentUser)
                    : null);
            }
        }

        //----------------------------------------
        // If the cache state has changed re-write the file
        // The call to SerializeMsalV3 has the side effect of clearing
        // IHasChanges flag, therefore the if should only evaluate 
        // to true when the afrer is called.
        //----------------------------------------
        public void AfterAccessNotification(TokenCacheNotificationArgs args)
        {
            // Writes only when MSAL reports a change, so ordinary reads do not rewrite the file.
            if (args.HasStateChanged)
            {
                lock (FileLock)
                {
                    // The lock only serialises this instance; other instances or processes sharing
                    // the file are not coordinated.
                    File.WriteAllBytes(CacheFilePath, ProtectedData.Protect(args.TokenCache.SerializeMsalV3(), null,
                        DataProtectionScope.CurrentUser));
                }
            }
        }

        //----------------------------------------
        // Setup for using the file as the cache instance
        //----------------------------------------
        internal void EnableSerialization(ITokenCache tokenCache)
        {
            tokenCache.SetBeforeAccess(BeforeAccessNotification);
            tokenCache.SetAfterAccess(AfterAccessNotification);
        }
    }
}
