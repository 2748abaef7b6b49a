/*
 * Shows the chart web page in intraday mode for one stock in a WebView2 control, passing its
 * parameters after "#" instead of as a query string. It reloads on every stock-change broadcast
 * and on base theme changes. Both handlers are attached on Load and detached on close.
 */
using System;
using System.Windows.Forms;

namespace TALRANIA.Net.FormChild
{
    public partial class Form822 : FormChild
    {
        private string StockID = "AALI";
        private bool isColor;

        public Form822()
        {
            InitializeComponent();
        }

        #region EVENTS

        private void Form822_Load(object sender, EventArgs e)
        {
            webView.Source = new Uri(Program.Url + "HTML_EMBED/All/charting.html#StockID=AALI&IsIntraday=true&IsLightTheme=" + isColor.ToString());
            Program.AppFrmMain.OnStockIDChange += this.AppFrmMain_OnStockIDChange;

            Program.OnBaseThemeColorChanged += this.Program_OnBaseThemeColorChanged;
        }

        private void AppFrmMain_OnStockIDChange(object sender, FormMain.OnStockIDChangeEventArgs e)
        {

            // Unlike Form821, every broadcast is followed, upper-cased, whatever its sender or
            // link group.
            StockID = e.Code.ToUpper();
            GetData();
        }

        private void GetData()
        {
            if (webView != null)
            {
                // CoreWebView2 stays null until initialisation finishes, so changes that arrive
                // before that are skipped.
                if (webView.CoreWebView2 != null)
                {
                    webView.CoreWebView2.Navigate(Program.Url + "HTML_EMBED/All/charting.html#StockID=" + StockID + "&IsIntraday=true&IsLightTheme=" + isColor.ToString());
                }
            }
        }

        private void Program_OnBaseThemeColorChanged(object sender, EventArgs e)
        {
            // Only "Theme1" sends IsLightTheme=True.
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

        private void Form822_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.AppFrmMain.OnStockIDChange -= this.AppFrmMain_OnStockIDChange;
            Program.OnBaseThemeColorChanged -= this.Program_OnBaseThemeColorChanged;
        }
        #endregion

        private void Form822_Activated(object sender, EventArgs e)
        {
            // Records this form as the most recently active one.
            Program.LastActiveForm = this;
        }
    }
}
