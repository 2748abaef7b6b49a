using System.Drawing;
using System.Windows.Forms;

namespace TALRANIA.Net.CustomizedControl
{
    /// <summary>
    /// Strip of small flat info buttons in the order-book header, one per text given to AddButton.
    /// </summary>
    public class QouteInfo : FlowLayoutPanel
    {
        private Color buttonForeColor = SystemColors.ControlText;

        public QouteInfo()
        {
            WrapContents = false;
            Margin = new Padding(0);
        }

        public Color ButtonForeColor
        {
            get { return buttonForeColor; }
            set
            {
                buttonForeColor = value;
                foreach (Control c in Controls)
                    c.ForeColor = value;
            }
        }

        /// <summary>
        /// Adds a button showing the text; a text already shown is not added twice.
        /// </summary>
        public void AddButton(string text)
        {
            if (string.IsNullOrEmpty(text) || Controls.ContainsKey(text))
                return;
            Button b = new Button();
            b.Name = text;
            b.Text = text;
            b.AutoSize = true;
            b.FlatStyle = FlatStyle.Flat;
            b.FlatAppearance.BorderSize = 0;
            b.ForeColor = buttonForeColor;
            b.Margin = new Padding(1, 0, 1, 0);
            b.TabStop = false;
            Controls.Add(b);
        }
    }
}
