/*
 * Builds a small fixed-size modal dialog with a single numeric field for an indicator's period
 * count. The static Execute loads the indicator's Periods into the field and shows the dialog over
 * its parent. It copies the value back only when the user confirms with OK.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TALRANIA.Net.CustomizedControl
{
    /// <summary>
    /// The parameter dialog shown before an indicator is added: the periods it is computed over.
    /// </summary>
    public class frmSetParam : Form
    {
        private NumericUpDown numPeriods;

        public frmSetParam()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            ClientSize = new Size(260, 80);
            var lbl = new Label { Text = "Periods", Location = new Point(10, 14), AutoSize = true };
            // The 1 to 500 range set here is the same range Execute clamps to before assigning
            // Value.
            numPeriods = new NumericUpDown { Location = new Point(90, 10), Width = 80, Minimum = 1, Maximum = 500 };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(90, 45) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(172, 45) };
            Controls.AddRange(new Control[] { lbl, numPeriods, ok, cancel });
            // Enter and Escape close the dialog through these buttons, so ShowDialog returns their
            // DialogResult.
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// Shows the parameters of ind; OK writes them back.
        /// </summary>
        public static DialogResult Execute(SCXDrawIndicator ind, string caption)
        {
            // ShowDialog does not dispose the form, so the using block releases it once the result
            // is read.
            using (var f = new frmSetParam())
            {
                f.Text = caption;
                // NumericUpDown.Value throws when given a value outside Minimum..Maximum, so
                // Periods is clamped first: 0 shows as 1, and 900 shows as 500.
                f.numPeriods.Value = System.Math.Max(1, System.Math.Min(500, ind.Periods));
                DialogResult r = f.ShowDialog();
                if (r == DialogResult.OK)
                    ind.Periods = (int)f.numPeriods.Value;
                return r;
            }
        }
    }
}
