/*
 * Shows a small modal dialog that asks for a whole number from 0 to 10000, returning it on Ok and
 * the starting value otherwise.
 */
using System.Windows.Forms;

namespace TALRANIA.Net.FormChild
{
    public class InputValueUI
    {
        public static int Execute(string caption, int initialValue)
        {
            // setup the form
            Form promptForm = new Form();
            promptForm.SuspendLayout();

            // numeric up down
            NumericUpDown numUpDown = new NumericUpDown();
            // Minimum stays at the NumericUpDown default of 0, so an initialValue outside 0 to
            // 10000 makes the Value assignment throw ArgumentOutOfRangeException.
            numUpDown.Maximum = 10000;
            numUpDown.Value = initialValue;
            numUpDown.Width = 60;
            numUpDown.Dock = DockStyle.Left;
            numUpDown.TabIndex = 1;

            // ok button
            Button cmdOk = new Button();
            cmdOk.Text = "Ok";
            cmdOk.Width = 60;
            // With DialogResult set, each button closes the modal dialog with that result.
            cmdOk.DialogResult = DialogResult.OK;
            cmdOk.Dock = DockStyle.Left;
            cmdOk.TabIndex = 2;

            // cancel button
            Button cmdCancel = new Button();
            cmdCancel.Text = "Cancel";
            cmdCancel.Width = 60;
            cmdCancel.DialogResult = DialogResult.Cancel;
            cmdCancel.Dock = DockStyle.Left;
            cmdCancel.TabIndex = 3;

            // all together
            promptForm.Controls.Add(cmdCancel);
            promptForm.Controls.Add(cmdOk);
            promptForm.Controls.Add(numUpDown);

            promptForm.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            promptForm.Text = caption;
            promptForm.ControlBox = false;
            promptForm.Width = 190;
            promptForm.Height = 65;
            promptForm.ResumeLayout();

            // finish off
            numUpDown.Focus();

            // Only Ok returns the chosen value, cast from decimal; any other result returns
            // initialValue unchanged.
            if (promptForm.ShowDialog() == DialogResult.OK)
            {
                return (int)numUpDown.Value;
            }
            else
            {
                return initialValue;
            }
        }
    }
}
