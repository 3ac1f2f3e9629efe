/*
 * The main window, an MDI parent. At load it reads the settings, fills GlobalVarible and connects
 * the device SDK so that its events reach GlobalVarible.callBack. Its menu opens the goods list,
 * for all goods or for one of the device's categories, and the restore from a backup file.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DataEntity;

namespace CarParking
{
    public partial class FrmMain : Form
    {
        public FrmMain()
        {
            InitializeComponent();
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            GlobalVarible.sysConfig = new CSystemConfig();
            GlobalVarible.sysConfig.InitParam();
            int.TryParse(GlobalVarible.sysConfig.StockIndex, out GlobalVarible.stockIndex);
            GlobalVarible.unitList = new List<string> { "个", "件", "箱", "包", "台", "套", "米", "千克" };
            GlobalVarible.callBack = new SdkEventDispatcher();
            int ret = Bt31ClientSDK.Bt31ClientSDK_Connect(GlobalVarible.callBack.OnEvent);
            if (ret != 0)
            {
                MessageBox.Show("连接设备失败！错误原因:" + sdkError.sdkErrString[ret], "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Shows form as a child of this window and brings it to the front.
        /// </summary>
        public void OpenForm(Form form)
        {
            form.MdiParent = this;
            form.Show();
            form.Activate();
        }

        private void menuAllMaterials_Click(object sender, EventArgs e)
        {
            OpenMaterials(-1);
        }

        private void OpenMaterials(int categoryIndex)
        {
            FrmMaterial frm = new FrmMaterial();
            frm.setCategoryIndex(categoryIndex);
            OpenForm(frm);
        }

        /// <summary>
        /// Lists the device's categories under the goods menu each time it opens.
        /// </summary>
        private void menuMaterials_DropDownOpening(object sender, EventArgs e)
        {
            while (menuMaterials.DropDownItems.Count > 1)
            {
                menuMaterials.DropDownItems.RemoveAt(1);
            }
            IntPtr ptr = Marshal.AllocHGlobal(50);
            for (uint i = 0; i < 32; i++)
            {
                if (Bt31ClientSDK.Bt31ClientSDK_GetCategoryName(i, ptr, 50) != 0)
                {
                    break;
                }
                int index = (int)i;
                menuMaterials.DropDownItems.Add(Marshal.PtrToStringAnsi(ptr), null, delegate { OpenMaterials(index); });
            }
            Marshal.FreeHGlobal(ptr);
        }

        private void menuRestore_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "选择备份文件";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                FrmProcess frm = new FrmProcess();
                frm.fileName = dlg.FileName;
                frm.ShowDialog(this);
                frm.Dispose();
            }
            dlg.Dispose();
        }
    }
}
