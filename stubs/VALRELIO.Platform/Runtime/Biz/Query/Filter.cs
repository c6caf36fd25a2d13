// Stand-in for the VALRELIO platform (VALRELIO.Runtime.Biz.Query), written from the product's calls.
using System.Collections;
using VALRELIO.Runtime.EntityService;

namespace VALRELIO.Runtime.Biz.Query
{
    /// <summary>Predicate over entity property paths ("Name", "Dept.DeptId"), combined with &amp; | !.</summary>
    public class Filter
    {
        internal readonly Pred Pred;

        internal Filter(Pred pred) { Pred = pred; }

        public static Filter Equal(string propertyName, object value) { return new Filter(new Compare(propertyName, "=", value)); }
        public static Filter NotEqual(string propertyName, object value) { return new Filter(new Compare(propertyName, "<>", value)); }
        public static Filter GreatThan(string propertyName, object value) { return new Filter(new Compare(propertyName, ">", value)); }
        public static Filter GreatEqual(string propertyName, object value) { return new Filter(new Compare(propertyName, ">=", value)); }
        public static Filter LessThan(string propertyName, object value) { return new Filter(new Compare(propertyName, "<", value)); }
        public static Filter IsNull(string propertyName) { return new Filter(new IsNullPred(propertyName)); }
        public static Filter In(string propertyName, IEnumerable values) { return new Filter(new InPred(propertyName, values)); }

        public static Filter Like(string propertyName, string value, MatchMode matchMode = MatchMode.Exact)
        {
            return new Filter(new LikePred(propertyName, Pattern(value, matchMode)));
        }

        public static Filter Like(string propertyName, string value, string escape, MatchMode matchMode)
        {
            return Like(propertyName, value, matchMode);
        }

        internal static string Pattern(string value, MatchMode mode)
        {
            value = value ?? "";
            switch (mode)
            {
                case MatchMode.Start: case MatchMode.Begin: case MatchMode.Prefix: return value + "%";
                case MatchMode.End: case MatchMode.Right: return "%" + value;
                case MatchMode.Anywhere: return "%" + value + "%";
                default: return value;
            }
        }

        public VALRELIO.Runtime.EntityService.Conditions.Condition ToCondition() { return new VALRELIO.Runtime.EntityService.Conditions.Condition(Pred); }

        public static Filter operator &(Filter left, Filter right)
        {
            return left == null ? right : right == null ? left : new Filter(Pred.And(left.Pred, right.Pred));
        }

        public static Filter operator |(Filter left, Filter right)
        {
            return left == null ? right : right == null ? left : new Filter(Pred.Or(left.Pred, right.Pred));
        }

        public static Filter operator !(Filter filter) { return new Filter(new NotPred(filter.Pred)); }
    }
}
