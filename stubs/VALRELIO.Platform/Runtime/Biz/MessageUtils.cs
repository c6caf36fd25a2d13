// Stand-in for the VALRELIO platform (VALRELIO.Runtime.Biz), written from the product's calls.
using System;

namespace VALRELIO.Runtime.Biz
{
    /// <summary>Publishes a platform notification (e.g. "roleCacheUpdate"): logged to stderr.</summary>
    public static class MessageUtils
    {
        public static void SendMessaeg(string messageName, object body)
        {
            Console.Error.WriteLine("[message] " + messageName);
        }
    }
}
