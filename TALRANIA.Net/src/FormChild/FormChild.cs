using System;
using System.IO;
using System.Windows.Forms;
using TALRANIA.LayoutTools;

namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// Base of the child windows. It puts a 20 px header strip at the top (its padding docks the
    /// children's content below it, at 3,23 as their designers place it) holding the link
    /// chooser, gives the window a tab in the main window's tab bar while it is open, and closes
    /// like a plain Form.
    /// </summary>
    public class FormChild : Form
    {
        protected Panel panelHeader;
        private ComboBox cboLink;
        private int linkStock;

        /// <summary>Link groups offered in the header: 0 is "not linked".</summary>
        private const int LinkCount = 6;

        public FormChild()
        {
            panelHeader = new Panel();
            cboLink = new ComboBox();
            panelHeader.SuspendLayout();
            SuspendLayout();

            cboLink.DropDownStyle = ComboBoxStyle.DropDownList;
            cboLink.Dock = DockStyle.Right;
            cboLink.Width = 60;
            cboLink.Visible = false;
            cboLink.Items.Add("No Link");
            for (int i = 1; i < LinkCount; i++)
                cboLink.Items.Add("Link " + i);
            cboLink.SelectedIndex = 0;
            cboLink.SelectionChangeCommitted += cboLink_SelectionChangeCommitted;

            panelHeader.Location = new System.Drawing.Point(3, 3);
            panelHeader.Size = new System.Drawing.Size(294, 20);
            panelHeader.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panelHeader.Name = "panelHeader";
            Padding = new System.Windows.Forms.Padding(3, 23, 3, 3);
            panelHeader.Controls.Add(cboLink);

            Controls.Add(panelHeader);
            panelHeader.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>Shows the link chooser in the header.</summary>
        public bool ShowLink
        {
            get { return cboLink.Visible; }
            set { cboLink.Visible = value; }
        }

        /// <summary>The link group of this window (0 = not linked).</summary>
        public int LinkStock
        {
            get { return linkStock; }
            set
            {
                linkStock = value;
                if (value >= 0 && value < cboLink.Items.Count)
                    cboLink.SelectedIndex = value;
            }
        }

        public TabPage TabPag { get; set; }

        public TabControl TabCtrl { get; set; }

        /// <summary>The name this window has in Program.ListFormStock.</summary>
        protected virtual string LinkName
        {
            get { return Name; }
        }

        /// <summary>
        /// A window moved to a link group takes over the code of the windows already in it
        /// (OnStockIDChangeInvoke with isStock false); the windows of the group receive it through
        /// FormMain.OnStockIDChange.
        /// </summary>
        private void cboLink_SelectionChangeCommitted(object sender, EventArgs e)
        {
            linkStock = cboLink.SelectedIndex;
            if (Program.AppFrmMain == null)
                return;
            LinkStocks entry = Program.ListFormStock.Find(x => x.Name.Equals(LinkName, StringComparison.CurrentCultureIgnoreCase));
            string code = entry == null ? Program.AllLastStockID : entry.Code;
            Program.AppFrmMain.OnStockIDChangeInvoke(code, linkStock, LinkName, false);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (MdiParent != null && Program.AppFrmMain != null && MdiParent == Program.AppFrmMain)
                Program.AppFrmMain.AddTabForm(this, Name);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (TabPag != null)
                TabPag.Text = Text;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (TabPag != null && TabCtrl != null)
            {
                TabCtrl.TabPages.Remove(TabPag);
                TabPag.Dispose();
                TabPag = null;
            }
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Clears the grid's own right-click menu; the strip itself stays so that a window can add
        /// its own items to it.
        /// </summary>
        public static void RemoveGridMenu(GridEXAdv grid)
        {
            if (grid.GridEX1.ContextMenuStrip == null)
                grid.GridEX1.ContextMenuStrip = new ContextMenuStrip();
            grid.GridEX1.ContextMenuStrip.Items.Clear();
        }

        /// <summary>
        /// Writes the grid's layout to Layouts/fileName when grid saving is on (Program.IsSaveGrid).
        /// </summary>
        public static void SaveGrid(GridEXAdv grid, string fileName)
        {
            if (!Program.IsSaveGrid || string.IsNullOrEmpty(fileName))
                return;
            try
            {
                using (FileStream fs = new FileStream(Program.LayoutsPath + fileName, FileMode.Create))
                {
                    grid.GridEXObject.SaveLayoutFile(fs);
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }
}
