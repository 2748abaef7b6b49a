/*
 * Shows a small fixed-size dialog with the product name from Program.GetCodeBroker and the running
 * assembly's version, closed by its OK button.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace TALRANIA.Net
{
    /// <summary>
    /// Help > About: the product name and version.
    /// </summary>
    public class frmAbout : Form
    {
        public frmAbout()
        {
            Label lblName = new Label();
            Label lblVersion = new Label();
            Button btnOK = new Button();
            lblName.AutoSize = true;
            lblName.Location = new Point(20, 20);
            lblName.Text = Program.GetCodeBroker();
            lblVersion.AutoSize = true;
            lblVersion.Location = new Point(20, 45);
            lblVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            btnOK.Location = new Point(200, 75);
            btnOK.Text = "OK";
            // The anonymous delegate ignores the sender and arguments and only closes the form.
            btnOK.Click += new EventHandler(delegate { Close(); });
            Controls.Add(lblName);
            Controls.Add(lblVersion);
            Controls.Add(btnOK);
            ClientSize = new Size(290, 110);
            Name = "frmAbout";
            Text = "About";
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
        }
    }
}
