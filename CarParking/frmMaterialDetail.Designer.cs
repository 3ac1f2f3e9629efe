namespace CarParking
{
    partial class frmMaterialDetail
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
            this.lvDetail = new System.Windows.Forms.ListView();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvDetail
            // 
            this.lvDetail.Columns.Add("项目", 120);
            this.lvDetail.Columns.Add("内容", 330);
            this.lvDetail.FullRowSelect = true;
            this.lvDetail.Location = new System.Drawing.Point(12, 12);
            this.lvDetail.Name = "lvDetail";
            this.lvDetail.Size = new System.Drawing.Size(460, 360);
            this.lvDetail.TabIndex = 0;
            this.lvDetail.View = System.Windows.Forms.View.Details;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(197, 385);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 30);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "关闭";
            // 
            // frmMaterialDetail
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(484, 427);
            this.Controls.Add(this.lvDetail);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMaterialDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "物品详情";
            this.Load += new System.EventHandler(this.frmMaterialDetail_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView lvDetail;
        private System.Windows.Forms.Button btnClose;
    }
}
