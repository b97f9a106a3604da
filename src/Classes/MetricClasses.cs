/*
 * Converts between numbers and engineering text with one-letter SI prefixes, and keeps a number in
 * step with the text of a TextBox or ComboBox. MetricDouble caches the last number set. When Value
 * is read, it compares the cache's formatted text with the control, and if they differ the control
 * text is parsed and wins. Writes go the other way, formatting the number into the control.
 * ComboBoxMetricDouble only swaps the control these steps act on.
 */
using System;
using System.Windows.Forms;

namespace LoopFilterTool.Classes
{
    public class MetricDouble
    {
        protected double _ActualValue;
        private TextBox _FormBox;

        public double Value
        {
            get
            {
                CheckActualValue();
                return _ActualValue;
            }
            set
            {
                _ActualValue = value;
                SetText(TextValue);
            }
        }

        /// <summary>
        /// Comparing strings instead of always reparsing keeps full precision. With 4712.345
        /// cached, the box shows "4.7123k", which matches, so the exact number stays; only a
        /// changed text such as "10k" is parsed, giving 10000.
        /// </summary>
        protected virtual void CheckActualValue()
        {
            string cachedText = GetStringValue(_ActualValue);
            string boxText = FormBox.Text;
            if (cachedText != boxText)
            {
                _ActualValue = GetNumericValue(boxText);
            }
        }

        /// <summary>
        /// The getter formats the cache without looking at the control. The setter parses the given
        /// text and shows it unformatted, so "4.70k" stays on screen while 4700 is stored.
        /// </summary>
        public string TextValue
        {
            get { return GetStringValue(_ActualValue); }
            set
            {
                _ActualValue = GetNumericValue(value);
                SetText(value);
            }
        }

        public void CheckValue()
        {
            SetText(TextValue);
        }
        
        public virtual void SetText(string text)
        {
            FormBox.Text = text;
        }

        public TextBox FormBox
        {
            get { return _FormBox; }
            set { _FormBox = value; }
        }


