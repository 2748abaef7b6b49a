using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TALRANIA.SecureMultiSocket;

namespace TALRANIA.SecureMultiSocket
{
    /// <summary>
    /// A userControl for text-based communication between two
    /// ISocket
    /// ISocket does not contain texting stuff is because its
    /// original design oriented toward file transfer + instant
    /// video relaying. Besides, text messages, if already primitively 
    /// supported, would get lost when used for control messages relaying.
    /// </summary>
    public class ChatTerminal : UserControl
    {
        /// <summary>
        /// Set through the Socket property, which also attaches the receive handler.
        /// </summary>
        private ISocket _sock;

        private IContainer components;
        private TextBox tbXmt;
        private TextBox tbRcv;

        public ChatTerminal()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The socket to form this chat terminal.
        /// this Socket shall be have been set OnReceiveData with a callback 
        /// including this InsertRcvData and be logged on.
        /// </summary>
        public ISocket Socket
        {
            get { return _sock; }
            set
            {
                // The value must not be null: the receive handler is attached to it straight away.
                _sock = value;                
                _sock.OnReceiveData += 
                    new EventHandler<ReceiveEventArgs>(_sock_OnRxData);
                
            }
        }
        public void InsertRcvData(byte[] data)
        {            
            // Receive events can arrive off the UI thread. Invoke re-enters this method on the UI
            // thread and blocks the caller until the text is appended.
            if (tbRcv.InvokeRequired)
            {
                InsertRcvDataCallback dlg = new InsertRcvDataCallback(InsertRcvData);
                this.Invoke(dlg,data);
            }
            else
            {
                // Decoded as UTF-8 to match the encoding used in tbXmt_KeyPress when sending.
                string sdata = Encoding.UTF8.GetString(data);                
                tbRcv.AppendText(sdata + "\r\n");
                tbRcv.ScrollToCaret();
            }
        }

        private void _sock_OnRxData(object sender, ReceiveEventArgs e)
        {            
            // The payload is copied into an array sized exactly to Count before being handed to
            // the UI thread.
            byte[] mydata = new byte[e.ReceivedData.Count];
            e.ReceivedData.CopyTo(mydata, 0);

            this.InsertRcvData(mydata);
        }

        private void tbXmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter sends the whole box as one UTF-8 message with a trailing CRLF, then empties
            // the box for the next line.
            if (e.KeyChar == '\r')
            {
                tbXmt.Text += "\r\n";
                _sock.SendData(Encoding.UTF8.GetBytes(tbXmt.Text));
                tbXmt.Text = "";
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.tbXmt = new TextBox();
            this.tbRcv = new TextBox();
            this.SuspendLayout();
            // 
            // tbXmt
            // 
            this.tbXmt.BackColor = Color.Black;
            this.tbXmt.Dock = DockStyle.Top;
            this.tbXmt.Font = new Font("Courier New", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbXmt.ForeColor = Color.White;
            this.tbXmt.Location = new Point(0, 0);
            this.tbXmt.Name = "tbXmt";
            this.tbXmt.Size = new Size(372, 20);
            this.tbXmt.TabIndex = 0;
            this.tbXmt.KeyPress += new KeyPressEventHandler(this.tbXmt_KeyPress);
            // 
            // tbRcv
            // 
            this.tbRcv.BackColor = Color.Black;
            this.tbRcv.Dock = DockStyle.Fill;
            this.tbRcv.Font = new Font("Courier New", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbRcv.ForeColor = Color.White;
            this.tbRcv.Location = new Point(0, 20);
            this.tbRcv.Multiline = true;
            this.tbRcv.Name = "tbRcv";
            this.tbRcv.ReadOnly = true;
            this.tbRcv.ScrollBars = ScrollBars.Both;
            this.tbRcv.Size = new Size(372, 256);
            this.tbRcv.TabIndex = 1;
            // 
            // ChatTerminal
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tbRcv);
            this.Controls.Add(this.tbXmt);
            this.Name = "ChatTerminal";
            this.Size = new Size(372, 276);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
