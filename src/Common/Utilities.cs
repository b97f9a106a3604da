using System.Globalization;

namespace LoopFilterTool.Common
{
    /// <summary>
    /// Helpers shared by the number parsing code.
    /// </summary>
    public static class Utilities
    {
        /// <summary>
        /// Some machines write the decimal point differently: returns the text with its decimal
        /// separator ('.' or ',') made the current culture's, so that double.Parse reads it. Null
        /// and "" pass through unchanged.
        /// </summary>
        public static string CheckForLocal(string inputString)
        {
            if (string.IsNullOrEmpty(inputString)) return inputString;
            string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            return inputString.Replace(".", separator).Replace(",", separator);
        }
    }
}
