using System;
using System.Text;

namespace Telmevio.Common
{
    public static class StringExtensions
    {
        /// <summary>
        /// Encodes the UTF-8 bytes of the text as Base64.
        /// </summary>
        public static string ToBase64(this string value)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(value));
        }

        /// <summary>
        /// Decodes Base64 text back into the UTF-8 string that ToBase64 encoded.
        /// </summary>
        public static string FromBase64(this string value)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(value));
        }

        /// <summary>
        /// Parses an enum member name, ignoring case.
        /// </summary>
        public static T ToEnumValue<T>(this string value) where T : struct
        {
            return (T)Enum.Parse(typeof(T), value, true);
        }
    }
}
