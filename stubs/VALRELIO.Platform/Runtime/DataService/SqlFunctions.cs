// Stand-in for the VALRELIO platform (VALRELIO.Runtime.DataService), written from the product's calls.
using System;
using System.Globalization;
using System.Text;
using Mono.Data.Sqlite;

namespace VALRELIO.Runtime.DataService
{
    /// <summary>The GSQL functions the product's SQL uses that SQLite lacks, registered with Mono.Data.Sqlite.</summary>
    internal static class SqlFunctions
    {
        internal static void Register()
        {
            foreach (var t in new[] { typeof(Concat), typeof(ToChar), typeof(Substring2), typeof(Substring3) })
                SqliteFunction.RegisterFunction(t);
        }

        internal static string Text(object v)
        {
            if (v == null || v is DBNull) return null;
            if (v is double)
            {
                double d = (double)v;
                if (Math.Floor(d) == d && Math.Abs(d) < 1e15) return ((long)d).ToString(CultureInfo.InvariantCulture);
                return d.ToString(CultureInfo.InvariantCulture);
            }
            if (v is byte[]) return Encoding.UTF8.GetString((byte[])v);
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        /// <summary>CONCAT(a, b, ...): NULLs count as empty text.</summary>
        [SqliteFunction(Name = "CONCAT", Arguments = -1, FuncType = FunctionType.Scalar)]
        internal class Concat : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                var sb = new StringBuilder();
                foreach (var a in args) sb.Append(Text(a));
                return sb.ToString();
            }
        }

        /// <summary>TO_CHAR(x): the value as text (booleans/numbers stored as integers give '0'/'1').</summary>
        [SqliteFunction(Name = "TO_CHAR", Arguments = 1, FuncType = FunctionType.Scalar)]
        internal class ToChar : SqliteFunction
        {
            public override object Invoke(object[] args) { return (object)Text(args[0]) ?? DBNull.Value; }
        }

        /// <summary>SUBSTRING(s, start[, length]) = substr.</summary>
        [SqliteFunction(Name = "SUBSTRING", Arguments = 2, FuncType = FunctionType.Scalar)]
        internal class Substring2 : SqliteFunction
        {
            public override object Invoke(object[] args) { return Sub(args[0], args[1], null); }
        }

        [SqliteFunction(Name = "SUBSTRING", Arguments = 3, FuncType = FunctionType.Scalar)]
        internal class Substring3 : SqliteFunction
        {
            public override object Invoke(object[] args) { return Sub(args[0], args[1], args[2]); }
        }

        private static object Sub(object s, object start, object length)
        {
            string text = Text(s);
            if (text == null) return DBNull.Value;
            int from = Math.Max(1, Convert.ToInt32(start, CultureInfo.InvariantCulture)) - 1;
            if (from >= text.Length) return "";
            int len = length == null || length is DBNull ? text.Length - from : Math.Max(0, Convert.ToInt32(length, CultureInfo.InvariantCulture));
            return text.Substring(from, Math.Min(len, text.Length - from));
        }
    }
}
