// Stand-in for the VALRELIO platform (VALRELIO.Auth.Permission), written from the product's calls.
// No permission rules of its own: the read filter is whatever the host set in PermissionUtils.ReadPermissionFilter.
using System;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Metadata.Model.BizComponent;

namespace VALRELIO.Auth.Permission
{
    /// <summary>Makes an auth item current for the queries run inside the scope.</summary>
    public class AuthCodeScope : IDisposable
    {
        [ThreadStatic] internal static IBizAuthItemInfo Current;
        private readonly IBizAuthItemInfo previous;
        private bool disposed;

        public AuthCodeScope(IBizAuthItemInfo authItem, bool flag) : this(authItem, flag, null) { }

        public AuthCodeScope(IBizAuthItemInfo authItem, bool flag, object extra)
        {
            previous = Current;
            Current = authItem;
        }

        public void Dispose()
        {
            if (disposed) return;
            disposed = true;
            Current = previous;
        }
    }

    public static class PermissionUtils
    {
        /// <summary>For the host: read-permission filter of the current user for a metadata name (null = no limit).</summary>
        public static Func<string, Filter> ReadPermissionFilter { get; set; }

        /// <summary>ANDs the host's read-permission filter for the metadata name into the criteria.</summary>
        public static void AppendPermissionConditionForRead(string metadataName, Criteria criteria)
        {
            var rule = ReadPermissionFilter;
            Filter limit = rule != null ? rule(metadataName) : null;
            if (limit == null) return;
            criteria.SetFilter(criteria.Filter == null ? limit : criteria.Filter & limit);
        }
    }
}
