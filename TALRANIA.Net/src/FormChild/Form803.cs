/*
 * Lists the window names as a checked list and ticks each one whose exact text appears among the
 * '|'-separated values already in the settings file. Saving joins the ticked names with '|',
 * writes them to that same file and closes the window. The file is read once, in the constructor,
 * so the list shows the file as it was when the window opened.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// External Windows: the windows ticked here open outside the main window. The names are
    /// written '|'-separated to Settings.txt next to the executable, which FormMain_Load reads into
    /// Program.OutofMDI through WritetoText.FormatCollectionManager; they apply from the next start.
    /// </summary>
    public class Form803 : Form
    {
        /// <summary>
        /// Each entry is both the text shown and the value stored. A saved name is ticked again
        /// only when it equals an entry exactly, so renaming an entry unticks it for files that
        /// hold the old text.
        /// </summary>
        private static readonly string[] Nodes = { "Current Portofolio", "Buy Regular", "Sell Regular", "Order Send", "Amend", "Withdraw", "Order List", "Trade List", "Transaction Form", "Order Book", "Selected Quote", "Index - IDX Index", "Index - IDX Index Detail", "Index - Regional Index", "Foreign Exchange", "All Brokers", "All Stocks", "Stock Trade/Time Detail", "Stock Price/Volume Summary", "Stock-Broker Buy/Sell Activity", "Top 20 Stock Volume", "Top 20 Stock Value", "Top 20 Stock Active", "Top 20 Stock Gainer", "Top 20 Stock Loser", "Top 20 Broker Volume", "Top 20 Broker Value", "Top 20 Broker Active", "Running Trade", "Daily Chart", "Historical Chart", "Company Profile" };

        private CheckedListBox lstWindows;
        private Button btnSave;

        public Form803()
        {
            // CheckOnClick toggles the tick on a single click instead of needing a
            // select-then-click.
            lstWindows = new CheckedListBox { Name = "lstWindows", Dock = DockStyle.Fill, CheckOnClick = true };
            btnSave = new Button { Name = "btnSave", Text = "Save", Dock = DockStyle.Bottom };
            btnSave.Click += btnSave_Click;
            // Docking runs in reverse z-order, so btnSave (added last) takes the bottom strip
            // first and the Fill list takes what is left; swapping these two adds would hide the
            // button under the list.
            Controls.Add(lstWindows);
            Controls.Add(btnSave);
            ClientSize = new System.Drawing.Size(260, 360);
            Name = "Form803";
            Text = "External Windows";

            string[] current = WritetoText.ReadText(SettingsFile).Split('|');
            foreach (string node in Nodes)
                lstWindows.Items.Add(node, current.Contains(node));
        }

        private static string SettingsFile
        {
            get { return Path.GetDirectoryName(Application.ExecutablePath) + "\\Settings.txt"; }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // CheckedItems follows list order, so the names are written in Nodes order whatever
            // order they were ticked in; with nothing ticked an empty string is written.
            WritetoText.WriteText(SettingsFile, string.Join("|", lstWindows.CheckedItems.Cast<string>()));
            Close();
        }
    }
}
