/*
 * Modal prompt with a label, a text box and an OK button. Each static ShowInputBox overload builds
 * a new dialog, sets numeric mode and the texts, blocks in ShowDialog and then returns whatever
 * the box holds. The box takes 8 characters as designed, raised to 100 when not numeric.
 */
namespace TALRANIA.Net.CustomizedControl
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    public class InputBox : System.Windows.Forms.Form
    {
        /// <summary>
        /// When true, the KeyPress handler drops every typed character except digits and backspace
        /// (8).
        /// </summary>
        public bool IsNumeric = false;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Label lblDescription;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Private, so dialogs come only from the ShowInputBox overloads.
        /// </summary>
        private InputBox()
        {
            InitializeComponent();
        }
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.cmdOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.AcceptsReturn = true;
            this.textBox1.Location = new System.Drawing.Point(16, 56);
            this.textBox1.MaxLength = 8;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(144, 20);
            this.textBox1.TabIndex = 0;
            this.textBox1.Text = "";
            this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(16, 14);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(144, 34);
            this.lblDescription.TabIndex = 1;
            this.lblDescription.Text = "###";
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(104, 88);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(56, 24);
            this.cmdOK.TabIndex = 2;
            this.cmdOK.Text = "&OK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // InputBox
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(178, 122);
            this.ControlBox = false;
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.textBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "InputBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
        private void textBox1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter closes the form just like OK. There is no control box, and the text is
            // returned however the dialog closes.
            if (e.KeyCode == System.Windows.Forms.Keys.Return) this.Close();
        }
        private void cmdOK_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        private void textBox1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (IsNumeric == true && e.KeyChar != 8 && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        public static string ShowInputBox(bool isNumeric, string Title, string Description)
        {
            InputBox a = new InputBox();
            a.IsNumeric = isNumeric;
            if (isNumeric == false) a.textBox1.MaxLength = 100;
            a.Text = Title;
            a.lblDescription.Text = Description;
            a.ShowDialog();
            return a.textBox1.Text;
        }
        public static string ShowInputBox(bool isNumeric, string Description)
        {
            InputBox a = new InputBox();
            a.IsNumeric = isNumeric;
            if (isNumeric == false) a.textBox1.MaxLength = 100;
            a.lblDescription.Text = Description;
            a.ShowDialog();
            return a.textBox1.Text;
        }
        public static string ShowInputBox(bool isNumeric, string Title, string Description, string Default)
        {
            InputBox a = new InputBox();
            a.IsNumeric = isNumeric;
            if (isNumeric == false) a.textBox1.MaxLength = 100;
            a.Text = Title;
            // Prefills the box, so the default comes back unchanged if the user only confirms.
            a.textBox1.Text = Default;
            a.lblDescription.Text = Description;
            a.ShowDialog();
            return a.textBox1.Text;
        }
    }
}
