using System;

namespace DataTranslationServices
{
    /// <summary>
    /// Converts the text of a database column to a value; empty text gives the type's default.
    /// </summary>
    public class DBToVarConverter
    {
        public static string ToString(string s)
        {
            return s ?? "";
        }

        public static DateTime ToDateTime(string s)
        {
            return string.IsNullOrEmpty(s) ? default(DateTime) : DateTime.Parse(s);
        }

        public static Guid ToGuid(string s)
        {
            return string.IsNullOrEmpty(s) ? Guid.Empty : new Guid(s);
        }

        public static bool ToBoolean(string s)
        {
            return !string.IsNullOrEmpty(s) && bool.Parse(s);
        }

        /// <summary>
        /// A fixed-length text column comes back padded with blanks; they are trimmed.
        /// </summary>
        public static string ToAnsiStringFixedLength(string s)
        {
            return ToString(s).Trim();
        }

        public static int ToInt32(string s)
        {
            return string.IsNullOrEmpty(s) ? 0 : int.Parse(s);
        }

        public static decimal ToDecimal(string s)
        {
            return string.IsNullOrEmpty(s) ? 0m : decimal.Parse(s);
        }
    }
}
