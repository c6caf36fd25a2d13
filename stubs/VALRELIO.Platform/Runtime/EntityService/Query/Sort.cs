// Stand-in for the VALRELIO platform (VALRELIO.Runtime.EntityService.Query), written from the product's calls.
namespace VALRELIO.Runtime.EntityService.Query
{
    /// <summary>Sort spec for IPlainQuery.AddSort.</summary>
    public class Sort
    {
        internal readonly SortTerm Term;

        private Sort(string name, bool ascending) { Term = new SortTerm(name, ascending); }

        public static Sort Asc(string name) { return new Sort(name, true); }

        public static Sort Desc(string name) { return new Sort(name, false); }
    }
}
