/*
 * Builds its text and two buttons in code. Agree sets the shared flag to 1 and then closes. Close,
 * like the title-bar close, leaves the flag as it was, so the smart orders stay locked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TALRANIA.Net
{
    /// <summary>
    /// Disclaimer of the smart orders (buy/sell/portfolio/OCO). They open only after the user
    /// agrees here (Program.StatusUserArms becomes 1).
    /// </summary>
    public class FormDisclaimerSmart : Form
    {
        public FormDisclaimerSmart()
        {
            Label lblBody = new Label();
            Button btnAgree = new Button();
            Button btnClose = new Button();
            lblBody.Location = new Point(12, 12);
            lblBody.Size = new Size(400, 80);
            lblBody.Text = "Smart orders are sent automatically by the system when their conditions are met. "
                + "The investor is responsible for every order sent this way.";
            btnAgree.Location = new Point(256, 100);
            btnAgree.Text = "Agree";
            btnAgree.Click += new EventHandler(delegate
            {
                // The flag is set before Close, so a caller waiting on ShowDialog already sees 1
                // when the dialog returns.
                Program.StatusUserArms = 1;
                Close();
            });
            btnClose.Location = new Point(337, 100);
            btnClose.Text = "Close";
            btnClose.Click += new EventHandler(delegate { Close(); });
            Controls.Add(lblBody);
            Controls.Add(btnAgree);
            Controls.Add(btnClose);
            ClientSize = new Size(424, 135);
            Name = "FormDisclaimerSmart";
            Text = "Disclaimer Smart Order";
            ShowIcon = false;
        }
    }
}
