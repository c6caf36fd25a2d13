// Stand-in for the VALRELIO platform (VALRELIO.Runtime.Biz), written from the product's calls.
using System;

namespace VALRELIO.Runtime.Biz
{
    /// <summary>Publishes a platform notification (e.g. "roleCacheUpdate"): logged to stderr and raised to host listeners.</summary>
    public static class MessageUtils
    {
        /// <summary>For the host: listeners of published notifications (name, body).</summary>
        public static event Action<string, object> MessageSent;

        public static void SendMessaeg(string messageName, object body)
        {
            Console.Error.WriteLine("[message] " + messageName);
            var handler = MessageSent;
            if (handler != null) handler(messageName, body);
        }
    }
}
