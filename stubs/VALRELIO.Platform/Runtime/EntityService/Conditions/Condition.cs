// Stand-in for the VALRELIO platform (VALRELIO.Runtime.EntityService.Conditions), written from the product's calls.
using VALRELIO.Runtime.DataObject;
using VALRELIO.Runtime.EntityService.Projections;

namespace VALRELIO.Runtime.EntityService.Conditions
{
    /// <summary>Query condition (GSQL): property comparisons and raw expressions, combined with &amp; |.</summary>
    public class Condition
    {
        internal readonly Pred Pred;

        internal Condition(Pred pred) { Pred = pred; }

        public static Condition Equal(string propertyName, object value, string alias = null)
        {
            return new Condition(new Compare(propertyName, "=", value));
        }

        public static Condition GreatThan(string propertyName, object value) { return new Condition(new Compare(propertyName, ">", value)); }

        /// <summary>Equality whose left side is a join alias and property, such as "t.Value".</summary>
        public static Condition EqualExpression(string expression, object value) { return new Condition(new Compare(expression, "=", value)); }

        /// <summary>left LIKE right between two raw expressions (the product passes no NOT flag).</summary>
        public static Condition LikeExpression(Projection left, Projection right, bool flag = false)
        {
            return new Condition(new RawLike(left.Expression, right.Expression));
        }

        /// <summary>A string as a GSQL literal: quoted, quotes doubled.</summary>
        public static string ConvertToGSqlLiteral(string value)
        {
            return "'" + (value ?? "").Replace("'", "''") + "'";
        }

        /// <summary>The condition as WHERE text over the query entity's aliases (values inlined), in parentheses.</summary>
        public string ToGSQLString(QueryEntityInfo queryEntityInfo)
        {
            return "(" + Pred.Sql(new SqlScope(queryEntityInfo, false)) + ") ";
        }

        public static Condition operator &(Condition left, Condition right)
        {
            return left == null ? right : right == null ? left : new Condition(Pred.And(left.Pred, right.Pred));
        }

        public static Condition operator |(Condition left, Condition right)
        {
            return left == null ? right : right == null ? left : new Condition(Pred.Or(left.Pred, right.Pred));
        }
    }
}
