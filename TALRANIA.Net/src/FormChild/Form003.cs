using System;
using System.Windows.Forms;
using TALRANIA.Net.Data;

namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// Login PIN: sends the user's PIN (RT frame 120) and, when the server accepts it, puts the
    /// program in the PIN-logged-in state so that the order windows open. A denial shows the
    /// server's reason.
    /// </summary>
    public class Form003 : FormChild
    {
        private Label lblPin;
        private TextBox txtPin;
        private Button btnOK;
        private Button btnCancel;
        private Label lblStatus;

        public Form003()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            lblPin = new Label();
            txtPin = new TextBox();
            btnOK = new Button();
            btnCancel = new Button();
            lblStatus = new Label();
            SuspendLayout();

            panelHeader.Size = new System.Drawing.Size(244, 20);

            lblPin.Location = new System.Drawing.Point(6, 30);
            lblPin.Size = new System.Drawing.Size(40, 20);
            lblPin.Text = "PIN";
            lblPin.Name = "lblPin";

            txtPin.Location = new System.Drawing.Point(50, 28);
            txtPin.Size = new System.Drawing.Size(190, 20);
            txtPin.UseSystemPasswordChar = true;
            txtPin.Name = "txtPin";

            lblStatus.Location = new System.Drawing.Point(6, 54);
            lblStatus.Size = new System.Drawing.Size(234, 18);
            lblStatus.ForeColor = System.Drawing.Color.Red;
            lblStatus.Name = "lblStatus";

            btnOK.Location = new System.Drawing.Point(84, 76);
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.Text = "Login";
            btnOK.Name = "btnOK";
            btnOK.Click += btnOK_Click;

            btnCancel.Location = new System.Drawing.Point(165, 76);
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.Text = "Cancel";
            btnCancel.Name = "btnCancel";
            btnCancel.Click += (s, e) => Close();

            ClientSize = new System.Drawing.Size(250, 106);
            Controls.Add(lblPin);
            Controls.Add(txtPin);
            Controls.Add(lblStatus);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            Controls.SetChildIndex(panelHeader, 0);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Form003";
            Text = "Login PIN";
            Load += Form003_Load;
            Activated += (s, e) => Program.LastActiveForm = this;
            FormClosed += Form003_FormClosed;
            ResumeLayout(false);
            PerformLayout();
        }

        private void Form003_Load(object sender, EventArgs e)
        {
            Program.DSetTALRANIA.OnLoginPinData += DSetTALRANIA_OnLoginPinData;
            txtPin.Select();
        }

        private void Form003_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.DSetTALRANIA.OnLoginPinData -= DSetTALRANIA_OnLoginPinData;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtPin.Text.Length == 0)
            {
                lblStatus.Text = "Please enter your PIN";
                return;
            }
            lblStatus.Text = "";
            btnOK.Enabled = false;
            Program.RTradeComm.RequestPinRT(Program.DSetTALRANIA.LoginData.UserId, txtPin.Text);
        }

        private void DSetTALRANIA_OnLoginPinData(object sender, RTLogOnPinEventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler<RTLogOnPinEventArgs>(DSetTALRANIA_OnLoginPinData), sender, e);
                return;
            }
            btnOK.Enabled = true;
            txtPin.Text = "";
            if (!e.Accepted)
            {
                lblStatus.Text = string.IsNullOrEmpty(e.Reason) ? "Invalid PIN" : e.Reason;
                txtPin.Select();
                return;
            }
            // FormMain.LogPinSucess ignores a success while the state is logged off, so the
            // accepted PIN sets the state first; it then enables the menus and tells the windows.
            Program.PINState = Program.ePINState.eStLogin;
            Program.AppFrmMain.LogPinSucess();
            Close();
        }
    }
}
