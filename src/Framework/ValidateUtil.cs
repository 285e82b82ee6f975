/*
 * Number conversion that turns null, DBNull and unparsable values into 0 instead of throwing.
 */
using System;

namespace Obdalin.Framework
{
    public static class ValidateUtil
    {
        public static int ToInt32(object value)
        {
            // The cast truncates toward zero, so 2.9 gives 2 and -2.9 gives -2, and a value
            // outside the int range throws OverflowException.
            return (int)ToDecimal(value);
        }

        public static decimal ToDecimal(object value)
        {
            decimal result;
            if (value == null || value == DBNull.Value)
                return 0;
            // Parsing uses the current culture's number format.
            return decimal.TryParse(value.ToString(), out result) ? result : 0;
        }
    }
}
