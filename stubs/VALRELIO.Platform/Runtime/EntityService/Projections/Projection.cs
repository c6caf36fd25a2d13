// Stand-in for the VALRELIO platform (VALRELIO.Runtime.EntityService.Projections), written from the product's calls.
namespace VALRELIO.Runtime.EntityService.Projections
{
    /// <summary>A select/expression term: raw GSQL.</summary>
    public class Projection
    {
        internal readonly string Expression;

        private Projection(string expression) { Expression = expression; }

        public static Projection NewExpression(string expression) { return new Projection(expression); }
    }
}
