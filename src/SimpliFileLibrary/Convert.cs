/*
 * Turns text such as config values into an int, double, bool or Vector, giving a default value
 * instead of throwing.
 */
namespace SimpliFileLibrary
{
    /// <summary>
    /// Text to value conversions that never throw: a text that is empty or no number gives 0.
    /// </summary>
    public class Convert
    {
        public static int stringToInt(string text)
        {
            int value;
            // Uses the current culture, so null, "" and "12a" all give 0.
            return int.TryParse(text, out value) ? value : 0;
        }

        public static double stringToDouble(string text)
        {
            double value;
            // With the invariant culture and Float style, "1.5" gives 1.5 on any machine, while
            // "1,5" gives 0.0 because thousands separators are not allowed.
            return double.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value) ? value : 0.0;
        }

        public static bool stringToBoolean(string text)
        {
            // Only "true" in any letter case gives true; null, "yes" and "1" give false.
            return string.Equals(text, "true", System.StringComparison.OrdinalIgnoreCase);
        }

        public static java.util.Vector stringArrayToVector(string[] array)
        {
            java.util.Vector vector = new java.util.Vector();
            // A null array gives an empty Vector.
            for (int i = 0; (array != null) && (i < array.Length); i++)
            {
                vector.addElement(array[i]);
            }
            return vector;
        }
    }
}
