// Stand-in for the VALRELIO platform (VALRELIO.Runtime.Biz.Query), written from the product's calls.
using System.Collections.Generic;
using VALRELIO.Runtime.EntityService;

namespace VALRELIO.Runtime.Biz.Query
{
    /// <summary>A Filter plus ordered sorts, handed to entity and query services.</summary>
    public class Criteria
    {
        internal readonly List<SortTerm> Sorts = new List<SortTerm>();

        public Criteria() { }

        public Filter Filter { get; private set; }

        public Criteria SetFilter(Filter filter) { Filter = filter; return this; }

        public Criteria AddSort(string propertyName, bool ascending) { Sorts.Add(new SortTerm(propertyName, ascending)); return this; }

        public Criteria AddSortsAsc(string propertyName) { return AddSort(propertyName, true); }

        public Criteria AddSortsDesc(string propertyName) { return AddSort(propertyName, false); }
    }
}
