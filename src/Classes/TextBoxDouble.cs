/*
 * Keeps a double in step with a WinForms TextBox. Setting Value or TextValue writes the box, while
 * reading Value re-parses the box text and adopts it if numeric. CheckValue writes the stored
 * value back into the box. FormBox must be assigned before any of these are used.
 */
using System;
using System.Windows.Forms;

namespace LoopFilterTool.Classes {
    public class TextBoxDouble {
        private double _Value;
        private TextBox _FormBox;
        public TextBox FormBox {
            get {
                return _FormBox;
            }
            set {
                _FormBox = value;
            }
        }
        public double Value {
            get {
                CheckActualValue();
                return _Value;
            }
            set {
                _Value = value;
                // ToString uses the current culture, and so does TryParse, so the text
                // round-trips.
                FormBox.Text = _Value.ToString();
            }
        }
        public void CheckValue() {
            FormBox.Text = TextValue;
        }

        private void CheckActualValue() {
            // Empty or non-numeric text keeps the last valid value, which goes back into the box.
            double actual;
            if (!Double.TryParse(FormBox.Text, out actual)) {
                CheckValue();
                return;
            }
            if (_Value != actual) {
                _Value = actual;
            }
        }
        public string TextValue {
            get {
                return _Value.ToString();
            }
            set {
                // Double.Parse throws on non-numeric text before either field changes.
                _Value = Double.Parse(value);
                FormBox.Text = value;
            }
        }
    }
}
