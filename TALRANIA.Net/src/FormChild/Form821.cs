/*
 * Shows a daily (non-intraday) chart web page for one stock in a WebView2 control, starting from
 * the main form's last code and link group. It reloads when the main form broadcasts a stock
 * change this form accepts, or when the base theme changes. Both handlers are attached on Load and
 * detached on close.
 */
using System;
using System.Windows.Forms;

namespace TALRANIA.Net.FormChild
{
    public partial class Form821 : FormChild
    {
        private string StockID = "AALI";
        private bool isColor;

        public Form821()
        {
            InitializeComponent();
            ShowLink = true;
            Program.AppFrmMain.GetStockLink(this, null);
            StockID = Program.AppFrmMain.LastCode;
            this.LinkStock = Program.AppFrmMain.LastLink;
        }

        #region EVENTS

        private void Form821_Load(object sender, EventArgs e)
        {
            // isColor is still false at this point, so the first page always sends
            // IsLightTheme=False.
            webView.Source = new Uri(Program.Url + "HTML_EMBED/All/charting.html?StockID=" + StockID + "&IsIntraday=false&IsLightTheme=" + isColor.ToString());
            Program.AppFrmMain.OnStockIDChange += this.AppFrmMain_OnStockIDChange; ;
            Program.OnBaseThemeColorChanged += this.Program_OnBaseThemeColorChanged;
        }

        private void AppFrmMain_OnStockIDChange(object sender, FormMain.OnStockIDChangeEventArgs e)
        {
            // ChangeStock uses both codes, both form names and both link groups to decide whether
            // this form follows. Only then is the code upper-cased and the page reloaded.
            if (Program.AppFrmMain.ChangeStock(StockID, e.Code, this.Name, e.NameForm, LinkStock, e.Link))
            {
                StockID = e.Code.ToUpper();
                GetData();
            }
        }

        private void GetData()
        {
            if (webView != null)
            {
                // CoreWebView2 is null until WebView2 finishes initialising, so changes that
                // arrive earlier are skipped.
                if (webView.CoreWebView2 != null)
                {
                    webView.CoreWebView2.Navigate(Program.Url + "HTML_EMBED/All/charting.html?StockID=" + StockID + "&IsIntraday=false&IsLightTheme=" + isColor.ToString());
                }
            }
        }

        private void Program_OnBaseThemeColorChanged(object sender, EventArgs e)
        {
            // Only "Theme1" counts as light.
            if (Program.SelectedThemesColor.Code == "Theme1")
            {
                isColor = true;
            }
            else
            {
                isColor = false;
            }
            GetData();

        }

        private void Form821_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.AppFrmMain.OnStockIDChange -= this.AppFrmMain_OnStockIDChange;
            Program.OnBaseThemeColorChanged -= this.Program_OnBaseThemeColorChanged;
        }
        #endregion

        private void Form821_Activated(object sender, EventArgs e)
        {
            Program.LastActiveForm = this;
        }
    }
}
