namespace CarParking
{
    partial class FrmTurnover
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
            this.lblMaterial = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.rbIn = new System.Windows.Forms.RadioButton();
            this.rbOut = new System.Windows.Forms.RadioButton();
            this.numQuantity = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numQuantity)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMaterial
            // 
            this.lblMaterial.AutoSize = true;
            this.lblMaterial.Location = new System.Drawing.Point(20, 20);
            this.lblMaterial.Name = "lblMaterial";
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(20, 50);
            this.lblCount.Name = "lblCount";
            // 
            // rbIn
            // 
            this.rbIn.Checked = true;
            this.rbIn.Location = new System.Drawing.Point(20, 85);
            this.rbIn.Name = "rbIn";
            this.rbIn.Size = new System.Drawing.Size(80, 24);
            this.rbIn.Text = "入库";
            // 
            // rbOut
            // 
            this.rbOut.Location = new System.Drawing.Point(110, 85);
            this.rbOut.Name = "rbOut";
            this.rbOut.Size = new System.Drawing.Size(80, 24);
            this.rbOut.Text = "出库";
            // 
            // numQuantity
            // 
            this.numQuantity.Location = new System.Drawing.Point(200, 85);
            this.numQuantity.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numQuantity.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numQuantity.Name = "numQuantity";
            this.numQuantity.Size = new System.Drawing.Size(100, 25);
            this.numQuantity.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(120, 130);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 30);
            this.btnOK.Text = "确认";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FrmTurnover
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(330, 180);
            this.Controls.Add(this.lblMaterial);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.rbIn);
            this.Controls.Add(this.rbOut);
            this.Controls.Add(this.numQuantity);
            this.Controls.Add(this.btnOK);
            this.Name = "FrmTurnover";
            this.Text = "出入库";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmTurnover_FormClosing);
            this.Load += new System.EventHandler(this.FrmTurnover_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numQuantity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblMaterial;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.RadioButton rbIn;
        private System.Windows.Forms.RadioButton rbOut;
        private System.Windows.Forms.NumericUpDown numQuantity;
        private System.Windows.Forms.Button btnOK;
    }
}