        /// <summary>
        /// Only the last character is checked, case-sensitively, so "m" means 1e-3 and "M" means
        /// 1e6. "4.7k" gives 4.7 × 10^3 = 4700, and "2.2n" gives 2.2 × 10^-9. Null or empty returns
        /// -1, and any parse failure, such as "abc" or a bare "k", returns 0. Double.Parse follows
        /// the current culture's decimal separator.
        /// </summary>
        public static double GetNumericValue(string inputString)
        {
            try
            {
                if (inputString != null && inputString != "")
                {
                    string[] prefixHigh = { "k", "M", "G", "T", "P" };
                    string[] prefixLow = { "m", "u", "n", "p", "f" };

                    string testchar = inputString.Substring(inputString.Length - 1, 1);
                    string cutString = inputString.Substring(0, inputString.Length - 1);

                    // Index i maps to exponent 3(i+1), so k and m are ±3 and P and f are ±15.
                    for (int i = 0; i < 5; i++)
                    {
                        if (testchar == prefixHigh[i])
                            return Double.Parse(cutString) * Math.Pow(10, (i + 1) * 3);

                        if (testchar == prefixLow[i])
                            return Double.Parse(cutString) * Math.Pow(10, -(i + 1) * 3);
                    }
                    return Double.Parse(inputString);
                }
                return -1;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Formats a number with at most four decimals and an SI prefix. For example, 0.0047 gives
        /// "4.7m" and 4700 gives "4.7k". Zero is printed without a prefix, and magnitudes below
        /// 1e-15 in f.
        /// </summary>
        public static string GetStringValue(double inputdouble)
        {
            try
            { 
                string[] prefixPlus = { "k", "M", "G", "T", "P" };
                string[] prefixMinus = { "m", "u", "n", "p", "f" };
                string maxPrecision = "";
                // Builds the format "0.####": up to four decimals with trailing zeros dropped, so
                // 1234.56 prints as "1.2346k".
                for (int i = 0; i < 4; i++) maxPrecision += "#";

                // Multiplies by 1000 up to five times until the magnitude reaches 1, picking m, u,
                // n, p or f.
                if (Math.Abs(inputdouble) < 1d)
                { // przesun w lewo
                    for (int i = 0; i < 5; i++)
                    {
                        inputdouble *= 1000;
                        if (Math.Abs(inputdouble) >= 1)
                        {
                            return inputdouble.ToString("0." + maxPrecision) + prefixMinus[i];
                        }
                    }
                    // Below 1f the value is now in f units.
                    if (inputdouble != 0) return inputdouble.ToString("0." + maxPrecision) + prefixMinus[4];
                }

                // Values just above 999 move to the next prefix, so 999.5 prints as "0.9995k"
                // while 999 stays "999".
                if (Math.Abs(inputdouble) > 999)
                { // przesun w prawo
                    for (int i = 0; i < 5; i++)
                    {
                        inputdouble /= 1000;
                        if (Math.Abs(inputdouble) < 999) return inputdouble.ToString("0." + maxPrecision) + prefixPlus[i];
                    }
                }

                return inputdouble.ToString("0." + maxPrecision);
            }
            catch {
                return inputdouble.ToString();
            }
        }

        /// <summary>
        /// Cleans typed text for display: a leading "." gets a 0, a trailing "." is dropped,
        /// leading zeros before a digit go, trailing decimal zeros go, and any prefix letter is
        /// kept, so "007.500k" becomes "7.5k". Empty text becomes "1". When tolerance is false,
        /// text that parses to zero or fails to parse also becomes "1", while with tolerance true
        /// "0" stays "0". Any exception shows a message box and returns "1".
        /// </summary>
        public static string AdjustNumericFormat(string inputString, bool tolerance)
        {
            try
            {
                string number = inputString;
                char suffix = '\0';
                if (number == "") number = "1";
                if (GetNumericValue(number) == 0 && !tolerance) number = "1";
                if (number[number.Length - 1] == 'k'
                    || number[number.Length - 1] == 'M'
                    || number[number.Length - 1] == 'G'
                    || number[number.Length - 1] == 'T'
                    || number[number.Length - 1] == 'P'
                    || number[number.Length - 1] == 'm'
                    || number[number.Length - 1] == 'u'
                    || number[number.Length - 1] == 'n'
                    || number[number.Length - 1] == 'p'
                    || number[number.Length - 1] == 'f')
                {
                    // The prefix is cut from inputString, which equals number here, because number
                    // is only ever replaced by "1", and "1" has no prefix.
                    number = inputString.Substring(0, inputString.Length - 1);
                    suffix = inputString[inputString.Length - 1];
                }

                if(number[0] == '.')
                    number = "0" + number;

                if(number[number.Length - 1] == '.')
                    number =number.Substring(0, number.Length - 1);

                if (number.Length > 1)
                {
                    for (int i = 0; i < number.Length; i++)
                    {
                        // Each pass removes one leading zero, and i-- keeps the loop going while
                        // zeros are stripped. The first non-zero pair ends it, keeping a single 0
                        // only when a "." follows, as in "0.5".
                        if (number[0] == '0' && number[1] == '0')
                        {
                            number = number.Substring(1, number.Length - 1);
                            i--;
                        }
                        else
                        {
                            if (number[0] == '0' && number[1] != '.')
                            {
                                number = number.Substring(1, number.Length - 1);
                            }
                            break;
                        }
                    }
                }

                if (number.IndexOf('.') != -1)
                {
                    // Strips trailing zeros one at a time. A final "0" right after the point takes
                    // the point with it, so "2.0" becomes "2" and "1.500" becomes "1.5".
                    for (int i = number.Length - 1; i >= 0; i--)
                    {
                        if (number[number.Length - 1] == '0' && number[number.Length - 2] == '0')
                        {
                            number = number.Substring(0, number.Length - 1);
                        }
                        else
                        {
                            if (number[number.Length - 1] == '0')
                            {
                                if (number[number.Length - 2] == '.')
                                {
                                    number = number.Substring(0, number.Length - 2);
                                }
                                else
                                {
                                    number = number.Substring(0, number.Length - 1);
                                }
                            }
                            break;
                        }
                    }
                }
                if (suffix != '\0')
                    number += suffix;

                return number;
            }
            catch (Exception ex)
            {
                MessageBox.Show("AdjustNumericFormat " + ex.ToString());
                return "1";
            }
        }
    }

    /// <summary>
    /// Its overrides read and write FormComboBox and never touch FormBox, so only FormComboBox
    /// needs assigning.
    /// </summary>
    public class ComboBoxMetricDouble : MetricDouble
    {
        public System.Windows.Forms.ComboBox FormComboBox;

        /// <summary>
        /// Selects the entry when the text exactly matches an item, for example "4.7k". Otherwise
        /// the text is shown as typed, since the box is editable.
        /// </summary>
        public override void SetText(string text)
        {
            // Items.Contains compares by equality, so an entry is selected only when it is the
            // exact formatted string, such as "4.7k" and not "4700".
            if (FormComboBox.Items.Contains(text))
            {
                FormComboBox.SelectedItem = text;
            }
            else
            {
                // Clearing the selection first stops a previously chosen item from staying
                // selected while different text is shown.
                FormComboBox.SelectedIndex = -1;
                FormComboBox.Text = text;
            }
        }


        /// <summary>
        /// Uses the same string comparison as the base class, but against the combo's text, so a
        /// list pick or a typed entry is parsed on the next Value read.
        /// </summary>
        protected override void CheckActualValue()
        {
            string cachedText = GetStringValue(_ActualValue);
            string boxText = FormComboBox.Text;
            if (cachedText != boxText)
            {
                _ActualValue = GetNumericValue(boxText);
            }
        }
    }
}
