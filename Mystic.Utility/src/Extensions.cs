using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Mystic.Utility
{
    /// <summary>
    /// Conversions of the text the server sends, and small helpers the forms share. The
    /// conversions never throw on bad text: they give the default instead.
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// "12" and "1,500" (the server's and RegistrationDetail's N0 text) give 12 and 1500;
        /// text that is not a whole number gives defaultValue.
        /// </summary>
        public static int ToInt(this string s, int defaultValue = 0)
        {
            int result;
            return int.TryParse(s, NumberStyles.Integer | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out result) ? result : defaultValue;
        }

        /// <summary>
        /// "1" and "True" (any case) are true; anything else, "0" and null included, is false.
        /// </summary>
        public static bool ToBooleanOneZero(this string s)
        {
            return s == "1" || string.Equals(s, bool.TrueString, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Text that is not a number gives 0.
        /// </summary>
        public static decimal ToDecimal(this string s)
        {
            decimal result;
            return decimal.TryParse(s, out result) ? result : 0M;
        }

        /// <summary>
        /// Keeps only the digits: "1,500" gives "1500" and "30 Seconds" gives "30".
        /// </summary>
        public static string ExtractNumbers(this string s)
        {
            return new string((s ?? string.Empty).Where(char.IsDigit).ToArray());
        }

        public static string FormatWith(this string format, params object[] args)
        {
            return string.Format(format, args);
        }

        /// <summary>
        /// ToString that gives an empty string for null.
        /// </summary>
        public static string ToSafeString(this object o)
        {
            return o == null ? string.Empty : o.ToString();
        }

        /// <summary>
        /// Splits a packet's parameters on their separator, Chr(177).
        /// </summary>
        public static string[] PacketSplit(this string s)
        {
            return s.Split(char.Parse(Tools.Chr(177)));
        }

        /// <summary>
        /// True when value lies from low to high, both ends included.
        /// </summary>
        public static bool IsBetween(this int value, int low, int high)
        {
            return value >= low && value <= high;
        }

        public static bool IsBetween(this decimal value, int low, int high)
        {
            return value >= low && value <= high;
        }

        public static bool In<T>(this T value, params T[] set)
        {
            return set.Contains(value);
        }

        /// <summary>
        /// Runs the action on the control's thread.
        /// </summary>
        public static void Invoke(this Control control, Action action)
        {
            if (control.InvokeRequired)
                control.Invoke((Delegate)action);
            else
                action();
        }
    }
}

namespace Mystic.Utility.ListTypes
{
    /// <summary>
    /// The list types' namespace, which the socket library imports, holds no public type; a
    /// namespace only reaches another assembly through a type declared in it.
    /// </summary>
    internal static class NamespaceAnchor
    {
    }
}
