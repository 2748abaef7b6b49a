/*
 * Login window that loads the stock list while the user waits and then sends the remote trading
 * logon. Load wires data-set and connection events, starts AllStockLoader and runs three timers:
 * stalled-load polling, heartbeat or reconnect, and a 50 ms tick that drives the progress bar and
 * window dragging. Login is refused until the connection is up and stock progress reaches 100. A
 * logon reply sends the MI logon, requests broker data and closes the form, and FormClosed then
 * turns LoginSuccess into Program.ProgramState. The user ID can be remembered in User.log.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Globalization;
using System.Diagnostics;
using TALRANIA.ProtocolFraming.RemoteTrading;
using TALRANIA.Net.Data;
using TALRANIA.SecureMultiSocket;
using TALRANIA.ProtocolFraming.MIFrame;
using TALRANIA.Net.FormChild;
namespace TALRANIA.Net
{
    public partial class FormLogOn : Form
    {
        private AllStockLoader stockLoader;
        /// <summary>
        /// Incremented on each read-data tick while rows are missing, and reset when progress
        /// stalls.
        /// </summary>
        private int stockLoadTimer;
        /// <summary>
        /// Set only by the logon reply handler; FormClosed reads it.
        /// </summary>
        private bool LoginSuccess;

        /// <summary>
        /// Values from the last logon request sent, reused when the reply arrives.
        /// </summary>
        private string _LoginUserId;
        private string _LoginPassword;
        private string _LoginTerminal;


        /// <summary>
        /// Ticks since the last heartbeat reply, wrapping back to 0 at 5.
        /// </summary>
        private int heartBeatCounter = 0;
        /// <summary>
        /// Progress value from the previous read-data tick, used to detect a stalled load.
        /// </summary>
        private double progress;
        /// <summary>
        /// Limits AddAllStockWeb to the first stock block.
        /// </summary>
        private bool isRequestWeb = true;

        private delegate void onServerConnectedHandle();
        public FormLogOn()
        {
            InitializeComponent();
            txtPassword.PasswordChar ='●';
        }
        private void FormLogOn_Load(object sender, EventArgs e)
        {
            LogoLogin.BackgroundImage = Program.GetLogoBroker(false);
             lblVersi.Text = "Ver. " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            showServerAddress();
            lblLoading.Text = "Loading data, please wait...";

            // Numbers must use the invariant separators ',' for grouping and '.' for decimals;
            // otherwise the form closes, though the rest of this method still runs in this call.
            if ((NumberFormatInfo.CurrentInfo.NumberGroupSeparator != NumberFormatInfo.InvariantInfo.NumberGroupSeparator) ||
                (NumberFormatInfo.CurrentInfo.NumberDecimalSeparator != NumberFormatInfo.InvariantInfo.NumberDecimalSeparator))
            {
                MessageBox.Show("Please Change your DIGIT GROUPING SYMBOL to ' , ' and DECIMAL SYMBOL to ' . ' ", "S-Trade");
                btnClose_Click(sender, e);
            }
            
            ShowRequired();

            LoginSuccess = false;

            pgbLoading.Maximum = 100;
            pgbLoading.Value = 0;
            pgbLoading.Step = 1;
            pgbLoading.Visible = false;
            lblLoading.Visible = false;

            // Every handler added here is removed again in FormLogOn_FormClosed.
            Program.DSetTALRANIA.OnLoginData += new EventHandler<RTLogOnEventArgs>(DSetTALRANIA_OnLoginData);
            Program.DSetTALRANIA.OnLoginDenied += new EventHandler<RTLogOnDeniedEventArgs>(DSetTALRANIA_OnLoginDenied);
            Program.DSetTALRANIA.OnCheckConnectStatusData += new EventHandler<RTCheckConnectStatusEventArgs>(DSetTALRANIA_OnCheckConnectStatusData);
            Program.DSetTALRANIA.OnAllStockBlock += new EventHandler<EventArgs>(DSetTALRANIA_OnAllStockBlock);

            Program.DSetTALRANIA.OnStockLoadComplete += new EventHandler<EventArgs>(DSetTALRANIA_OnStockLoadComplete);

            Program.AllComm.OnConnected += new EventHandler<ConnectedEventArgs>(AllComm_OnConnected);
            Program.AllComm.OnDisconnected += new EventHandler<DisconnectedEventArgs>(AllComm_OnDisconnected);
            
            stockLoader = new AllStockLoader(Program.RTradeComm, Program.DSetTALRANIA);
            stockLoader.StartGettingAllStocks();

            // Overrides the designer's 1000 ms; the direct call runs the first poll at once.
            tmrReadData.Interval = 5000;
            tmrReadData_Tick(this, new EventArgs());

            tmrHeartbeat.Interval = 10000;
            tmrHeartbeat.Enabled = true;

            getSaveUserID();
        }


        void DSetTALRANIA_OnStockLoadComplete(object sender, EventArgs e)
        {
            lblLoading.Text = "Data loading finished";
        }

        void AllComm_OnDisconnected(object sender, DisconnectedEventArgs e)
        {
            Trace.WriteLine("@@@@@@@@@@@@@@@@@ DISCONECTED @@@@@@@@@@@@@@@@@@");
            showServerAddress();
        }

        /// <summary>
        /// On every (re)connect, broker data is requested with the cached version (0 when none is
        /// cached), and stock loading restarts if no rows exist yet.
        /// </summary>
        void AllComm_OnConnected(object sender, ConnectedEventArgs e)
        {
            Trace.WriteLine("################# CONECTED ##################");
            showServerAddress();            
            int ver = 0;
            if (Program.DSetTALRANIA.Broker.Rows.Count > 0)
                ver = Program.DSetTALRANIA.Broker[0].VersionRevision;
            Program.RTradeComm.RequestAllBroker(ver);

            DataTable dt = Program.DSetTALRANIA.Stock;
            if (dt.Rows.Count == 0)
                stockLoader.StartGettingAllStocks();

        }
        /// <summary>
        /// When called off the UI thread, re-invokes itself on it and returns, since connection
        /// events may come from elsewhere.
        /// </summary>
        private void showServerAddress()
        {
            if(this.InvokeRequired)
            {
                this.Invoke(new onServerConnectedHandle(showServerAddress));
                return;
            }

            string[] ss = Program.AllComm.RemoteHost.ToString().Split('.');
            if (Program.AllComm.Connected)
            {
                lblServerID.ForeColor = Color.FromArgb(28, 159, 74);
                // ServerPos "1", "2" and "3" pick a named server, and any other value shows the
                // fourth name; green means connected, red means connecting.
                if (Properties.Settings.Default.ServerPos == "1")
                    lblServerID.Text = "Connected to Server Live ";
                else if (Properties.Settings.Default.ServerPos == "2")
                    lblServerID.Text = "Connected to Server Drc ";
                else if (Properties.Settings.Default.ServerPos == "3")
                    lblServerID.Text = "Connected to Server Dev ";
                else
                    lblServerID.Text = "Connected to Server Event ";
            }
            else
            {
                lblServerID.ForeColor = Color.FromArgb(226, 60, 47);
                if (Properties.Settings.Default.ServerPos == "1")
                    lblServerID.Text = "Connecting to Server Live, please wait...";
                else if (Properties.Settings.Default.ServerPos == "2")
                    lblServerID.Text = "Connecting to Server Drc, please wait...";
                else if (Properties.Settings.Default.ServerPos == "3")
                    lblServerID.Text = "Connecting to Server Dev, please wait...";
                else
                    lblServerID.Text = "Connecting to Server Event, please wait...";
            }

        }
        /// <summary>
        /// A heartbeat reply resets the missed-tick count.
        /// </summary>
        void DSetTALRANIA_OnCheckConnectStatusData(object sender, RTCheckConnectStatusEventArgs e)
        {
            Trace.WriteLine("<-- HEARTBEAT RT & MI");
            this.heartBeatCounter = 0;
        }
        /// <summary>
        /// Runs every 10 s: when connected it sends check-connect frames on both channels,
        /// otherwise it tries to reconnect.
        /// </summary>
        private void tmrHeartbeat_Tick(object sender, EventArgs e)
        {
            if (Program.AllComm.Connected)
            {
                heartBeatCounter++;
                if (heartBeatCounter >= 5)
                {
                    heartBeatCounter = 0;
                }
                Program.DSetTALRANIA.SendMICheckConnect();                
                Program.DSetTALRANIA.SendRTCheckConnectData();
                Trace.WriteLine("--> HEARTBEAT RT & MI");
            }
            else
            {
                Program.AllComm.Connect();
            }
        }

        private void FormLogOn_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.DSetTALRANIA.OnLoginData -= new EventHandler<RTLogOnEventArgs>(DSetTALRANIA_OnLoginData);
            Program.DSetTALRANIA.OnLoginDenied -= new EventHandler<RTLogOnDeniedEventArgs>(DSetTALRANIA_OnLoginDenied);
            Program.DSetTALRANIA.OnCheckConnectStatusData -= new EventHandler<RTCheckConnectStatusEventArgs>(DSetTALRANIA_OnCheckConnectStatusData);
            Program.DSetTALRANIA.OnAllStockBlock -= new EventHandler<EventArgs>(DSetTALRANIA_OnAllStockBlock);
            Program.AllComm.OnConnected -= new EventHandler<ConnectedEventArgs>(AllComm_OnConnected);
            Program.AllComm.OnDisconnected -= new EventHandler<DisconnectedEventArgs>(AllComm_OnDisconnected);

            Program.DSetTALRANIA.OnStockLoadComplete -= new EventHandler<EventArgs>(DSetTALRANIA_OnStockLoadComplete);


            // The caller reads ProgramState after the form closes. Only DSetTALRANIA_OnLoginData
            // sets LoginSuccess to true.
            if (LoginSuccess)
                Program.ProgramState = Program.eProgramState.eStRun;
            else
                Program.ProgramState = Program.eProgramState.eStStop;

        }

        /// <summary>
        /// Re-enables login, shows the server's reason and clears the password. The lower-cased
        /// reason is then matched on words: "expired" with "password" opens Form001 for the same
        /// user ID, and "download" with "latest version" stops the program and closes the form.
        /// </summary>
        private void DSetTALRANIA_OnLoginDenied(object sender, RTLogOnDeniedEventArgs e)
        {
            btnLogin.Enabled = true;
            MessageBox.Show(e.Data.Reason, "Login S-Trade", MessageBoxButtons.OK, MessageBoxIcon.Error,MessageBoxDefaultButton.Button1,MessageBoxOptions.RightAlign);
            txtPassword.Text = "";

            string s = e.Data.Reason.ToLower();
            if ((s.Contains("expired"))&&(s.Contains("password")))
            {
                Program.DSetTALRANIA.LoginData.UserId = txtUserId.Text;
                FormChild.Form001 f = new FormChild.Form001();
                f.ShowDialog();
                txtPassword.Select();
            }
            else if((s.Contains("download"))&&(s.Contains("latest version")))
            {
                Program.ProgramState = Program.eProgramState.eStStop;
                Close();
                MessageBox.Show("Please run the application again after finish downloading...");
            }
        }
        private void DSetTALRANIA_OnLoginData(object sender, RTLogOnEventArgs e)
        {
            // A reply counts only after this form has sent a logon, which is what sets
            // _LoginUserId.
            if (string.IsNullOrEmpty(_LoginUserId))
                return;
            LoginSuccess = true;

            Program.DSetTALRANIA.ClearClientData();

            Program.DSetTALRANIA.LoginData.UserId = _LoginUserId;
            Program.DSetTALRANIA.LoginData.TerminalId = _LoginTerminal;
            Program.DSetTALRANIA.LoginData.Password = _LoginPassword;
            MIDataLogOn miLogOnData = new MIDataLogOn();
            miLogOnData.UserId = _LoginUserId;
            miLogOnData.TerminalId = _LoginTerminal;
            MIFraming miFraming = new MIFraming();
            // The MI channel gets its own logon with the same user and terminal IDs that were sent
            // to remote trading.
            Program.AllComm.SendDataMI(miFraming.CreateFrame(miLogOnData, 0));

            Trace.WriteLine("", "DSetTALRANIA_OnLoginData");

            int ver = 0;
            if (Program.DSetTALRANIA.Broker.Rows.Count > 0)
                ver = Program.DSetTALRANIA.Broker[0].VersionRevision;


            Program.AddIDXIndex();
            Program.AddJSXIndexDetail();
            Program.RTradeComm.RequestAllBroker(ver);
            Program.RTradeComm.RequestInitBrokerInterface();

            Program.AddFavStock();

            // Closing runs FormClosing, which saves Stock.XML, and FormClosed, which sets eStRun
            // because LoginSuccess is true.
            Close();

        }

        /// <summary>
        /// The guards run in order: button disabled, no connection, stock not loaded. The cast
        /// truncates, so 99.9 still blocks login.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            btnLogin.Image = Properties.Resources.LoginBtnHover;
            if (btnLogin.Enabled == false)
                return;
            if (!Program.AllComm.Connected)
            {
                MessageBox.Show("You are disconnected from the server");
                return;
            }

            if ((int)stockLoader.Progress != 100)
            {
                MessageBox.Show("Please wait, The system still loading data");
                return;
            }

            // Only the login state sends a logon, and the button stays disabled until a denial
            // re-enables it.
            if (Program.ProgramState == Program.eProgramState.eStLogin)
            {
                btnLogin.Enabled = false;
                RTLogOnData rTLogOnData = new RTLogOnData();
                rTLogOnData.UserId = txtUserId.Text.ToUpper().Trim();
                rTLogOnData.Password = txtPassword.Text.Trim();
                rTLogOnData.AppCode = Program.BrokerID + "OT01";
                Microsoft.VisualBasic.Devices.ServerComputer srvCom = new Microsoft.VisualBasic.Devices.ServerComputer();
                string terminalName=(Program.CurrentIPAddress + "|" + srvCom.Name).Trim();
                // The terminal ID is at most 20 characters: a 27-character "IP|machine" name keeps
                // its first 19, then "^" is appended.
                if (terminalName.Length > 19)
                    terminalName = terminalName.Substring(0, 19);
                rTLogOnData.TerminalId = terminalName + "^";
                rTLogOnData.TradingChannel = "1";
                rTLogOnData.Version = Application.ProductVersion;

                // Copies are kept because DSetTALRANIA_OnLoginData uses these values, not the text
                // boxes.
                _LoginUserId = rTLogOnData.UserId;
                _LoginTerminal = rTLogOnData.TerminalId;
                _LoginPassword = rTLogOnData.Password;

                RemoteTradingFraming rTradingFraming = new RemoteTradingFraming();
                Program.AllComm.SendDataRT( rTradingFraming.CreateFrame(rTLogOnData, 0));

                // The saved user ID file is rewritten on every logon attempt, whether it succeeds
                // or not.
                SetSaveUserID();


            }
        }



        /// <summary>
        /// Each incoming block requests the next one from the end of the last row, so blocks keep
        /// chaining until the server stops sending. The first block also starts AddAllStockWeb
        /// once.
        /// </summary>
        private void DSetTALRANIA_OnAllStockBlock(object sender, EventArgs e)
        {
            lblLoading.Visible = true;
            pgbLoading.Visible = true;
            stockLoader.QueryAllStocksRemained();
            Trace.WriteLine("MINTA LAGI STOCK ***.................. <<<>>>");
            if (isRequestWeb)
            {
                Program.AddAllStockWeb();
                isRequestWeb = false;
            }
        }

        /// <summary>
        /// Does nothing once any stock row exists. Until then, if Progress has not changed since
        /// the last tick, the remaining stocks are requested again. Both values start at 0, so the
        /// call from Load requests at once when connected.
        /// </summary>
        private void tmrReadData_Tick(object sender, EventArgs e)
        {
            if (stockLoader.IsHasAllStock==false)
            {
                if (!lblLoading.Visible)
                {
                    lblLoading.Visible = true;
                    pgbLoading.Visible = true;
                }
                stockLoadTimer++;
                if (progress == stockLoader.Progress)
                {
                    stockLoadTimer = 0;
                    if (Program.AllComm.Connected)
                    {
                        stockLoader.QueryAllStocksRemained();
                        Trace.WriteLine("MINTA LAGI STOCK ..................... <<<>>>");
                    }
                }
                progress = stockLoader.Progress;
            }
        }

        private void txtPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) in either text box acts as a click on login.
            if (e.KeyChar == 13)
            {
                btnLogin_Click(this, new EventArgs());
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            lblLoading.Text = "Closing connection, please wait";
            Close();
        }

        /// <summary>
        /// Drag state: the press point inside the control that was clicked, the window position,
        /// and the pending offset that timerMove applies.
        /// </summary>
        private int xPos, yPos, xNew, yNew, xOrigin, yOrigin, xDelta, yDelta;
        private bool movingState;

        private void FormLogOn_MouseDown(object sender, MouseEventArgs e)
        {
            movingState = true;
            xPos = e.Location.X;
            yPos = e.Location.Y;
            xOrigin = this.Left;
            yOrigin = this.Top;
            xDelta = 0;
            yDelta = 0;
        }

        private void FormLogOn_MouseMove(object sender, MouseEventArgs e)
        {
            if (!movingState) return;
            xDelta = e.Location.X - xPos;
            yDelta = e.Location.Y-yPos;
            xNew = e.Location.X;
            yNew = e.Location.Y;
        }

        private void timerMove_Tick(object sender, EventArgs e)
        {
            // ProgressBar.Value throws outside 0..100, for example when rows exceed the expected
            // count; the catch keeps the timer running.
            if (pgbLoading.Value != (int)stockLoader.Progress)
            {
                try
                {
                    pgbLoading.Value = (int)stockLoader.Progress;
                }
                catch (Exception)
                { }
            }
            if (!movingState) return;
            // Applies the offset gathered since the last tick and then clears it, so each mouse
            // movement moves the window once.
            this.Left = xOrigin + xDelta;
            this.Top = yOrigin + yDelta;
            xOrigin = this.Left;
            yOrigin = this.Top;
            xDelta = 0;
            yDelta = 0;
        }

        private void FormLogOn_MouseUp(object sender, MouseEventArgs e)
        {
            movingState = false;
        }

        private void btnLogin_MouseEnter(object sender, EventArgs e)
        {
            btnLogin.Cursor = Cursors.Hand;
            btnLogin.Image = Properties.Resources.LoginBtnHover;
        }

        private void btnLogin_MouseLeave(object sender, EventArgs e)
        {
            btnLogin.Cursor = Cursors.Default;
            btnLogin.Image = Properties.Resources.LoginBtnNormal;
        }

        private void FormLogOn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                btnClose_Click(sender, e);
        }
        #region save userid
        /// <summary>
        /// Writes one length-prefixed string with BinaryWriter: "USERID|1" when the box is checked,
        /// otherwise "|0", which removes the user ID. The old file is deleted first.
        /// </summary>
        private void SetSaveUserID()
        {
            string path = Program.TempsPath + "\\User.log";
            string s2 = rbUserID.Checked ? (txtUserId.Text + "|1") : "|0";
            if (File.Exists(path))
                File.Delete(path);
            using (FileStream fileStream = new FileStream(path, FileMode.OpenOrCreate))
            {
                using (BinaryWriter binaryWriter = new BinaryWriter((Stream)fileStream))
                {
                    try
                    {
                        binaryWriter.Write(s2);
                    }
                    catch
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Reads the string SetSaveUserID wrote; the user ID is filled in and the password box
        /// focused only when the flag is "1". Text with no "|", or a read error, leaves the form
        /// unchanged.
        /// </summary>
        private void getSaveUserID()
        {
            string path = Program.TempsPath + "\\User.log";
            if (!File.Exists(path))
                return;
            using (FileStream fileStream = new FileStream(path, FileMode.OpenOrCreate))
            {
                using (BinaryReader binaryReader = new BinaryReader((Stream)fileStream))
                {
                    try
                    {
                        string s1 = binaryReader.ReadString();
                        string[] ss = s1.Split('|');
                        if (ss.Length < 2)
                            return;
                            
                        if (ss[1] == "1")
                        {
                            txtUserId.Text = ss[0];
                            rbUserID.Checked = true;
                            txtPassword.Select();
                        }

                        return;
                    }
                    catch
                    {
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Clicking the label toggles the checkbox beside it.
        /// </summary>
        private void lblsaveUserID_Click(object sender, EventArgs e)
        {
            if (rbUserID.Checked == true)
            {
                rbUserID.Checked = false;
            }
            else 
            {
                rbUserID.Checked = true;
            }
        }

        private void btnClose_MouseEnter(object sender, EventArgs e)
        {
            btnClose.Cursor = Cursors.Hand;
        }

        private void btnClose_MouseLeave(object sender, EventArgs e)
        {
            btnClose.Cursor = Cursors.Default;
        }

        private void lbl_LinkVast_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.brokerhome.example/");
        }

        private void lbl_LinkVast_MouseEnter(object sender, EventArgs e)
        {
            lbl_LinkVast.Cursor = Cursors.Hand;
        }

        private void lbl_LinkVast_MouseLeave(object sender, EventArgs e)
        {
            lbl_LinkVast.Cursor = Cursors.Default;
        }

        private void lblsaveUserID_MouseEnter(object sender, EventArgs e)
        {
            lblsaveUserID.Cursor = Cursors.Hand;
        }

        private void lblsaveUserID_MouseLeave(object sender, EventArgs e)
        {
            lblsaveUserID.Cursor = Cursors.Default;
        }

        /// <summary>
        /// After a Yes answer, deletes the chart settings, the cached Stock.XML and the
        /// update-check file and sets RestartRequest, which also stops FormClosing from writing
        /// Stock.XML again.
        /// </summary>
        private void pbReset_Click(object sender, EventArgs e)
        {
            string messageBoxText = "Are you sure ?";
            string caption = "Reset to default";
            MessageBoxButtons button = MessageBoxButtons.YesNo;
            if (MessageBox.Show(messageBoxText, caption, button, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == System.Windows.Forms.DialogResult.No)
                return;

            string path = Program.DynamicFolder + "ChartXSettingsX.xml";
            if (File.Exists(path))
                File.Delete(path);

            path = Program.TempsPath + "Stock.XML";
            if (File.Exists(path))
                File.Delete(path);

            path = Program.DynamicFolder + "NonExecutablesUpdateCheck.txt";
            if (File.Exists(path))
                File.Delete(path);
            Program.RestartRequest = true;
        }

        private void FormLogOn_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The stock table is cached only when rows exist, progress is exactly 100 after
                // truncation, and no reset is pending; failures are ignored so closing goes on.
                if ((Program.DSetTALRANIA.Stock.Count > 0) && ((int)stockLoader.Progress == 100) && (!Program.RestartRequest))
                {
                    if (File.Exists(Program.TempsPath + "Stock.XML"))
                        File.Delete(Program.TempsPath + "Stock.XML");
                    using (FileStream stockStream = new FileStream(Program.TempsPath + "Stock.XML", FileMode.Create))
                        Program.DSetTALRANIA.Stock.WriteXml(stockStream);
                }
            }
            catch
            {
            }
        }

        private void lblShowPassword_MouseDown(object sender, MouseEventArgs e)
        {
            // While the mouse is held, PasswordChar 0 shows the password in plain text; MouseUp
            // masks it again.
            lblShowPassword.Image = Properties.Resources.PassShow;
            txtPassword.UseSystemPasswordChar = false;
            txtPassword.PasswordChar = (char)0;
        }

        private void lblShowPassword_MouseUp(object sender, MouseEventArgs e)
        {
            lblShowPassword.Image = Properties.Resources.PassHide;
            txtPassword.UseSystemPasswordChar = true;
            txtPassword.PasswordChar = '●';

        }
        private void ShowRequired()
        {
            // FormRequired is shown without blocking when Required.log reads empty and
            // Is462Installed returns false.
            if ((WritetoText.ReadText(Program.TempsPath + "\\Required.log")=="")&&(!Program.Is462Installed()))
            {
                FormRequired frm_S = new FormRequired();
                frm_S.StartPosition = FormStartPosition.CenterScreen;
                frm_S.Show();
            }

        }


        
    }
}
