// Stand-in for the VALRELIO platform (VALRELIO.Runtime.Metadata.Common), written from the product's calls.
namespace VALRELIO.Runtime.Metadata.Common
{
    /// <summary>Transaction mode named in [Transaction(..)] on service methods.</summary>
    public enum TransactionType
    {
        Required, Requires, RequiresNew, Supported, Supports, ReadOnly, Complex, Create, ToDo
    }
}
