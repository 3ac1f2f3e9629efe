namespace CarParking
{
    partial class FrmMain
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuMaterials = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAllMaterials = new System.Windows.Forms.ToolStripMenuItem();
            this.menuData = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menuMaterials, this.menuData });
            this.menuStrip1.Name = "menuStrip1";
            // 
            // menuMaterials
            // 
            this.menuMaterials.DropDownItems.Add(this.menuAllMaterials);
            this.menuMaterials.Name = "menuMaterials";
            this.menuMaterials.Text = "物品管理";
            this.menuMaterials.DropDownOpening += new System.EventHandler(this.menuMaterials_DropDownOpening);
            // 
            // menuAllMaterials
            // 
            this.menuAllMaterials.Name = "menuAllMaterials";
            this.menuAllMaterials.Text = "全部物品";
            this.menuAllMaterials.Click += new System.EventHandler(this.menuAllMaterials_Click);
            // 
            // menuData
            // 
            this.menuData.DropDownItems.Add(this.menuRestore);
            this.menuData.Name = "menuData";
            this.menuData.Text = "数据管理";
            // 
            // menuRestore
            // 
            this.menuRestore.Name = "menuRestore";
            this.menuRestore.Text = "从备份还原...";
            this.menuRestore.Click += new System.EventHandler(this.menuRestore_Click);
            // 
            // FrmMain
            // 
            this.ClientSize = new System.Drawing.Size(1360, 720);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "物品管理";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuMaterials;
        private System.Windows.Forms.ToolStripMenuItem menuAllMaterials;
        private System.Windows.Forms.ToolStripMenuItem menuData;
        private System.Windows.Forms.ToolStripMenuItem menuRestore;
    }
}
