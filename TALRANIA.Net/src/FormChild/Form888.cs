/*
 * Lets the user browse, create, edit, delete and pick as default the colour themes held in
 * Program.ThemesList, and stores that list as XML at Program.PathTheme. On load Program reads the
 * themes, and the list box is filled with one entry per theme in list order, so every handler
 * treats listColorBox.SelectedIndex as the index into Program.ThemesList. Choosing an entry copies
 * that theme's colours into the swatch labels, whose BackColor is the working copy that Create New
 * and Apply read back. Apply, Default and Delete change only the in-memory list; the file is
 * rewritten on Create New and when the form closes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace TALRANIA.Net.FormChild
{
    public partial class Form888 : Form
    {
        /// <summary>
        /// Set to the Code of the theme flagged Selected each time the list box is rebuilt.
        /// </summary>
        private string selectedTheme = "";
        /// <summary>
        /// True while btnApply_Click runs. If the list box raises SelectedIndexChanged while the
        /// edited entry's text is replaced, the handler returns early instead of reloading the
        /// swatches from the list before the edits are copied into it.
        /// </summary>
        private bool _isModify = false;

        public Form888()
        {
            InitializeComponent();
        }

        private void Form888_Load(object sender, EventArgs e)
        {

            // The theme read must come before initListBoxThemeColor, because the list box is built
            // from Program.ThemesList.
            lblStatusDefault.Visible = false;

            //read Themes from file
            Program.ReadXMLColorThemes();

            initListBoxThemeColor();
            
        }

        /// <summary>
        /// Shared click handler for the swatch labels. The chosen colour is kept only in the label
        /// until Create New or Apply copies it into a theme. Cancelling the dialog leaves the
        /// swatch unchanged.
        /// </summary>
        private void setColorItem(object sender, EventArgs e)
        {
            Label currentColor = (Label)sender;
            if (colorPick.ShowDialog() == DialogResult.OK)
            {
                currentColor.BackColor = colorPick.Color;
            }
        }

        /// <summary>
        /// Rebuilds the list from Program.ThemesList and selects the theme flagged Selected. sel
        /// starts at 0, so with no flagged theme the first entry is chosen, and with several the
        /// last one wins. Items.Clear drops the selection, so the SelectedIndex assignment below
        /// raises SelectedIndexChanged, which loads that theme into the swatches.
        /// </summary>
        private void initListBoxThemeColor()
        {
            listColorBox.Items.Clear();
            int sel = 0;

            for (int i = 0; i < Program.ThemesList.Count; i++)
            {
                listColorBox.Items.Add(Program.ThemesList[i].Code);
                if (Program.ThemesList[i].Selected == true)
                {
                    sel = i;
                    selectedTheme = Program.ThemesList[i].Code;
                }
            }

            listColorBox.SelectedIndex = sel;
            lblStatusDefault.Visible = true;

        }

        /// <summary>
        /// Builds a THEMES root with one child element per theme, in list order, and saves it over
        /// the existing file. Colours are written as signed ARGB integers: opaque red, 0xFFFF0000,
        /// is stored as -65536. Selected is written as TRUE or FALSE. QuoteBackColor is not edited
        /// on this form, so the value loaded for each theme is written back unchanged.
        /// </summary>
        private void writeXML()
        {
            string path = Program.PathTheme;

            //delete the file...
            if (System.IO.File.Exists(path)) System.IO.File.Delete(path);

            XmlDocument xmldoc = new XmlDocument();
            XmlElement xmlelem;
            XmlElement xmlelem2;

            xmlelem = xmldoc.CreateElement("THEMES");
            xmldoc.AppendChild(xmlelem);

            
            for (int i = 0; i < Program.ThemesList.Count; i++)
            {
                // The theme's Code becomes the element name. The codes this form builds, "Theme"
                // plus a number, are valid XML names.
                xmlelem2 = xmldoc.CreateElement(Program.ThemesList[i].Code, "");
                xmlelem2.SetAttribute("Name", Program.ThemesList[i].Name);
                xmlelem2.SetAttribute("BackColor", Program.ThemesList[i].BackColor.ToArgb().ToString());
                xmlelem2.SetAttribute("ForeColor", Program.ThemesList[i].ForeColor.ToArgb().ToString());
                xmlelem2.SetAttribute("FBColor", Program.ThemesList[i].FBColor.ToArgb().ToString());
                xmlelem2.SetAttribute("DBColor", Program.ThemesList[i].DBColor.ToArgb().ToString());
                xmlelem2.SetAttribute("BuyColor", Program.ThemesList[i].BuyColor.ToArgb().ToString());
                xmlelem2.SetAttribute("SellColor", Program.ThemesList[i].SellColor.ToArgb().ToString());
                xmlelem2.SetAttribute("WaitOpen", Program.ThemesList[i].WaitOpen.ToArgb().ToString());
                xmlelem2.SetAttribute("OpenColor", Program.ThemesList[i].OpenColor.ToArgb().ToString());
                xmlelem2.SetAttribute("AmendColor", Program.ThemesList[i].AmendColor.ToArgb().ToString());
                xmlelem2.SetAttribute("RejectColor", Program.ThemesList[i].RejectColor.ToArgb().ToString());
                xmlelem2.SetAttribute("PartialColor", Program.ThemesList[i].PartialColor.ToArgb().ToString());
                xmlelem2.SetAttribute("MatchColor", Program.ThemesList[i].MatchColor.ToArgb().ToString());
                xmlelem2.SetAttribute("PriceEqual", Program.ThemesList[i].PriceEqual.ToArgb().ToString());
                xmlelem2.SetAttribute("PriceUp", Program.ThemesList[i].PriceUp.ToArgb().ToString());
                xmlelem2.SetAttribute("PriceDown", Program.ThemesList[i].PriceDown.ToArgb().ToString());
                xmlelem2.SetAttribute("OrderBookHeaderColor", Program.ThemesList[i].OrderBookHeaderColor.ToArgb().ToString());
                xmlelem2.SetAttribute("OrderBookLotColor", Program.ThemesList[i].OrderBookLotColor.ToArgb().ToString());
                xmlelem2.SetAttribute("UBrokerColor", Program.ThemesList[i].UBrokerColor.ToArgb().ToString());
                xmlelem2.SetAttribute("Selected", Program.ThemesList[i].Selected ? "TRUE" : "FALSE");
                xmlelem2.SetAttribute("AlternateBackColor", Program.ThemesList[i].AlternateBackColor.ToArgb().ToString());
                xmlelem2.SetAttribute("QuoteBackColor", Program.ThemesList[i].QuoteBackColor.ToArgb().ToString());
                xmlelem2.SetAttribute("HeaderBackColor", Program.ThemesList[i].HeaderBackColor.ToArgb().ToString());
                xmlelem2.SetAttribute("HeaderForeColor", Program.ThemesList[i].HeaderForeColor.ToArgb().ToString());

                xmlelem.AppendChild(xmlelem2);
            }

            xmldoc.Save(path);
        }
        
        /// <summary>
        /// Creates a theme from the current swatches and the typed name. The name is trimmed and
        /// compared without regard to case against each existing theme's Code. After the check the
        /// theme is appended, the file is rewritten and the list box is rebuilt.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (txtThemeName.Text.Trim() == "")
            {
                MessageBox.Show("Please type theme name");
                return;
            }

           //check if theme name exist
            if (Program.ThemesList.Exists(x => x.Code.ToUpper().Trim() == txtThemeName.Text.Trim().ToUpper()))
            {

                MessageBox.Show("Theme name already used, please choose another name");
 
                return;
            }

            ThemesColourProperty newItem = new ThemesColourProperty();
            // The code is numbered from the list size: with 4 themes the new one gets "Theme5",
            // moving up past any number already in use.
            int codeNo = Program.ThemesList.Count + 1;
            while (Program.ThemesList.Exists(x => x.Code == "Theme" + codeNo.ToString())) codeNo++;
            newItem.Code = "Theme" + codeNo.ToString() ;
            newItem.Name = txtThemeName.Text.Trim();
            newItem.BackColor = lblBackColor.BackColor;
            newItem.ForeColor = lblForeColor.BackColor;
            newItem.FBColor = lblForeignColor.BackColor;
            newItem.DBColor = lblDomesticColor.BackColor;
            newItem.BuyColor = lblBuyColor.BackColor;
            newItem.SellColor = lblSellColor.BackColor;
            newItem.WaitOpen = lblWaitOpenColor.BackColor;
            newItem.OpenColor = lblOpenColor.BackColor;
            newItem.AmendColor = lblAmendColor.BackColor;
            newItem.RejectColor = lblRejectColor.BackColor;
            newItem.PartialColor = lblPartialColor.BackColor;
            newItem.MatchColor = lblMatchColor.BackColor;
            newItem.PriceEqual = lblPriceEqualColor.BackColor;
            newItem.PriceUp = lblPriceUpColor.BackColor;
            newItem.PriceDown = lblPriceDownColor.BackColor;
            newItem.OrderBookHeaderColor = lblOrderBookHeader.BackColor;
            newItem.OrderBookLotColor = lblOrderBookLots.BackColor;
            newItem.UBrokerColor = lblBUnderwriter.BackColor;
            // A new theme is never the default, so the rebuild below selects the current default
            // again rather than the new entry.
            newItem.Selected = false;
            newItem.AlternateBackColor = lblAlternateBackColor.BackColor;
            newItem.HeaderBackColor = lblHeaderBackColor.BackColor;
            newItem.HeaderForeColor = lblHeaderForeColor.BackColor;

            Program.ThemesList.Add(newItem);


            //write to file
            writeXML();

            //refresh theme list
            initListBoxThemeColor();
        }

        /// <summary>
        /// Persists changes made by Apply, Default and Delete, which otherwise live only in memory.
        /// </summary>
        private void Form888_FormClosed(object sender, FormClosedEventArgs e)
        {
            //write to file
            writeXML();			
        }


        /// <summary>
        /// Loads the theme at the selected index into the name box and swatches. An index of -1, as
        /// after Items.Clear, is ignored.
        /// </summary>
        private void listColorBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isModify) return;

            int curId = listColorBox.SelectedIndex;
            if (curId < 0) return;

            txtThemeName.Text = Program.ThemesList[curId].Name;
            lblBackColor.BackColor= Program.ThemesList[curId].BackColor;
            this.lblForeColor.BackColor = Program.ThemesList[curId].ForeColor;
            lblForeignColor.BackColor = Program.ThemesList[curId].FBColor;
            lblDomesticColor.BackColor = Program.ThemesList[curId].DBColor;
            lblBuyColor.BackColor = Program.ThemesList[curId].BuyColor;
            lblSellColor.BackColor = Program.ThemesList[curId].SellColor;
            lblWaitOpenColor.BackColor = Program.ThemesList[curId].WaitOpen;
            lblOpenColor.BackColor = Program.ThemesList[curId].OpenColor;
            lblAmendColor.BackColor = Program.ThemesList[curId].AmendColor;
            lblRejectColor.BackColor = Program.ThemesList[curId].RejectColor;
            lblPartialColor.BackColor = Program.ThemesList[curId].PartialColor;
            lblMatchColor.BackColor = Program.ThemesList[curId].MatchColor;
            lblPriceEqualColor.BackColor = Program.ThemesList[curId].PriceEqual;
            lblPriceUpColor.BackColor = Program.ThemesList[curId].PriceUp;
            lblPriceDownColor.BackColor = Program.ThemesList[curId].PriceDown;
            lblOrderBookHeader.BackColor = Program.ThemesList[curId].OrderBookHeaderColor;
            lblOrderBookLots.BackColor = Program.ThemesList[curId].OrderBookLotColor;
            lblBUnderwriter.BackColor = Program.ThemesList[curId].UBrokerColor;
            lblAlternateBackColor.BackColor = Program.ThemesList[curId].AlternateBackColor;
            lblHeaderForeColor.BackColor = Program.ThemesList[curId].HeaderForeColor;
            lblHeaderBackColor.BackColor = Program.ThemesList[curId].HeaderBackColor;
            // The "(Current Selected)" marker shows only when the displayed theme is the default.
            lblStatusDefault.Visible = Program.ThemesList[curId].Selected;
        }

        /// <summary>
        /// Switches to a hand cursor while the pointer is over a swatch to show that it can be
        /// clicked.
        /// </summary>
        private void itemColor_MouseEnter(object sender, EventArgs e)
        {
            Label currentColor = (Label)sender;
            currentColor.Cursor = Cursors.Hand;

        }

        private void itemColor_MouseLeave(object sender, EventArgs e)
        {
            Label currentColor = (Label)sender;
            currentColor.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Overwrites the selected theme with the swatch colours and typed name. The first two list
        /// entries cannot be changed. _isModify is cleared on every return path and after the
        /// method finishes.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (listColorBox.SelectedIndex >= 0)
            {
                _isModify = true;
                int curId = listColorBox.SelectedIndex;

                //theme default 0 or 1
                if (curId == 0 || curId == 1)
                {
                    MessageBox.Show("Can’t change default themes color, please create and custom your themes.");
                    _isModify = false;
                    return;
                }

                //check if Theme name to be change already exist or no
                string _newName = txtThemeName.Text.Trim();
                // Matches the new name against every theme's Code. More than one match is
                // rejected. A single match is allowed only at the index being edited. For example,
                // editing index 3 with the name "theme3" when index 2 has Code "Theme3" gives
                // FindIndex 2, which is not 3, so it is refused.
                var foundedName = Program.ThemesList.FindAll(xl => xl.Code.Trim().ToUpper() == _newName.Trim().ToUpper());

                if (foundedName.Count > 1)
                {
                    MessageBox.Show("Theme name already exist, please choose another name.");
                    _isModify = false; 
                    return;
                }

                else if(foundedName.Count == 1 && Program.ThemesList.FindIndex(cl => cl.Code.ToUpper().Trim() == _newName.ToUpper().Trim()) != curId)
                {
                    MessageBox.Show("Theme name already exist, please choose another name.");
                    _isModify = false;
                    return;
                }

 
                
                // The list entry's text is replaced while _isModify is set, which keeps the
                // selection handler from overwriting the swatches.
                listColorBox.Items[curId] = _newName;
                Program.ThemesList[curId].Name = _newName;
                Program.ThemesList[curId].BackColor = lblBackColor.BackColor;
                Program.ThemesList[curId].ForeColor = this.lblForeColor.BackColor;
                Program.ThemesList[curId].FBColor = lblForeignColor.BackColor;
                Program.ThemesList[curId].DBColor = lblDomesticColor.BackColor;
                Program.ThemesList[curId].BuyColor = lblBuyColor.BackColor;
                Program.ThemesList[curId].SellColor = lblSellColor.BackColor;
                Program.ThemesList[curId].WaitOpen = lblWaitOpenColor.BackColor;
                Program.ThemesList[curId].OpenColor = lblOpenColor.BackColor;
                Program.ThemesList[curId].AmendColor = lblAmendColor.BackColor;
                Program.ThemesList[curId].RejectColor = lblRejectColor.BackColor;
                Program.ThemesList[curId].PartialColor = lblPartialColor.BackColor;
                Program.ThemesList[curId].MatchColor = lblMatchColor.BackColor;
                Program.ThemesList[curId].PriceEqual = lblPriceEqualColor.BackColor;
                Program.ThemesList[curId].PriceUp = lblPriceUpColor.BackColor;
                Program.ThemesList[curId].PriceDown = lblPriceDownColor.BackColor;
                Program.ThemesList[curId].OrderBookHeaderColor = lblOrderBookHeader.BackColor;
                Program.ThemesList[curId].OrderBookLotColor = lblOrderBookLots.BackColor;
                Program.ThemesList[curId].UBrokerColor = lblBUnderwriter.BackColor;
                Program.ThemesList[curId].AlternateBackColor = lblAlternateBackColor.BackColor;
                Program.ThemesList[curId].UBrokerColor = lblBUnderwriter.BackColor;
                Program.ThemesList[curId].HeaderBackColor = lblHeaderBackColor.BackColor;
                Program.ThemesList[curId].HeaderForeColor = lblHeaderForeColor.BackColor;

                // If the edited theme is the default, it is published again, so the new colours
                // become Program.SelectedThemesColor.
                if (Program.ThemesList[curId].Selected)
                {
                    btnDefault_Click(sender, e);
                }
            }

            _isModify = false;
        }

        /// <summary>
        /// Makes the selected theme the only one flagged Selected. It then assigns that theme to
        /// Program.SelectedThemesColor and calls Program.InvokeThemeColorChanged. Nothing is
        /// written to the file here.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {

            if (listColorBox.SelectedIndex >= 0)
            {
                for (int i = 0; i < Program.ThemesList.Count; i++)
                {
                    Program.ThemesList[i].Selected = false;
                }

                int curId = listColorBox.SelectedIndex;
                Program.ThemesList[curId].Selected = true;

                Program.SelectedThemesColor = Program.ThemesList[curId];
                Program.InvokeThemeColorChanged();
            }
        }

        /// <summary>
        /// Deletes the selected theme after an OK/Cancel prompt. The first two entries are left
        /// alone without a message.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            //cek theme is default theme or not
            if (listColorBox.SelectedIndex == 0 || listColorBox.SelectedIndex == 1)
            {
                return;
            }

            DialogResult result = MessageBox.Show("Delete selected Theme Color?", "Question", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            if (result == DialogResult.Cancel)
            {
                return;
            }

            //delete SelectedTheme
            int curId = listColorBox.SelectedIndex;
            // When the default theme is deleted, the first theme takes over the Selected flag and
            // the list box moves to it. curId was read beforehand, so it still holds the index
            // being removed.
            if (Program.ThemesList[curId].Selected)
            {
                Program.ThemesList[0].Selected = true; 
                listColorBox.SelectedIndex = 0;
            }

            // Removing at the same index from both collections keeps the list box aligned with
            // Program.ThemesList. The rebuild then selects whichever theme is flagged Selected.
            Program.ThemesList.RemoveAt(curId);
            listColorBox.Items.RemoveAt(curId);

            initListBoxThemeColor();

            // The swatches are reloaded for the entry the rebuild selected. That entry is then
            // made the default again through btnDefault_Click, which also publishes it.
            listColorBox_SelectedIndexChanged(sender, new EventArgs());
            btnDefault_Click(sender, e);

        }

    }
}
