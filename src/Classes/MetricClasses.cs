using System;
using System.Windows.Forms;

namespace LoopFilterTool.Classes
{
    /// <summary>
    /// A number shown in a TextBox with an SI prefix suffix. The cached double is kept in step with
    /// the box text lazily, on read.
    /// </summary>
    public class MetricDouble
    {
        protected double _ActualValue;
        private TextBox _FormBox;

        public double Value
        {
            // Re-reads the box first, so an edit the user typed is picked up without any event
            // wiring.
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
        /// The box is re-parsed only when its text differs from the formatted cache. Text such as
        /// "4700" against a cached "4.7k" differs, so it is re-parsed to the same number, which is
        /// harmless.
        /// </summary>
        protected virtual void CheckActualValue()
        {
            string tempString1 = GetStringValue(_ActualValue);
            string tempString2 = FormBox.Text;
            if (tempString1 != tempString2)
            {
                _ActualValue = GetNumericValue(tempString2);
            }
        }

        /// <summary>
        /// Setting this stores the parsed number but writes the caller's text as typed, not the
        /// reformatted text.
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
        /// Parses text whose last character may be a prefix: k, M, G, T, P scale up by 1e3 to 1e15,
        /// and m, u, n, p, f scale down by 1e-3 to 1e-15. For example, "4.7k" gives 4700 and "10u"
        /// gives 1e-5. Case matters, so "m" is milli and "M" is mega. Null or empty text gives -1,
        /// and unparsable text gives 0. Double.Parse uses the current culture's decimal separator.
        /// </summary>
        public static double GetNumericValue(string inputString)
        {
            try
            {
                if (inputString != null && inputString != "")
                {
                    string[] prefixHigh = { "k", "M", "G", "T", "P" };
                    string[] prefixLow = { "m", "u", "n", "p", "f" };

                    // Only the final character is treated as a prefix. Any other trailing letter
                    // makes the parse fail and return 0.
                    string testchar = inputString.Substring(inputString.Length - 1, 1);
                    string cutString = inputString.Substring(0, inputString.Length - 1);

                    for (int i = 0; i < 5; i++)
                    {
                        if (testchar == prefixHigh[i])
                            return Double.Parse(cutString) * (double)Math.Pow(10, (double)(i + 1) * 3);//i+1

                        if (testchar == prefixLow[i])
                            return Double.Parse(cutString) * (double)Math.Pow(10, (double)(-(i + 1) * 3));//i+1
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
                string test = "";
                for (int i = 0; i < 4; i++) test += "#";

                // Multiplies by 1000 up to five times until the magnitude reaches 1, picking m, u,
                // n, p or f. The comment on this line is kept in its original wording.
                if (Math.Abs(inputdouble) < 1d)
                { // przesun w lewo
                    for (int i = 0; i < 5; i++)
                    {
                        inputdouble *= 1000;
                        if (Math.Abs(inputdouble) >= 1)
                        {
                            return inputdouble.ToString("0." + test) + prefixMinus[i];
                        }
                    }
                    // Below 1f the value is now in f units.
                    if (inputdouble != 0) return inputdouble.ToString("0." + test) + prefixMinus[4];
                }

                // Divides by 1000 until the magnitude is under 999. For example, 999.5 becomes
                // "0.9995k" and 1000 becomes "1k". Magnitudes of 999e15 and above fall through and
                // are printed without a prefix.
                if (Math.Abs(inputdouble) > 999)
                { // przesun w prawo
                    for (int i = 0; i < 5; i++)
                    {
                        inputdouble /= 1000;
                        if (Math.Abs(inputdouble) < 999) return inputdouble.ToString("0." + test) + prefixPlus[i];
                    }
                }

                return inputdouble.ToString("0." + test);
            }
            catch {
                return inputdouble.ToString();
            }
        }

        /// <summary>
        /// Tidies user-typed text while keeping its prefix letter. For example, "007.500k" becomes
        /// "7.5k" and ".5" becomes "0.5". Empty text becomes "1". Text that parses to zero also
        /// becomes "1" unless tolerance is true, so tolerances may be zero while component values
        /// may not. Any exception shows a message box and returns "1".
        /// </summary>
        public static string AdjustNumericFormat(string inputString, bool tolerance)
        {
            try
            {
                string tempString = inputString;
                char tempChar = '\0';
                if (tempString == "") tempString = "1";
                if (GetNumericValue(tempString) == 0 && !tolerance) tempString = "1";
                if (tempString[tempString.Length - 1] == 'k'
                    || tempString[tempString.Length - 1] == 'M'
                    || tempString[tempString.Length - 1] == 'G'
                    || tempString[tempString.Length - 1] == 'T'
                    || tempString[tempString.Length - 1] == 'P'
                    || tempString[tempString.Length - 1] == 'm'
                    || tempString[tempString.Length - 1] == 'u'
                    || tempString[tempString.Length - 1] == 'n'
                    || tempString[tempString.Length - 1] == 'p'
                    || tempString[tempString.Length - 1] == 'f')
                {
                    tempString = inputString.Substring(0, inputString.Length - 1);
                    tempChar = inputString[inputString.Length - 1];
                }

                // A leading dot gets a zero in front so the leading-zero pass below still leaves a
                // digit before the point.
                if(tempString[0] == '.')
                    tempString = "0" + tempString;

                if(tempString[tempString.Length - 1] == '.')
                    tempString =tempString.Substring(0, tempString.Length - 1);

                // Strips leading zeros one at a time but keeps the zero in "0.x". For example,
                // "007" becomes "7".
                if (tempString.Length > 1)
                {
                    for (int i = 0; i < tempString.Length; i++)
                    {
                        if (tempString[0] == '0' && tempString[1] == '0')
                        {
                            tempString = tempString.Substring(1, tempString.Length - 1);
                            i--;
                        }
                        else
                        {
                            if (tempString[0] == '0' && tempString[1] != '.')
                            {
                                tempString = tempString.Substring(1, tempString.Length - 1);
                            }
                            break;
                        }
                    }
                }

                // Trims trailing zeros only when there is a decimal point, and drops a point that
                // is left dangling. For example, "7.500" becomes "7.5" and "3.0" becomes "3".
                // Integers such as "100" are left alone.
                if (tempString.IndexOf('.') != -1)
                {
                    for (int i = tempString.Length - 1; i >= 0; i--)
                    {
                        if (tempString[tempString.Length - 1] == '0' && tempString[tempString.Length - 2] == '0')
                        {
                            tempString = tempString.Substring(0, tempString.Length - 1);
                        }
                        else
                        {
                            if (tempString[tempString.Length - 1] == '0')
                            {
                                if (tempString[tempString.Length - 2] == '.')
                                {
                                    tempString = tempString.Substring(0, tempString.Length - 2);
                                }
                                else
                                {
                                    tempString = tempString.Substring(0, tempString.Length - 1);
                                }
                            }
                            break;
                        }
                    }
                }
                if (tempChar != '\0')
                    tempString += tempChar;

                return tempString;
            }
            catch (Exception ex)
            {
                MessageBox.Show("AdjustNumericFormat " + ex.ToString());
                return "1";
            }
        }
    }

    /// <summary>
    /// Variant whose value comes from a ComboBox. FormBox is never read here, so FormComboBox must
    /// be set instead.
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
            if (FormComboBox.Items.Contains(text))
            {
                FormComboBox.SelectedItem = text;
            }
            else
            {
                FormComboBox.SelectedIndex = -1;
                FormComboBox.Text = text;
            }
        }


        protected override void CheckActualValue()
        {
            string tempString1 = GetStringValue(_ActualValue);
            string tempString2 = FormComboBox.Text;
            if (tempString1 != tempString2)
            {
                _ActualValue = GetNumericValue(tempString2);
            }
        }
    }
}
