/*
 * Shows a requirement notice with a link that opens a download page, and on OK records the state
 * of the "don't show again" box in Required.log under Program.TempsPath.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace TALRANIA.Net
{
    public partial class FormRequired : Form
    {
        string strFile = Program.TempsPath + @"\Required.log";

        public FormRequired()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The file is written either way: empty when the box is unticked, "1" when it is
            // ticked.
            string hasil = "";
            if (chkShow.Checked)
            {
                hasil = "1";
            }
            WritetoText.WriteText(strFile, hasil);
            Close();
        }

        private void lblDownload_Click(object sender, EventArgs e)
        {
            // Process.Start with a web address hands it to the default handler.
            Process.Start("https://dotnet.microsoft.com/en-us/download/dotnet-framework/net462");
        }
    }
}
