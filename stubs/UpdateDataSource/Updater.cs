// Stand-in for the VALRELIO platform (VALRELIO.Services.Identification.UpdateDataSource), written from the product's calls.
// The identity system's user data source, which ObjectExtension.UserUpdateProviderList names: it keeps the users it is told
// about (by user code) in memory, so the host can see what the org product forwarded to sign-in.
using System.Collections.Generic;
using VALRELIO.Org.ObjectUpdateInterface;

namespace VALRELIO.Services.Identification.UpdateDataSource
{
    public class Updater : IOrgUserLoader
    {
        private static readonly Dictionary<string, OrgUser> users = new Dictionary<string, OrgUser>();

        /// <summary>For the host: the user known under a code, null when none.</summary>
        public static OrgUser GetUser(string userCode)
        {
            OrgUser user;
            lock (users) return userCode != null && users.TryGetValue(userCode, out user) ? user : null;
        }

        public void AddUser(OrgUser user)
        {
            if (user.UserCode == null) return;
            lock (users) users[user.UserCode] = user;
        }

        public void AddUserList(List<OrgUser> userList)
        {
            foreach (OrgUser user in userList) AddUser(user);
        }

        /// <summary>Replaces the user's record; its details are merged into the ones already known.</summary>
        public void UpdateUser(OrgUser user)
        {
            if (user.UserCode == null) return;
            lock (users)
            {
                OrgUser old;
                string key = string.IsNullOrEmpty(user.OldUserCode) ? user.UserCode : user.OldUserCode;
                if (users.TryGetValue(key, out old))
                {
                    users.Remove(key);
                    if (old.UserDetails != null && user.UserDetails != null)
                        foreach (KeyValuePair<string, string> d in old.UserDetails)
                            if (!user.UserDetails.ContainsKey(d.Key)) user.UserDetails.Add(d.Key, d.Value);
                }
                users[user.UserCode] = user;
            }
        }

        public void RemoveUsers(List<string> userCodes)
        {
            lock (users) foreach (string code in userCodes) if (code != null) users.Remove(code);
        }
    }
}
