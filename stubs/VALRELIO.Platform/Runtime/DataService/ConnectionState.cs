// Stand-in for the VALRELIO platform (VALRELIO.Runtime.DataService), written from the product's calls.
namespace VALRELIO.Runtime.DataService
{
    /// <summary>Connection states, of the same type as GSqlDataAccess.ConnState.</summary>
    public static class ConnectionState
    {
        public const System.Data.ConnectionState Closed = System.Data.ConnectionState.Closed;
    }
}
