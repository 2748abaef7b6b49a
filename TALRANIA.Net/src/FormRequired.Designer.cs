namespace TALRANIA.Net
{
    partial class FormRequired
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblBody = new System.Windows.Forms.Label();
            this.chkShow = new System.Windows.Forms.CheckBox();
            this.lblDownload = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblBody
            // 
            this.lblBody.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBody.Location = new System.Drawing.Point(8, 13);
            this.lblBody.Name = "lblBody";
            this.lblBody.Size = new System.Drawing.Size(402, 24);
            this.lblBody.TabIndex = 1;
            this.lblBody.Text = "This application required .NET Framework Version 4.6.2 ";
            // 
            // chkShow
            // 
            this.chkShow.AutoSize = true;
            this.chkShow.Location = new System.Drawing.Point(12, 75);
            this.chkShow.Name = "chkShow";
            this.chkShow.Size = new System.Drawing.Size(174, 17);
            this.chkShow.TabIndex = 3;
            this.chkShow.Text = "Don't Show this message again";
            this.chkShow.UseVisualStyleBackColor = true;
            // 
            // lblDownload
            // 
            this.lblDownload.AutoSize = true;
            this.lblDownload.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDownload.Location = new System.Drawing.Point(8, 37);
            this.lblDownload.Name = "lblDownload";
            this.lblDownload.Size = new System.Drawing.Size(78, 20);
            this.lblDownload.TabIndex = 4;
            this.lblDownload.Text = "Click here";
            this.lblDownload.Click += new System.EventHandler(this.lblDownload_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(82, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(177, 20);
            this.label2.TabIndex = 5;
            this.label2.Text = "to download Application";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(331, 71);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FormRequired
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(418, 103);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblDownload);
            this.Controls.Add(this.chkShow);
            this.Controls.Add(this.lblBody);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRequired";
            this.ShowIcon = false;
            this.Text = "Required";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblBody;
        private System.Windows.Forms.CheckBox chkShow;
        private System.Windows.Forms.Label lblDownload;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnOK;
    }
}
