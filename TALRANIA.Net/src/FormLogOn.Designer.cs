namespace TALRANIA.Net
{
    partial class FormLogOn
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLogOn));
            this.tmrReadData = new System.Windows.Forms.Timer(this.components);
            this.pgbLoading = new System.Windows.Forms.ProgressBar();
            this.lblLoading = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnLogin = new System.Windows.Forms.Button();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtUserId = new System.Windows.Forms.TextBox();
            this.timerMove = new System.Windows.Forms.Timer(this.components);
            this.tmrHeartbeat = new System.Windows.Forms.Timer(this.components);
            this.rbUserID = new System.Windows.Forms.CheckBox();
            this.lblsaveUserID = new System.Windows.Forms.Label();
            this.lbl_LinkVast = new System.Windows.Forms.Label();
            this.lblServerID = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlBg = new System.Windows.Forms.Panel();
            this.lblShowPassword = new System.Windows.Forms.Label();
            this.LogoLogin = new System.Windows.Forms.PictureBox();
            this.pbReset = new System.Windows.Forms.PictureBox();
            this.lblVersi = new System.Windows.Forms.Label();
            this.pnlBg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LogoLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbReset)).BeginInit();
            this.SuspendLayout();
            // 
            // tmrReadData
            // 
            this.tmrReadData.Enabled = true;
            this.tmrReadData.Interval = 1000;
            this.tmrReadData.Tick += new System.EventHandler(this.tmrReadData_Tick);
            // 
            // pgbLoading
            // 
            this.pgbLoading.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.pgbLoading.Location = new System.Drawing.Point(53, 421);
            this.pgbLoading.Name = "pgbLoading";
            this.pgbLoading.Size = new System.Drawing.Size(238, 8);
            this.pgbLoading.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pgbLoading.TabIndex = 5;
            // 
            // lblLoading
            // 
            this.lblLoading.AutoSize = true;
            this.lblLoading.BackColor = System.Drawing.Color.Transparent;
            this.lblLoading.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoading.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblLoading.Location = new System.Drawing.Point(101, 432);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(156, 15);
            this.lblLoading.TabIndex = 8;
            this.lblLoading.Text = "Please wait, loading data ...";
            this.lblLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLoading.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.ForeColor = System.Drawing.Color.Red;
            this.btnClose.Location = new System.Drawing.Point(308, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(23, 25);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "X";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.MouseEnter += new System.EventHandler(this.btnClose_MouseEnter);
            this.btnClose.MouseLeave += new System.EventHandler(this.btnClose_MouseLeave);
            // 
            // btnLogin
            // 
            this.btnLogin.BackColor = System.Drawing.Color.Transparent;
            this.btnLogin.BackgroundImage = global::TALRANIA.Net.Properties.Resources.LoginBtnNormal;
            this.btnLogin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLogin.FlatAppearance.BorderSize = 0;
            this.btnLogin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnLogin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLogin.ForeColor = System.Drawing.Color.Transparent;
            this.btnLogin.Location = new System.Drawing.Point(124, 378);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(85, 28);
            this.btnLogin.TabIndex = 9;
            this.btnLogin.UseVisualStyleBackColor = false;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            this.btnLogin.MouseEnter += new System.EventHandler(this.btnLogin_MouseEnter);
            this.btnLogin.MouseLeave += new System.EventHandler(this.btnLogin_MouseLeave);
            // 
            // txtPassword
            // 
            this.txtPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(44)))), ((int)(((byte)(60)))));
            this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword.ForeColor = System.Drawing.Color.White;
            this.txtPassword.Location = new System.Drawing.Point(92, 303);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(160, 15);
            this.txtPassword.TabIndex = 6;
            this.txtPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormLogOn_KeyDown);
            this.txtPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPassword_KeyPress);
            // 
            // txtUserId
            // 
            this.txtUserId.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(44)))), ((int)(((byte)(60)))));
            this.txtUserId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUserId.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUserId.ForeColor = System.Drawing.Color.White;
            this.txtUserId.Location = new System.Drawing.Point(92, 256);
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.Size = new System.Drawing.Size(160, 15);
            this.txtUserId.TabIndex = 5;
            this.txtUserId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormLogOn_KeyDown);
            this.txtUserId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPassword_KeyPress);
            // 
            // timerMove
            // 
            this.timerMove.Enabled = true;
            this.timerMove.Interval = 50;
            this.timerMove.Tick += new System.EventHandler(this.timerMove_Tick);
            // 
            // tmrHeartbeat
            // 
            this.tmrHeartbeat.Interval = 10000;
            this.tmrHeartbeat.Tick += new System.EventHandler(this.tmrHeartbeat_Tick);
            // 
            // rbUserID
            // 
            this.rbUserID.AutoSize = true;
            this.rbUserID.BackColor = System.Drawing.Color.Transparent;
            this.rbUserID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbUserID.ForeColor = System.Drawing.Color.Transparent;
            this.rbUserID.Location = new System.Drawing.Point(60, 341);
            this.rbUserID.Name = "rbUserID";
            this.rbUserID.Size = new System.Drawing.Size(15, 14);
            this.rbUserID.TabIndex = 30;
            this.rbUserID.UseVisualStyleBackColor = false;
            // 
            // lblsaveUserID
            // 
            this.lblsaveUserID.AutoSize = true;
            this.lblsaveUserID.BackColor = System.Drawing.Color.Transparent;
            this.lblsaveUserID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblsaveUserID.ForeColor = System.Drawing.Color.White;
            this.lblsaveUserID.Location = new System.Drawing.Point(81, 339);
            this.lblsaveUserID.Name = "lblsaveUserID";
            this.lblsaveUserID.Size = new System.Drawing.Size(68, 13);
            this.lblsaveUserID.TabIndex = 31;
            this.lblsaveUserID.Text = "Save UserID";
            this.lblsaveUserID.Click += new System.EventHandler(this.lblsaveUserID_Click);
            this.lblsaveUserID.MouseEnter += new System.EventHandler(this.lblsaveUserID_MouseEnter);
            this.lblsaveUserID.MouseLeave += new System.EventHandler(this.lblsaveUserID_MouseLeave);
            // 
            // lbl_LinkVast
            // 
            this.lbl_LinkVast.BackColor = System.Drawing.Color.Transparent;
            this.lbl_LinkVast.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_LinkVast.Font = new System.Drawing.Font("Comic Sans MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_LinkVast.ForeColor = System.Drawing.SystemColors.Desktop;
            this.lbl_LinkVast.Location = new System.Drawing.Point(73, 26);
            this.lbl_LinkVast.Name = "lbl_LinkVast";
            this.lbl_LinkVast.Size = new System.Drawing.Size(128, 24);
            this.lbl_LinkVast.TabIndex = 32;
            this.lbl_LinkVast.Click += new System.EventHandler(this.lbl_LinkVast_Click);
            this.lbl_LinkVast.MouseEnter += new System.EventHandler(this.lbl_LinkVast_MouseEnter);
            this.lbl_LinkVast.MouseLeave += new System.EventHandler(this.lbl_LinkVast_MouseLeave);
            // 
            // lblServerID
            // 
            this.lblServerID.BackColor = System.Drawing.Color.Transparent;
            this.lblServerID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServerID.Location = new System.Drawing.Point(0, 220);
            this.lblServerID.Name = "lblServerID";
            this.lblServerID.Size = new System.Drawing.Size(334, 17);
            this.lblServerID.TabIndex = 33;
            this.lblServerID.Text = "Server ID : ";
            this.lblServerID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label5.Location = new System.Drawing.Point(124, 458);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(92, 13);
            this.label5.TabIndex = 32;
            this.label5.Text = "www.brokerhome.example";
            this.label5.Click += new System.EventHandler(this.lbl_LinkVast_Click);
            this.label5.MouseEnter += new System.EventHandler(this.lbl_LinkVast_MouseEnter);
            this.label5.MouseLeave += new System.EventHandler(this.lbl_LinkVast_MouseLeave);
            // 
            // pnlBg
            // 
            this.pnlBg.BackColor = System.Drawing.SystemColors.Window;
            this.pnlBg.BackgroundImage = global::TALRANIA.Net.Properties.Resources.LoginPage;
            this.pnlBg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlBg.Controls.Add(this.lblShowPassword);
            this.pnlBg.Controls.Add(this.btnLogin);
            this.pnlBg.Controls.Add(this.LogoLogin);
            this.pnlBg.Controls.Add(this.pbReset);
            this.pnlBg.Controls.Add(this.lblVersi);
            this.pnlBg.Controls.Add(this.pgbLoading);
            this.pnlBg.Controls.Add(this.lblLoading);
            this.pnlBg.Controls.Add(this.label5);
            this.pnlBg.Controls.Add(this.lblServerID);
            this.pnlBg.Controls.Add(this.txtUserId);
            this.pnlBg.Controls.Add(this.lbl_LinkVast);
            this.pnlBg.Controls.Add(this.txtPassword);
            this.pnlBg.Controls.Add(this.lblsaveUserID);
            this.pnlBg.Controls.Add(this.rbUserID);
            this.pnlBg.Controls.Add(this.btnClose);
            this.pnlBg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBg.Location = new System.Drawing.Point(0, 0);
            this.pnlBg.Name = "pnlBg";
            this.pnlBg.Size = new System.Drawing.Size(334, 494);
            this.pnlBg.TabIndex = 34;
            this.pnlBg.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormLogOn_MouseDown);
            this.pnlBg.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormLogOn_MouseMove);
            this.pnlBg.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FormLogOn_MouseUp);
            // 
            // lblShowPassword
            // 
            this.lblShowPassword.BackColor = System.Drawing.Color.Transparent;
            this.lblShowPassword.ForeColor = System.Drawing.Color.Transparent;
            this.lblShowPassword.Image = global::TALRANIA.Net.Properties.Resources.PassHide;
            this.lblShowPassword.Location = new System.Drawing.Point(258, 299);
            this.lblShowPassword.Name = "lblShowPassword";
            this.lblShowPassword.Size = new System.Drawing.Size(33, 23);
            this.lblShowPassword.TabIndex = 38;
            this.lblShowPassword.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblShowPassword_MouseDown);
            this.lblShowPassword.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblShowPassword_MouseUp);
            // 
            // LogoLogin
            // 
            this.LogoLogin.BackColor = System.Drawing.Color.Transparent;
            this.LogoLogin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.LogoLogin.Location = new System.Drawing.Point(0, 78);
            this.LogoLogin.Name = "LogoLogin";
            this.LogoLogin.Size = new System.Drawing.Size(334, 140);
            this.LogoLogin.TabIndex = 37;
            this.LogoLogin.TabStop = false;
            this.LogoLogin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormLogOn_MouseDown);
            this.LogoLogin.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormLogOn_MouseMove);
            this.LogoLogin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FormLogOn_MouseUp);
            // 
            // pbReset
            // 
            this.pbReset.BackColor = System.Drawing.Color.Transparent;
            this.pbReset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbReset.BackgroundImage")));
            this.pbReset.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbReset.ErrorImage = null;
            this.pbReset.Location = new System.Drawing.Point(299, 462);
            this.pbReset.Name = "pbReset";
            this.pbReset.Size = new System.Drawing.Size(20, 20);
            this.pbReset.TabIndex = 36;
            this.pbReset.TabStop = false;
            this.pbReset.Click += new System.EventHandler(this.pbReset_Click);
            // 
            // lblVersi
            // 
            this.lblVersi.AutoSize = true;
            this.lblVersi.BackColor = System.Drawing.Color.Transparent;
            this.lblVersi.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersi.ForeColor = System.Drawing.Color.White;
            this.lblVersi.Location = new System.Drawing.Point(12, 12);
            this.lblVersi.Name = "lblVersi";
            this.lblVersi.Size = new System.Drawing.Size(29, 13);
            this.lblVersi.TabIndex = 34;
            this.lblVersi.Text = "Ver. ";
            // 
            // FormLogOn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(334, 494);
            this.Controls.Add(this.pnlBg);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(334, 494);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(334, 494);
            this.Name = "FormLogOn";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Login S-Trade Online Trading";
            this.TransparencyKey = System.Drawing.Color.DarkGoldenrod;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormLogOn_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormLogOn_FormClosed);
            this.Load += new System.EventHandler(this.FormLogOn_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormLogOn_KeyDown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormLogOn_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormLogOn_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FormLogOn_MouseUp);
            this.pnlBg.ResumeLayout(false);
            this.pnlBg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LogoLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbReset)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer tmrReadData;
        private System.Windows.Forms.ProgressBar pgbLoading;
        private System.Windows.Forms.Label lblLoading;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.TextBox txtUserId;
        private System.Windows.Forms.Timer timerMove;
        private System.Windows.Forms.Timer tmrHeartbeat;
        private System.Windows.Forms.CheckBox rbUserID;
        private System.Windows.Forms.Label lblsaveUserID;
        private System.Windows.Forms.Label lbl_LinkVast;
        private System.Windows.Forms.Label lblServerID;
        private System.Windows.Forms.Panel pnlBg;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblVersi;
        private System.Windows.Forms.PictureBox pbReset;
        private System.Windows.Forms.PictureBox LogoLogin;
        private System.Windows.Forms.Label lblShowPassword;
    }
}
