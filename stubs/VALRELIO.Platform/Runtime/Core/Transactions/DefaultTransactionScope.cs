// Stand-in for the VALRELIO platform (VALRELIO.Runtime.Core.Transactions), written from the product's calls.
// No transaction behaviour: the scope only lets the enclosed calls run.
using System;

namespace VALRELIO.Runtime.Core.Transactions
{
    public enum PropagationOption
    {
        Required
    }

    public class DefaultTransactionScope : IDisposable
    {
        public DefaultTransactionScope(PropagationOption option) { }

        public static DefaultTransactionScope CreateTransaction() { return new DefaultTransactionScope(PropagationOption.Required); }

        public void Complete() { }

        public void Dispose() { }
    }
}
