/*
 * Sets up a 950x460 child form built on BaseFormTop20. Its load override sets lastType to 1 and
 * gxlFileName to the Form311Top20VolRG_Stock setting, then hands control to the base loader.
 */
using TALRANIA.Net.Properties;
using System.Drawing;
using System.Windows.Forms;

namespace TALRANIA.Net.FormChild
{
    public class Form311 : BaseFormTop20
    {
        private System.ComponentModel.IContainer components = null;

        public Form311()
        {
            this.InitializeComponent();
            this.Name = "Form311";
        }
        protected override void loadFormTop20()
        {
            // Both fields are assigned before base.loadFormTop20 runs, so the base call sees this
            // form's values.
            lastType = 1;
            gxlFileName = TALRANIA.Net.Properties.Settings.Default.Form311Top20VolRG_Stock;
            base.loadFormTop20();
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(950, 460);
            this.Margin = new System.Windows.Forms.Padding(48, 21, 48, 21);
            this.Name = "Form311";
            this.ResumeLayout(false);
        }
    }
}
