// Stand-in for the VALRELIO platform (VALRELIO.Auth.Service), written from the product's calls.
// Authorization is not rebuilt: GetAuthItems returns what the host set with AuthOptService.SetAuthItems.
using System.Collections.Generic;
using VALRELIO.Auth.Entity;

namespace VALRELIO.Auth.Service
{
    public class AuthOptService
    {
        private static readonly Dictionary<string, AuthorizeInfo> infos = new Dictionary<string, AuthorizeInfo>();

        public AuthOptService(string dataSourceName) { }

        /// <summary>Permissions of the user for the auth item code; null if none.</summary>
        public AuthorizeInfo GetAuthItems(string userId, string authItemCode)
        {
            AuthorizeInfo info;
            lock (infos) return infos.TryGetValue(userId + "|" + authItemCode, out info) ? info : null;
        }

        /// <summary>For the host: the permissions of a user for an auth item code (null removes them).</summary>
        public static void SetAuthItems(string userId, string authItemCode, AuthorizeInfo info)
        {
            lock (infos)
            {
                if (info == null) infos.Remove(userId + "|" + authItemCode);
                else infos[userId + "|" + authItemCode] = info;
            }
        }
    }

    public enum AuthorizeDataState
    {
        None, All, Self, Limited, Custom
    }

    public class AuthorizeInfo
    {
        public AuthorizeInfo() { InstanceConditions = new List<AuthorizeInstanceCondition>(); }

        /// <summary>Has the user the permission at all.</summary>
        public bool Permission { get; set; }

        public AuthorizeDataState DataState { get; set; }

        public List<AuthorizeInstanceCondition> InstanceConditions { get; set; }
    }

    /// <summary>One custom data-range condition.</summary>
    public class AuthorizeInstanceCondition
    {
        public bool IsVariableCondition { get; set; }
        public string Operater { get; set; }
        public string[] Values { get; set; }
        public bool IncludeChild { get; set; }
        public bool OnlyChild { get; set; }
        public OptRuleInfo OptRuleInfo { get; set; }
    }

    public class OptRuleInfo
    {
        public string ObjectId { get; set; }
        public AuthorizationObjectType ObjectType { get; set; }
    }
}
