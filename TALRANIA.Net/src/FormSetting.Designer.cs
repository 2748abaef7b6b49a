namespace TALRANIA.Net
{
    partial class FormSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSetting));
            this.btnSet = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.rbLive = new System.Windows.Forms.RadioButton();
            this.rbDemo = new System.Windows.Forms.RadioButton();
            this.rbCustom = new System.Windows.Forms.RadioButton();
            this.txt_setting = new System.Windows.Forms.TextBox();
            this.rbDev = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(103, 115);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(63, 30);
            this.btnSet.TabIndex = 3;
            this.btnSet.Text = "Set";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(34, 115);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(63, 30);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // rbLive
            // 
            this.rbLive.AutoSize = true;
            this.rbLive.Location = new System.Drawing.Point(53, 17);
            this.rbLive.Name = "rbLive";
            this.rbLive.Size = new System.Drawing.Size(79, 17);
            this.rbLive.TabIndex = 0;
            this.rbLive.TabStop = true;
            this.rbLive.Text = "Live Server";
            this.rbLive.UseVisualStyleBackColor = true;
            // 
            // rbDemo
            // 
            this.rbDemo.AutoSize = true;
            this.rbDemo.Location = new System.Drawing.Point(53, 40);
            this.rbDemo.Name = "rbDemo";
            this.rbDemo.Size = new System.Drawing.Size(82, 17);
            this.rbDemo.TabIndex = 1;
            this.rbDemo.TabStop = true;
            this.rbDemo.Text = "DRC Server";
            this.rbDemo.UseVisualStyleBackColor = true;
            // 
            // rbCustom
            // 
            this.rbCustom.AutoSize = true;
            this.rbCustom.Location = new System.Drawing.Point(53, 92);
            this.rbCustom.Name = "rbCustom";
            this.rbCustom.Size = new System.Drawing.Size(14, 13);
            this.rbCustom.TabIndex = 4;
            this.rbCustom.TabStop = true;
            this.rbCustom.UseVisualStyleBackColor = true;
            // 
            // txt_setting
            // 
            this.txt_setting.Location = new System.Drawing.Point(72, 88);
            this.txt_setting.Name = "txt_setting";
            this.txt_setting.Size = new System.Drawing.Size(94, 20);
            this.txt_setting.TabIndex = 5;
            this.txt_setting.Text = "127.0.0.1";
            // 
            // rbDev
            // 
            this.rbDev.AutoSize = true;
            this.rbDev.Location = new System.Drawing.Point(53, 64);
            this.rbDev.Name = "rbDev";
            this.rbDev.Size = new System.Drawing.Size(79, 17);
            this.rbDev.TabIndex = 6;
            this.rbDev.TabStop = true;
            this.rbDev.Text = "Dev Server";
            this.rbDev.UseVisualStyleBackColor = true;
            // 
            // FormSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(200, 158);
            this.ControlBox = false;
            this.Controls.Add(this.rbDev);
            this.Controls.Add(this.txt_setting);
            this.Controls.Add(this.rbCustom);
            this.Controls.Add(this.rbDemo);
            this.Controls.Add(this.rbLive);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSet);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormSetting";
            this.Text = "Online Setting";
            this.Load += new System.EventHandler(this.FormSetting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.RadioButton rbLive;
        private System.Windows.Forms.RadioButton rbDemo;
        private System.Windows.Forms.RadioButton rbCustom;
        private System.Windows.Forms.TextBox txt_setting;
        private System.Windows.Forms.RadioButton rbDev;
    }
}
