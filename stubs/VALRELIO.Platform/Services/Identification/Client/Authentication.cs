// Stand-in for the VALRELIO platform (VALRELIO.Services.Identification.Client), written from the product's calls.
// Sign-in is not rebuilt: the host registers temporary credentials (token -> user id).
using System.Collections.Generic;

namespace VALRELIO.Services.Identification.Client
{
    public class Authentication
    {
        private static readonly Authentication instance = new Authentication();
        private readonly Dictionary<string, long> tokens = new Dictionary<string, long>();

        private Authentication() { }

        public static Authentication Instance { get { return instance; } }

        /// <summary>User id of a temporary credential, -1 when unknown.</summary>
        public long GetUserIDByTempCredential(string token)
        {
            long id;
            lock (tokens) return token != null && tokens.TryGetValue(token, out id) ? id : -1;
        }

        /// <summary>For the host: registers a temporary credential of a user.</summary>
        public void RegisterTempCredential(string token, long userId)
        {
            lock (tokens) tokens[token] = userId;
        }
    }
}
