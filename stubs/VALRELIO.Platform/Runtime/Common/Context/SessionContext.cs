// Stand-in for the VALRELIO platform (VALRELIO.Runtime.Common.Context), written from the product's calls.
// The host sets the session: DataContextManager.SessionContext = new SessionContext { UserID = "1" };
using System;
using System.Collections.Generic;

namespace VALRELIO.Runtime.Common.Context
{
    public static class DataContextManager
    {
        /// <summary>Current session, set by the host; null when there is none.</summary>
        public static SessionContext SessionContext { get; set; }
    }

    /// <summary>Current user and session values (plain keys, or keys within a named section).</summary>
    public class SessionContext
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        /// <summary>Id of the signed-in user, as a string.</summary>
        public string UserID { get; set; }

        public bool Contains(string key)
        {
            lock (values) return values.ContainsKey(key);
        }

        public object GetValue(string key)
        {
            object v;
            lock (values) return values.TryGetValue(key, out v) ? v : null;
        }

        public void SetValue(string key, object value)
        {
            lock (values) values[key] = value;
        }

        public object GetValue(string section, string key) { return GetValue(section + "\u0001" + key); }

        /// <summary>For the host: stores a value in a named section (e.g. "OrgContext", "OrgInfo").</summary>
        public void SetValue(string section, string key, object value) { SetValue(section + "\u0001" + key, value); }
    }
}
