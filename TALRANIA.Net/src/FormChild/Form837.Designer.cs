using System.Drawing;
using System.Windows.Forms;

namespace TALRANIA.Net.FormChild
{
	partial class Form837
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			webView21 = new Microsoft.Web.WebView2.WinForms.WebView2();
			((System.ComponentModel.ISupportInitialize)webView21).BeginInit();
			SuspendLayout();
			// 
			// webView21
			// 
			webView21.CreationProperties = null;
			webView21.DefaultBackgroundColor = Color.White;
			webView21.Dock = DockStyle.Fill;
			webView21.Location = new Point(3, 23);
			webView21.Name = "webView21";
			webView21.Size = new Size(634, 328);
			webView21.TabIndex = 18;
			webView21.ZoomFactor = 1D;
			// 
			// Form837
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(640, 354);
			Controls.Add(webView21);
			Name = "Form837";
			Text = "Stock Screener";
			Activated += Form837_Activated;
			Load += Form837_Load;
			Controls.SetChildIndex(webView21, 0);
			((System.ComponentModel.ISupportInitialize)webView21).EndInit();
			ResumeLayout(false);
		}

		#endregion
		private Microsoft.Web.WebView2.WinForms.WebView2 webView21;
	}
}
