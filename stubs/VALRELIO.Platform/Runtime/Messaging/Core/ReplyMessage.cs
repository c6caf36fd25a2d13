// Stand-in for the VALRELIO platform (VALRELIO.Runtime.Messaging.Core), written from the product's calls.
namespace VALRELIO.Runtime.Messaging.Core
{
    /// <summary>Reply handed to the callback of IDataExchangeSender.SendMessageAsync.</summary>
    public class ReplyMessage
    {
        internal ReplyMessage(object body, bool isFault)
        {
            Body = body;
            IsFault = isFault;
        }

        /// <summary>The receiver's reply (a DataExchangeMessage), or the exception when it failed.</summary>
        public object Body { get; private set; }

        /// <summary>True when no receiver took the message or the receiver failed.</summary>
        public bool IsFault { get; private set; }
    }
}
