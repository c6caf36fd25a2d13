// Stand-in for the VALRELIO platform (VALRELIO.Services.DataExchange), written from the product's calls.
// An in-process bus: a message goes to the receiver the host registered for its OpType, and the
// receiver's reply is handed to the sender's callback (synchronously, on the caller's thread). The bus stamps each
// message with the sending platform (PlatformFactory.Current.PlatformkeyID), as a trust centre knows its sender.
using System;
using System.Collections.Generic;
using VALRELIO.Runtime.Messaging.Core;
using VALRELIO.Services.TrustManagement.Services;

namespace VALRELIO.Services.DataExchange
{
    public class DataExchangeMessage
    {
        public string OpType { get; set; }

        public object DataExchangeContent { get; set; }

        /// <summary>Set by the bus: the sending platform (PlatformFactory.Current.PlatformkeyID when it was sent).</summary>
        public long SourcePlatformId { get; set; }
    }

    public interface IDataExchangeSender
    {
        void SendMessageAsync(DataExchangeMessage message, Action<ReplyMessage> callback);
    }

    public static class DataExchangeSenderFactory
    {
        private static readonly Dictionary<string, Func<DataExchangeMessage, DataExchangeMessage>> receivers =
            new Dictionary<string, Func<DataExchangeMessage, DataExchangeMessage>>();

        public static IDataExchangeSender CreateSender() { return new Sender(); }

        /// <summary>For the host: the receiver of messages with this OpType (null removes it); it returns the reply.</summary>
        public static void RegisterReceiver(string opType, Func<DataExchangeMessage, DataExchangeMessage> receiver)
        {
            lock (receivers)
            {
                if (receiver == null) receivers.Remove(opType);
                else receivers[opType] = receiver;
            }
        }

        private sealed class Sender : IDataExchangeSender
        {
            public void SendMessageAsync(DataExchangeMessage message, Action<ReplyMessage> callback)
            {
                if (PlatformFactory.Current != null) message.SourcePlatformId = PlatformFactory.Current.PlatformkeyID;
                Func<DataExchangeMessage, DataExchangeMessage> receiver;
                lock (receivers) receivers.TryGetValue(message.OpType ?? "", out receiver);
                ReplyMessage reply;
                if (receiver == null)
                    reply = new ReplyMessage(new InvalidOperationException("no receiver for OpType '" + message.OpType + "'"), true);
                else
                {
                    try { reply = new ReplyMessage(receiver(message), false); }
                    catch (Exception ex) { reply = new ReplyMessage(ex, true); }
                }
                if (callback != null) callback(reply);
            }
        }
    }
}
