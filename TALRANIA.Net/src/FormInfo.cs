/*
 * Shows a notice after login whose body names the value from Program.GetCodeBroker, and on OK
 * writes "1" to Disclaimer.log under Program.TempsPath before closing.
 */
using System;
using System.Windows.Forms;

namespace TALRANIA.Net
{
    public partial class FormInfo : Form
    {
        string strFile = Program.TempsPath + @"\Disclaimer.log";
        public FormInfo()
        {
            InitializeComponent();
        }

        private void FormInfo_Load(object sender, EventArgs e)
        {
            lblBody.Text = @"Anda berhasil login di versi " + Program.GetCodeBroker() + " terbaru kami.";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The marker is written only on OK, so closing the form from its title bar writes
            // nothing.
            WritetoText.WriteText(strFile, "1");
            this.Close();
        }
    }
}
