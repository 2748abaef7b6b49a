/*
 * Lets the user choose which server to use and edit a custom address, keeping both in the
 * application settings. On load the form copies the saved custom address into the text box, or
 * keeps the designer default when none is saved, and checks the radio button that matches the
 * saved position code "1" to "4". Set stores the text and the code of the checked button and saves
 * them. Cancel closes without saving.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace TALRANIA.Net
{
    public partial class FormSetting : Form
    {
        public FormSetting()
        {
            InitializeComponent();
        }

        private void FormSetting_Load(object sender, EventArgs e)
        {
            string ss = TALRANIA.Net.Properties.Settings.Default.ServerCustom;

            if (!string.IsNullOrEmpty(ss))
            {
                txt_setting.Text = ss;
            }

            string ips = TALRANIA.Net.Properties.Settings.Default.ServerPos;


            // Codes map 1 to live, 2 to the DRC (rbDemo) button, 3 to dev and 4 to custom, the
            // same mapping btnSet_Click writes back; any other code leaves no button checked.
            if (ips == "1")
            {
                rbLive.Checked = true;
            }
            else if (ips == "2")
            {
                rbDemo.Checked = true;
            }

            else if (ips == "3")
            {
                rbDev.Checked = true;
            }
            else if (ips == "4")
            {
                rbCustom.Checked = true;
            }

            btnSet.Select();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            // The text box value is stored and copied to Program.ServersCustom whichever button is
            // checked, not only for the custom choice.
            TALRANIA.Net.Properties.Settings.Default.ServerCustom = txt_setting.Text;
            Program.ServersCustom = txt_setting.Text;

            // If no button is checked, ServerPos keeps its previous value but Save still runs.
            if (rbLive.Checked)
            {
                TALRANIA.Net.Properties.Settings.Default.ServerPos = "1";
            }
            else if (rbDemo.Checked)
            {
                TALRANIA.Net.Properties.Settings.Default.ServerPos = "2";
            }
            else if (rbDev.Checked)
            {
                TALRANIA.Net.Properties.Settings.Default.ServerPos = "3";
            }
            else if (rbCustom.Checked)
            {
                TALRANIA.Net.Properties.Settings.Default.ServerPos = "4";
            }

            TALRANIA.Net.Properties.Settings.Default.Save();

            Close();
        }


    }
}
