// Stand-in for the commercial Janus grid's numeric edit box
// (Janus.Windows.GridEX.EditControls.NumericEditBox), written from the program's calls: a TextBox
// that takes numbers and gives them back through Value.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Janus.Windows.GridEX.EditControls
{
    public class NumericEditBox : TextBox
    {
        BorderStyle borderStyle;
        Color backColor = Color.Empty, foreColor = Color.Empty;

        public NumericEditBox()
        {
            DecimalDigits = 2;
            TextAlign = HorizontalAlignment.Right;
        }

        public int DecimalDigits { get; set; }
        public NumericEditMode EditMode { get; set; }
        public Color DisabledBackColor { get; set; }
        public Color DisabledForeColor { get; set; }

        /// <summary>The number in Text (0 when empty or not a number). Setting it shows the number
        /// with DecimalDigits decimals; a string is read as a number first.</summary>
        public object Value
        {
            get
            {
                double v;
                return double.TryParse(Text, NumberStyles.Number, CultureInfo.InvariantCulture, out v) ? v : 0d;
            }
            set
            {
                double v;
                if (value == null || value is DBNull) Text = "";
                else if (value is string && !double.TryParse((string)value, NumberStyles.Number, CultureInfo.InvariantCulture, out v)) Text = (string)value;
                else Text = Convert.ToDouble(value, CultureInfo.InvariantCulture).ToString("N" + Math.Max(DecimalDigits, 0), CultureInfo.InvariantCulture);
            }
        }

        public new BorderStyle BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == BorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D;
            }
        }

        /// <summary>Only digits, a sign, group separators and (when decimals are allowed) a point get through.</summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            bool decimals = DecimalDigits > 0 || EditMode == NumericEditMode.DecimalAllowed;
            if (!char.IsControl(c) && !char.IsDigit(c) && c != '-' && c != ',' && !(c == '.' && decimals))
                e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            if (!Enabled)
            {
                backColor = BackColor;
                foreColor = ForeColor;
                if (DisabledBackColor != Color.Empty) BackColor = DisabledBackColor;
                if (DisabledForeColor != Color.Empty) ForeColor = DisabledForeColor;
            }
            else
            {
                if (backColor != Color.Empty) BackColor = backColor;
                if (foreColor != Color.Empty) ForeColor = foreColor;
            }
            base.OnEnabledChanged(e);
        }
    }
}
