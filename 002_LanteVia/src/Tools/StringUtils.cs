/*
 * Formatting helpers: a character whitelist filter, timestamp and epoch helpers, and color-to-text
 * converters. The filter uses a static lookup table built once, indexed by each char's UTF-16
 * code.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;

namespace LanteVia.Tools
{
    public class StringUtils
    {
        static bool[] _lookupTableStringSpecialChar = InitSpecialCharLookUpTable();

        /// <summary>
        /// One flag per UTF-16 code unit (65536 entries), so any char indexes it directly; true
        /// marks a kept character: ASCII digits, letters and . _ ! / @ - *.
        /// </summary>
        private static bool[] InitSpecialCharLookUpTable()
        {
            bool[] table = new bool[ 65536 ];
            for( char c = '0'; c <= '9'; ++c )
                table[ c ] = true;
            for( char c = 'A'; c <= 'Z'; ++c )
                table[ c ] = true;
            for( char c = 'a'; c <= 'z'; ++c )
                table[ c ] = true;

            table[ '.' ] = true;
            table[ '_' ] = true;
            table[ '!' ] = true;
            table[ '/' ] = true;
            table[ '@' ] = true;
            table[ '-' ] = true;
            table[ '*' ] = true;

            return table;
        }

        /// <summary>
        /// Keeps whitelisted characters in order, drops the rest and reports whether anything was
        /// dropped. "a b#c" returns "abc" with specialCharFound true; an empty string returns ""
        /// with false.
        /// </summary>
        public static string RemoveSpecialCharacters(string str, out bool specialCharFound)
        {
            StringBuilder builder = new StringBuilder();

            specialCharFound = false;

            foreach( char c in str )
            {
                if( _lookupTableStringSpecialChar[ c ] )
                    builder.Append( c );
                else
                    specialCharFound = true;
            }

            return builder.ToString();
        }

        public static string GetTimestamp( DateTime value )
        {
            return value.ToString( "yyyyMMddHHmmssffff" );
        }

        public static long MilliSecSinceEpoch()
        {
            DateTime jan1st1970 = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            return Convert.ToInt64((DateTime.UtcNow - jan1st1970).TotalMilliseconds);
        }


        /// <summary>
        /// Each channel becomes two uppercase hex digits and alpha is ignored, so RGB 255, 8, 0
        /// gives "#FF0800".
        /// </summary>
        public static string HexConverter(System.Drawing.Color c)
        {
            return "#" + c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2");
        }

        public static string RGBConverter(System.Drawing.Color c)
        {
            return "RGB(" + c.R.ToString() + "," + c.G.ToString() + "," + c.B.ToString() + ")";
        }
    }


}
