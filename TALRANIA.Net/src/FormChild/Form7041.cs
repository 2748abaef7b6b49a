using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// Running Trade filter: the indices and the stocks whose trades the running trade window
    /// shows. Nothing ticked means no filter.
    /// </summary>
    public class Form7041 : Form
    {
        private CheckedListBox lstIndex;
        private CheckedListBox lstStock;
        private Label lblIndex;
        private Label lblStock;
        private Button btnOK;
        private Button btnCancel;
        private Button btnClear;

        public Form7041()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            lblIndex = new Label { Name = "lblIndex", Text = "Index", Location = new System.Drawing.Point(6, 6), Size = new System.Drawing.Size(150, 16) };
            lblStock = new Label { Name = "lblStock", Text = "Stock", Location = new System.Drawing.Point(166, 6), Size = new System.Drawing.Size(150, 16) };
            lstIndex = new CheckedListBox { Name = "lstIndex", CheckOnClick = true, Location = new System.Drawing.Point(6, 24), Size = new System.Drawing.Size(150, 250) };
            lstStock = new CheckedListBox { Name = "lstStock", CheckOnClick = true, Location = new System.Drawing.Point(166, 24), Size = new System.Drawing.Size(150, 250) };
            btnClear = new Button { Name = "btnClear", Text = "Clear", Location = new System.Drawing.Point(6, 282), Size = new System.Drawing.Size(75, 23) };
            btnOK = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(160, 282), Size = new System.Drawing.Size(75, 23) };
            btnCancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(241, 282), Size = new System.Drawing.Size(75, 23) };
            btnClear.Click += (s, e) =>
            {
                for (int i = 0; i < lstIndex.Items.Count; i++) lstIndex.SetItemChecked(i, false);
                for (int i = 0; i < lstStock.Items.Count; i++) lstStock.SetItemChecked(i, false);
            };
            SuspendLayout();
            ClientSize = new System.Drawing.Size(322, 311);
            Controls.AddRange(new Control[] { lblIndex, lblStock, lstIndex, lstStock, btnClear, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "Form7041";
            Text = "Filter Running Trade";
            ResumeLayout(false);
        }

        private static void Fill(CheckedListBox box, IEnumerable<string> items, List<string> selected)
        {
            foreach (string item in items)
                if (!string.IsNullOrEmpty(item) && !box.Items.Contains(item))
                    box.Items.Add(item, selected != null && selected.Contains(item));
        }

        private static List<string> Checked(CheckedListBox box)
        {
            List<string> list = new List<string>();
            foreach (object item in box.CheckedItems)
                list.Add((string)item);
            return list;
        }

        /// <summary>
        /// Shows the filter with selIdx and selStock ticked; on OK, idx and stock hold what is
        /// ticked then, otherwise the lists given.
        /// </summary>
        public static DialogResult ShowFormFilter(List<string> selIdx, List<string> selStock, out List<string> idx, out List<string> stock)
        {
            using (Form7041 form = new Form7041())
            {
                List<string> indices = new List<string>();
                foreach (DataRow row in Program.DSetTALRANIA.JSXIndex.Rows)
                    indices.Add(Convert.ToString(row["Code"]).Trim());
                List<string> stocks = new List<string>();
                foreach (DataRow row in Program.DSetTALRANIA.Stock.Rows)
                    stocks.Add(Convert.ToString(row["StockID"]).Trim());
                stocks.Sort(StringComparer.Ordinal);
                Fill(form.lstIndex, indices, selIdx);
                Fill(form.lstStock, stocks, selStock);

                DialogResult result = form.ShowDialog(Program.AppFrmMain);
                if (result == DialogResult.OK)
                {
                    idx = Checked(form.lstIndex);
                    stock = Checked(form.lstStock);
                }
                else
                {
                    idx = new List<string>(selIdx ?? new List<string>());
                    stock = new List<string>(selStock ?? new List<string>());
                }
                return result;
            }
        }
    }
}
