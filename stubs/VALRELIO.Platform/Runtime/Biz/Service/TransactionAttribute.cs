// Stand-in for the VALRELIO platform (VALRELIO.Runtime.Biz.Service), written from the product's calls.
using System;
using VALRELIO.Runtime.Metadata.Common;

namespace VALRELIO.Runtime.Biz.Service
{
    /// <summary>Transaction mode of a service method; the stand-in simply runs the call.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class TransactionAttribute : Attribute
    {
        public TransactionAttribute(TransactionType type) { }
    }
}
