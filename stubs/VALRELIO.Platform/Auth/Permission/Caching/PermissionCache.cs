// Stand-in for the VALRELIO platform (VALRELIO.Auth.Permission.Caching), written from the product's calls.
// Authorization is not rebuilt: auth items are whatever the host registered with PermissionCache.SetAuthItem.
using System.Collections.Generic;
using VALRELIO.Runtime.Metadata.Model.BizComponent;

namespace VALRELIO.Auth.Permission.Caching
{
    /// <summary>Key of an authorization item.</summary>
    public class AuthKey
    {
    }

    /// <summary>Key by business component and auth item name.</summary>
    public class BizCompAuthKey : AuthKey
    {
        public string BizComponentName { get; set; }

        public string AuthItemName { get; set; }
    }

    public static class PermissionCache
    {
        private static readonly Dictionary<string, IBizAuthItemInfo> items = new Dictionary<string, IBizAuthItemInfo>();

        /// <summary>The auth item the host registered for the key; null if none.</summary>
        public static IBizAuthItemInfo GetAuthItem(BizCompAuthKey key)
        {
            IBizAuthItemInfo item;
            lock (items) return items.TryGetValue(Text(key), out item) ? item : null;
        }

        /// <summary>For the host: registers an auth item under a key.</summary>
        public static void SetAuthItem(BizCompAuthKey key, IBizAuthItemInfo item)
        {
            lock (items) items[Text(key)] = item;
        }

        private static string Text(BizCompAuthKey key) { return key.BizComponentName + "." + key.AuthItemName; }
    }
}
