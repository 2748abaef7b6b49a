/*
 * Shows the application's order table in a grid and lets a click on a row copy that order's fields
 * into a shared clipboard, then raise events for the host form. On load, outside the designer, it
 * applies a saved grid layout and colors, hides the "Selected" column, and only then binds the
 * grid to the order table through a binding source. filterOrderList narrows the rows by client and
 * status. It and the resize handler both do nothing until load has finished.
 */
namespace TALRANIA.Net.CustomizedControl
{
    using TALRANIA.LayoutTools;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using Janus.Windows.GridEX;
    using TALRANIA.Net.Data;
    using TALRANIA.Net.Common;

    public class OrderListAll : UserControl
    {
        /// <summary>
        /// Set only after the layout file is loaded and colored. Until then filterOrderList and the
        /// resize handler return without touching the grid.
        /// </summary>
        private bool isReady;
        private IContainer components;
        private GridEXAdv grdxOrderList;
        private BindingSource bsOrder;

        public OrderListAll()
        {
            this.bsOrder = new BindingSource();
            this.InitializeComponent();
        }

        public event EventHandler<EventArgs> OnGridClick;
        public event EventHandler<DoubleClickEventArgs> OnGridDoubleClick;

        private void OrderListAll_Load(object sender, EventArgs e)
        {
            if (this.DesignMode)
                return;

            // FileMode.Open throws if the layout file is missing. The rest of the load is then
            // skipped, so isReady stays false and the grid is never bound.
            using (FileStream fileStream = new FileStream(Program.LayoutsPath + "AllOrder.gxl", FileMode.Open))
            {
                this.grdxOrderList.GridEXObject.LoadLayoutFile((Stream)fileStream);
            }
            ColoringGridEx.Form200SetColor(this.grdxOrderList);
            this.grdxOrderList.GridEXObject.RootTable.Columns["Selected"].Visible = false;
            this.isReady = true;

            // Binding follows the layout load, so the loaded columns are in place when the data
            // arrives.
            this.bsOrder.DataSource = Program.DSetTALRANIA.Order;
            this.grdxOrderList.GridEXObject.DataSource = this.bsOrder;
        }

        public void filterOrderList(string Status, string ClientID)
        {
            if (!this.isReady)
                return;

            // Each call starts from the unfiltered rows. If neither a client nor a known status
            // adds a condition, the grid shows every order.
            this.grdxOrderList.GridEXObject.RootTable.RemoveFilter();

            bool flag = false;
            GridEXFilterCondition condition;
            GridEXFilterCondition grdxFilterCondition = new GridEXFilterCondition();
            // A null or empty ClientID falls back to the client at Program.ClientIDSelectedIndex,
            // but only when the client table has rows.
            if (string.IsNullOrEmpty(ClientID) && Program.DSetTALRANIA.Client.Count > 0)
                ClientID = Program.DSetTALRANIA.Client[Program.ClientIDSelectedIndex].ClientID;
            if (ClientID != "")
            {
                // The match is a prefix test, so ClientID "AB" also keeps rows for "AB12".
                condition = new GridEXFilterCondition(this.grdxOrderList.GridEXObject.RootTable.Columns["ClientID"], ConditionOperator.BeginsWith, (object)ClientID);
                grdxFilterCondition.AddCondition(condition);
                flag = true;
            }
            // "O" keeps rows whose OrderStatus equals "O". "M" keeps rows whose DoneVolume is not
            // "0". Any other value adds no status condition. For example, Status "M" with a
            // resolved client gives two conditions under one root condition.
            switch (Status)
            {
                case "O":
                    condition = new GridEXFilterCondition(this.grdxOrderList.GridEXObject.RootTable.Columns["OrderStatus"], ConditionOperator.Equal, (object)"O");
                    grdxFilterCondition.AddCondition(condition);
                    flag = true;
                    break;
                case "M":
                    condition = new GridEXFilterCondition(this.grdxOrderList.GridEXObject.RootTable.Columns["DoneVolume"], ConditionOperator.NotEqual, (object)"0");
                    grdxFilterCondition.AddCondition(condition);
                    flag = true;
                    break;
                default:
                    break;
            }

            if (flag)
                this.grdxOrderList.GridEXObject.RootTable.FilterCondition = grdxFilterCondition;
        }

