/*
 * Shows the server's stock screener page in an embedded WebView2 and passes the logged-in user ID
 * in the query string; activating the form records it as the last active form.
 */
using TALRANIA.LayoutTools;
using System;
using System.Windows.Forms;

namespace TALRANIA.Net.FormChild
{
	public partial class Form837 : FormChild
	{
		public Form837()
		{
			InitializeComponent();
		}

		private void Form837_Load(object sender, EventArgs e)
		{
			webView21.Source = new Uri(Program.Url +
				$"WebTrading/Screener?" +
				"UserID=" + Program.DSetTALRANIA.LoginData.UserId +
				"&UserLoginToken=TEST_ONLY");
		}

		private void Form837_Activated(object sender, EventArgs e)
		{
			Program.LastActiveForm = this;
		}
	}
}
