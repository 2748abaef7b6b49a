/*
 * Shows a quote grid for the IDX indices. Loading applies an optional custom layout, the theme
 * colours and auto-sizing, fills the quote control's code list with every JSXIndex row that has a
 * non-empty Code, and then subscribes for quotes; closing releases the control's event hooks.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TALRANIA.Net.Properties;
using System.Data;
using TALRANIA.Net.Data;
using System.IO;
using TALRANIA.Net.CustomizedControl;

namespace TALRANIA.Net.FormChild
{
    public partial class Form801 : FormChild
    {
        public Form801()
        {
            InitializeComponent();
        }
        bool loadFinish = false;
        private void Frm801_Load(object sender, EventArgs e)
        {
            // The custom layout is used only when the file exists; otherwise the control keeps its
            // own layout.
            string customfilename = Program.LayoutsPath + "IndexView.gxl";
            if (File.Exists(customfilename))
            {
                this.quote1.QuoteLayout = customfilename;
            }
            quote1.Data = TALRANIA.Net.CustomizedControl.Quote.EnumRequestFrom.IDXIndex;
            ColoringGridEx.DefaultThemeGrid(quote1.GridEXQuote, true);
            ColoringGridEx.SetColorIDXIndex(quote1.GridEXQuote);
            ColoringGridEx.SetAutoSizeGrid(quote1.GridEXQuote, 500);

            // The filter expression excludes rows whose Code is empty, so only actual codes are
            // added before subscribing.
            TALRANIA.Net.Data.S21DSet.JSXIndexRow[] rows = (TALRANIA.Net.Data.S21DSet.JSXIndexRow[])Program.DSetTALRANIA.JSXIndex.Select("Code<>''");
            for (int i = 0; i < rows.Length; i++)
			{
                quote1.ListData.Add(rows[i].Code);
			}
            quote1.subscribe_data_quote();
        }

        private void Frm801_FormClosed(object sender, FormClosedEventArgs e)
        {
            quote1.DestroyEvents();
        }

        private void Frm801_Activated(object sender, EventArgs e)
        {
            Program.LastActiveForm = this;
        }

        /// <summary>
        /// Re-fits the column widths whenever the quote control changes size.
        /// </summary>
        private void quote1_Resize(object sender, EventArgs e)
        {
            ColoringGridEx.SetAutoSizeGrid(quote1.GridEXQuote, 800);
        }
    }
}