        private void grdxOrderList_Click(object sender, EventArgs e)
        {
            // Copies the current row into the shared clipboard only when StockID, OrderID,
            // OrderStatus and BuySell all have values. BoardID is copied without that check.
            if (this.grdxOrderList.GridEXObject.RowCount > 0)
            {
                GridEXRow row = this.grdxOrderList.GridEXObject.GetRow();
                if (row == null)
                    return;
                if (row.Cells["StockID"].Value == null ||
                    row.Cells["OrderID"].Value == null ||
                    row.Cells["OrderStatus"].Value == null ||
                    row.Cells["BuySell"].Value == null)
                    return;
                Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.S01StockID, (object)row.Cells["StockID"].Text);
                Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.S10BoardID, (object)row.Cells["BoardID"].Text);
                // Price and volume are reset to "0", so a later order built from the clipboard
                // does not carry over values from an earlier one.
                Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.O02BJPrice1, (object)"0");
                Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.O03Volume, (object)"0");
                Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.O06RefOrderID, (object)row.Cells["OrderID"].Text);
                Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.O11OrderStatus, (object)row.Cells["OrderStatus"].Text);
                Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.O16BuySell, (object)row.Cells["BuySell"].Text);
                Program.Board = row.Cells["BoardID"].Text;
                if (this.OnGridClick != null)
                    this.OnGridClick((object)this, new EventArgs());
            }
        }

        /// <summary>
        /// A left press on a cell copies fewer fields than a click. It does not store BoardID in
        /// the clipboard and does not reset price or volume.
        /// </summary>
        private void grdxOrderList_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && this.grdxOrderList.GridEXObject.HitTest(e.X, e.Y) == GridArea.Cell)
            {
                GridEXRow row = this.grdxOrderList.GridEXObject.GetRow();
                if (row == null)
                    return;
                if (row.Cells["StockID"].Value == null ||
                    row.Cells["OrderID"].Value == null ||
                    row.Cells["OrderStatus"].Value == null ||
                    row.Cells["BuySell"].Value == null)
                    return;
                Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.S01StockID, (object)row.Cells["StockID"].Text);
                Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.O06RefOrderID, (object)row.Cells["OrderID"].Text);
                Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.O11OrderStatus, (object)row.Cells["OrderStatus"].Text);
                Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.O16BuySell, (object)row.Cells["BuySell"].Text);
                Program.Board = row.Cells["BoardID"].Text;
                GridEXColumn columnFromPoint = this.grdxOrderList.GridEXObject.ColumnFromPoint(e.X, e.Y);
                if (this.OnGridDoubleClick != null)
                    this.OnGridDoubleClick((object)new object(), new DoubleClickEventArgs(columnFromPoint.Caption));
            }
        }

        private void grdxOrderList_Resize(object sender, EventArgs e)
        {
            // Column sizing is reapplied only once the layout exists.
            if (this.isReady)
                ColoringGridEx.ResizeOrderList(this.grdxOrderList);
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer-created components. The base class then disposes the child
            // controls.
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grdxOrderList = new GridEXAdv();
            ((ISupportInitialize)this.grdxOrderList).BeginInit();
            this.SuspendLayout();
            this.grdxOrderList.AppFontFamily = (FontFamily)null;
            this.grdxOrderList.DataSource = null;
            this.grdxOrderList.Dock = DockStyle.Fill;
            this.grdxOrderList.Location = new Point(0, 0);
            this.grdxOrderList.Name = "grdxOrderList";
            this.grdxOrderList.RepositoryManager = (IRepositoryManager)null;
            this.grdxOrderList.Size = new Size(942, 311);
            this.grdxOrderList.TabIndex = 5;
            this.grdxOrderList.Click += new EventHandler(this.grdxOrderList_Click);
            this.grdxOrderList.MouseDown += new MouseEventHandler(this.grdxOrderList_MouseDown);
            this.grdxOrderList.Resize += new EventHandler(this.grdxOrderList_Resize);
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add((Control)this.grdxOrderList);
            this.Name = "OrderListAll";
            this.Size = new Size(942, 311);
            this.Load += new EventHandler(this.OrderListAll_Load);
            ((ISupportInitialize)this.grdxOrderList).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Carries the caption of the grid column that was pressed when OnGridDoubleClick is raised.
    /// </summary>
    public class DoubleClickEventArgs : EventArgs
    {
        public DoubleClickEventArgs(string clickCol)
        {
            this.ClickCol = clickCol;
        }

        public string ClickCol { get; set; }
    }
}
