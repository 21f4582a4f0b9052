using System;
using System.Text.RegularExpressions;

namespace PELVETRO.Common
{
    /// <summary>
    /// Turns the values that the data-access classes read from a DataRow, or a string made of
    /// them, into model values; and cleans words that a caller hands to a search.
    /// </summary>
    public static class StringUtil
    {
        /// <summary>DBNull, null, an empty string or anything that is not a number reads as 0.</summary>
        public static decimal Convert2Decimal(object value)
        {
            if (value is decimal) return (decimal)value;
            if (value is IConvertible && !(value is string) && !(value is DBNull))
                return Convert.ToDecimal(value);
            decimal result;
            return decimal.TryParse(Convert.ToString(value), out result) ? result : decimal.Zero;
        }

        /// <summary>A missing or unreadable date reads as DateTime.MinValue.</summary>
        public static DateTime Convert2DateTime(object value)
        {
            if (value is DateTime) return (DateTime)value;
            DateTime result;
            return DateTime.TryParse(Convert.ToString(value), out result) ? result : DateTime.MinValue;
        }

        /// <summary>
        /// Drops the characters and words with which a search word could break out of an SQL
        /// statement: quotes, semicolons and comment marks.
        /// </summary>
        public static string FilterWord(string word)
        {
            if (word == null) return null;
            word = Regex.Replace(word, @"['"";]|--|/\*|\*/", "");
            return word.Trim();
        }
    }
}
