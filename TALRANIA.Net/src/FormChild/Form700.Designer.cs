namespace TALRANIA.Net.FormChild
{
    partial class Form700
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
            this.components = new System.ComponentModel.Container();
            this.s21DSetPtr = new TALRANIA.Net.Data.S21DSet();
            this.bsLiveOrder = new System.Windows.Forms.BindingSource(this.components);
            this.gridEX1 = new Janus.Windows.GridEX.GridEX();
            this.gridEX2 = new Janus.Windows.GridEX.GridEX();
            this.grdxLiveOrder = new TALRANIA.LayoutTools.GridEXAdv();
            ((System.ComponentModel.ISupportInitialize)(this.s21DSetPtr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLiveOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdxLiveOrder)).BeginInit();
            this.SuspendLayout();
            // 
            // s21DSetPtr
            // 
            this.s21DSetPtr.DataSetName = "S21DSet";
            this.s21DSetPtr.OrderBookIdSynchronized = null;
            this.s21DSetPtr.PreOpeningTime = null;
            this.s21DSetPtr.ProgressSendStock = 490;
            this.s21DSetPtr.QuoteIdSynchronized = null;
            this.s21DSetPtr.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            this.s21DSetPtr.Session1Time = null;
            this.s21DSetPtr.Session2Time = null;
            this.s21DSetPtr.TotalSendStock = 490;
            // 
            // bsLiveOrder
            // 
            this.bsLiveOrder.DataMember = "LiveOrder";
            this.bsLiveOrder.DataSource = this.s21DSetPtr;
            // 
            // gridEX1
            // 
            this.gridEX1.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Flat;
            this.gridEX1.DataSource = this.bsLiveOrder;
            this.gridEX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEX1.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Flat;
            this.gridEX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridEX1.Location = new System.Drawing.Point(0, 0);
            this.gridEX1.Name = "gridEX1";
            this.gridEX1.SaveSettings = false;
            this.gridEX1.Size = new System.Drawing.Size(624, 312);
            this.gridEX1.TabIndex = 0;
            // 
            // gridEX2
            // 
            this.gridEX2.DataSource = this.bsLiveOrder;
            this.gridEX2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEX2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.gridEX2.GroupByBoxVisible = false;
            this.gridEX2.Location = new System.Drawing.Point(0, 0);
            this.gridEX2.Name = "gridEX2";
            this.gridEX2.SaveSettings = false;
            this.gridEX2.Size = new System.Drawing.Size(647, 273);
            this.gridEX2.TabIndex = 0;
            // 
            // grdxLiveOrder
            // 
            this.grdxLiveOrder.DataSource = this.bsLiveOrder;
            this.grdxLiveOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdxLiveOrder.Location = new System.Drawing.Point(2, 22);
            this.grdxLiveOrder.Name = "grdxLiveOrder";
            this.grdxLiveOrder.RepositoryManager = null;
            this.grdxLiveOrder.Size = new System.Drawing.Size(643, 341);
            this.grdxLiveOrder.TabIndex = 2;
            this.grdxLiveOrder.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdxLiveOrder_KeyDown);
            // 
            // Form700
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ClientSize = new System.Drawing.Size(647, 365);
            this.Controls.Add(this.grdxLiveOrder);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form700";
            this.Text = "Running Order";
            this.Load += new System.EventHandler(this.frm700_Load);
            this.Activated += new System.EventHandler(this.frm700_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frm700_FormClosed);
            this.ResizeEnd += new System.EventHandler(this.Form700_ResizeEnd);
            this.Controls.SetChildIndex(this.grdxLiveOrder, 0);
            ((System.ComponentModel.ISupportInitialize)(this.s21DSetPtr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLiveOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdxLiveOrder)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource bsLiveOrder;
        private Janus.Windows.GridEX.GridEX gridEX1;
        private Janus.Windows.GridEX.GridEX gridEX2;
        private TALRANIA.Net.Data.S21DSet s21DSetPtr;
        private TALRANIA.LayoutTools.GridEXAdv grdxLiveOrder;
    }
}
