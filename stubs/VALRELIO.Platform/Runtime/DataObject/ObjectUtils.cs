// Stand-in for the VALRELIO platform (VALRELIO.Runtime.DataObject), written from the product's calls.
using System;
using System.Globalization;

namespace VALRELIO.Runtime.DataObject
{
    /// <summary>Conversion helpers.</summary>
    public static class ObjectUtils
    {
        /// <summary>A scalar (e.g. a SQL count) as int; null, DBNull or text that is no number give 0.</summary>
        public static int ToInteger(object value)
        {
            if (value == null || value is DBNull) return 0;
            if (value is int) return (int)value;
            decimal d;
            if (decimal.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out d))
                return (int)d;
            return 0;
        }
    }
}
