// Stand-in of Mono.Android's Java.Util (Locale, Arrays) and Java.Text (DecimalFormatSymbols), over .NET's culture.
using System.Globalization;

namespace Java.Util
{
    /// <summary>
    /// The device's locale: the current .NET culture.
    /// </summary>
    public class Locale : Java.Lang.Object
    {
        readonly CultureInfo culture;

        Locale(CultureInfo culture)
        {
            this.culture = culture;
        }

        public static Locale Default { get { return new Locale(CultureInfo.CurrentCulture); } }

        internal CultureInfo Culture { get { return culture; } }
    }

    public static class Arrays
    {
        public static void Fill(bool[] array, bool value)
        {
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = value;
            }
        }
    }
}

namespace Java.Text
{
    public class DecimalFormatSymbols : Java.Lang.Object
    {
        public char DecimalSeparator { get; private set; }

        /// <summary>
        /// Only the decimal separator is filled, from the first character of the .NET culture's
        /// separator. Java's symbols object carries the other symbols too.
        /// </summary>
        public static DecimalFormatSymbols GetInstance(Java.Util.Locale locale)
        {
            return new DecimalFormatSymbols { DecimalSeparator = locale.Culture.NumberFormat.NumberDecimalSeparator[0] };
        }
    }
}
