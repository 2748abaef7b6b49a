/*
 * Shows one day's broker trade summary in a grid and refetches it whenever the date changes or
 * Refresh is pressed. The constructor restores a saved grid layout and colors, and Load starts the
 * first fetch. Request posts the chosen date as JSON and passes Result as the callback. Result
 * binds the returned array, numbers the records with SetNumber and then filters them. On close the
 * form drops its theme subscription and saves the grid layout.
 */
using Janus.Windows.GridEX;
using TALRANIA.Net.Properties;
using TALRANIA.LayoutTools;
using System;
using System.Drawing;
using System.Windows.Forms;
using TALRANIA.Net.CustomizedControl;

namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// Top-20 broker trade summary for one day, fetched on load, on date change and on Refresh.
    /// </summary>
    public class Form325 : FormChild
    {
        private System.ComponentModel.IContainer components = null;
        private Button btnRequest;
        private Label label1;
        private DateTimePicker dtpFrom;
        private GridEXAdv grdxTop20Broker;
        private TableLayoutPanel tableLayoutPanel1;

        public Form325()
        {
            InitializeComponent();

            // FileMode.Open throws if the layout file is absent, so the form cannot be built
            // without it.
            using (System.IO.FileStream fs1 = new System.IO.FileStream(Program.LayoutsPath + TALRANIA.Net.Properties.Settings.Default.Form325Top20Vol_Broker, System.IO.FileMode.Open))
            {
                grdxTop20Broker.GridEXObject.LoadLayoutFile(fs1);
            }

            // Colors and menu removal are applied after the layout file has been read into the
            // grid.
            ColoringGridEx.FormTop20BrokerSetColor(grdxTop20Broker);
            FormChild.RemoveGridMenu(grdxTop20Broker);
        }

        private void Form325_Load(object sender, EventArgs e)
        {
            // Unsubscribed in FormClosed; otherwise the static event would keep this closed form
            // alive and recolor it.
            Program.OnBaseThemeColorChanged += Program_OnBaseThemeColorChanged;
            Request();
        }

        private void dtpFrom_ValueChanged(object sender, EventArgs e)
        {
            Request();
        }

        private void Form325_Activated(object sender, EventArgs e)
        {
            // Updated on every activation, so Program always knows which form had focus most
            // recently.
            Program.LastActiveForm = this;
        }

        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            Request();
        }

        private void Request()
        {
            // A new state object is made on every call, so each request carries its own Result
            // callback.
            Intraday.HttpWebRequestState<Intraday.TradeSummary[]> state = new Intraday.HttpWebRequestState<Intraday.TradeSummary[]>();
            string dt;

            // The picker displays dd-MMM-yyyy, but the server gets ISO order, so 05-Mar-2024 is
            // sent as 2024-03-05.
            dt = dtpFrom.Value.ToString("yyyy-MM-dd");

            // Stock and type are sent empty, and dateFrom equals dateTo, so the request covers the
            // single chosen day. Example: 2024-03-05 for both.
            string json = "{\"stockid\": \"" + "" +
                          "\",\"type\": \"" + "" +
                          "\",\"dateFrom\": \"" + dt +
                          "\",\"dateTo\": \"" + dt +
                          "\",\"version\": \"" + "1" +
                          "\"}";

            state.StartRequestJson(Intraday.Server + "TradeSummaryByBroker", Result, "POST", json);
        }

        private void Result(Intraday.TradeSummary[] data)
        {
            // On a null result the grid keeps the previous data.
            if (data == null) return;

            // Rebinding replaces every row, so ranks from an earlier result never carry over and
            // SetNumber numbers them again from 1.
            grdxTop20Broker.DataSource = data;
            SetNumber();
            // Ranks are written before filtering, so they follow the order the server returned.
            ColoringGridEx.FilterTop20Broker(grdxTop20Broker);
        }

        private void SetNumber()
        {
            // Any exception stops numbering at the row where it happened, and ranks already
            // written stay in place.
            try
            {
                GridEXRow row = null;
                // Returns without ranking when the grid object is missing or has no rows.
                if (grdxTop20Broker.GridEXObject == null) return;
                if (grdxTop20Broker.GridEXObject.RowCount <= 0) return;

                int n = 1;
                // Walks every row index, but only Record rows are ranked, so other row types
                // neither get a rank nor advance n.
                for (int i = 0; i <= grdxTop20Broker.GridEXObject.RowCount - 1; i++)
                {
                    row = grdxTop20Broker.GridEXObject.GetRow(i);
                    if (row.RowType == Janus.Windows.GridEX.RowType.Record)
                    {
                        row.BeginEdit();
                        // Rows whose Code contains "-" get no rank and do not advance the counter.
                        // Example: codes A, B-1, C give ranks 1, none, 2.
                        if (!row.Cells["Code"].Value.ToString().Contains("-"))
                        {
                            row.Cells["Rank"].Value = n;
                            n++;
                            row.EndEdit();
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void Form325_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.OnBaseThemeColorChanged -= Program_OnBaseThemeColorChanged;
            // Saves the layout under the same settings name it was loaded from, so column changes
            // persist.
            SaveGrid(grdxTop20Broker, Properties.Settings.Default.Form325Top20Vol_Broker);
        }

        /// <summary>
        /// Raised through the static Program event; it reapplies the same coloring that the
        /// constructor used.
        /// </summary>
        private void Program_OnBaseThemeColorChanged(object sender, EventArgs e)
        {
            ColoringGridEx.FormTop20BrokerSetColor(grdxTop20Broker);
        }

        private void grdxTop20Broker_Resize(object sender, EventArgs e)
        {
            ColoringGridEx.SetAutoSizeGrid(grdxTop20Broker, 700);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The label, date picker and button sit in a one-row strip docked at the top. The percent
        /// column takes up the spare width, which keeps Refresh at the right edge, and the grid
        /// fills the space below.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtpFrom = new DateTimePicker();
            this.btnRequest = new Button();
            this.label1 = new Label();
            this.grdxTop20Broker = new GridEXAdv();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.grdxTop20Broker)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtpFrom
            // 
            this.dtpFrom.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.dtpFrom.CustomFormat = "dd-MMM-yyyy";
            this.dtpFrom.Format = DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new Point(39, 4);
            this.dtpFrom.Margin = new Padding(3, 4, 3, 3);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new Size(104, 20);
            this.dtpFrom.TabIndex = 0;
            this.dtpFrom.ValueChanged += new EventHandler(this.dtpFrom_ValueChanged);
            // 
            // btnRequest
            // 
            this.btnRequest.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.btnRequest.BackColor = SystemColors.Control;
            this.btnRequest.ForeColor = SystemColors.WindowText;
            this.btnRequest.Location = new Point(637, 3);
            this.btnRequest.Name = "btnRequest";
            this.btnRequest.Size = new Size(74, 24);
            this.btnRequest.TabIndex = 1;
            this.btnRequest.Text = "Refresh";
            this.btnRequest.UseVisualStyleBackColor = false;
            this.btnRequest.Click += new EventHandler(this.BtnRefresh_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(30, 30);
            this.label1.TabIndex = 3;
            this.label1.Text = "Date";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // grdxTop20Broker
            // 
            this.grdxTop20Broker.AppFontFamily = null;
            this.grdxTop20Broker.DataSource = null;
            this.grdxTop20Broker.Dock = DockStyle.Fill;
            this.grdxTop20Broker.Location = new Point(3, 53);
            this.grdxTop20Broker.Name = "grdxTop20Broker";
            this.grdxTop20Broker.RepositoryManager = null;
            this.grdxTop20Broker.Size = new Size(714, 404);
            this.grdxTop20Broker.TabIndex = 1;
            this.grdxTop20Broker.Resize += new EventHandler(this.grdxTop20Broker_Resize);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = Color.FromArgb(23, 24, 29);
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dtpFrom, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnRequest, 3, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Top;
            this.tableLayoutPanel1.ForeColor = SystemColors.Window;
            this.tableLayoutPanel1.Location = new Point(3, 23);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(714, 30);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // Form325
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(720, 460);
            this.Controls.Add(this.grdxTop20Broker);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new Padding(2);
            this.Name = "Form325";
            this.Text = "Top 20  Volume";
            this.Activated += new EventHandler(this.Form325_Activated);
            this.FormClosed += new FormClosedEventHandler(this.Form325_FormClosed);
            this.Load += new EventHandler(this.Form325_Load);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.Controls.SetChildIndex(this.grdxTop20Broker, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grdxTop20Broker)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
