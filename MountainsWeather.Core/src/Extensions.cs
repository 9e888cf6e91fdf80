using System;
namespace MountainsWeather.Core
{
    public static class Extensions
    {
        /// <summary>
        /// Formats to one decimal, turns a comma separator into a dot and strips ".0". For example,
        /// 12.0 gives "12" and 3.14 gives "3.1".
        /// </summary>
        public static string ToDoubleString(this double value)
        {
            return value.ToString("0.0").Replace(",", ".").Replace(".0", String.Empty);
        }

        public static string ToDoubleString(this string value)
        {
            return value.Replace(",", ".").Replace(".0", String.Empty);
        }

        public static string RemoveSpecialChars(this string value)
        {
            // Upper-casing first means only upper-case accented letters need mapping; the result
            // is all upper case, so it suits comparison rather than display.
            return value.ToUpper().Replace("Ą", "A").Replace("Ć", "C").Replace("Ę", "E").Replace("Ł", "L")
                .Replace("Ó", "O").Replace("Ś", "S").Replace("Ź", "Z").Replace("Ż", "Z")
                .Replace("Ń", "N").Replace("Ý", "Y").Replace("Ž", "Z").Replace("Á", "A").Replace("É", "E")
                .Replace("Č", "C").Replace("Ä", "A").Replace("Š", "S").Replace("Ř", "R").Replace("ß", "S")
                .Replace("Ü", "U").Replace("Ě", "E").Replace("Í", "I").Replace("Ú", "U").Replace("Ø", "O")
                .Replace("Å", "A").Replace("Ö", "O").Replace("Ë", "E").Replace("Ľ", "L")
                .Replace("Ť", "T").Replace("Ů", "U");
        }
    }
}
