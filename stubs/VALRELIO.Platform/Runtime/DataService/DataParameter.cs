// Stand-in for the VALRELIO platform (VALRELIO.Runtime.DataService), written from the product's calls.
namespace VALRELIO.Runtime.DataService
{
    /// <summary>A bound SQL parameter; the product only passes empty arrays.</summary>
    public class DataParameter
    {
        internal string Name;
        internal object Value;
    }
}
