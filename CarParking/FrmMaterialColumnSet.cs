/*
 * Column settings of the goods grid: one check box per switchable column, bit i of the current
 * stock's MaterialShow mask for grid column i + 3, as FrmMaterial.showColumn reads it. OK saves the
 * mask to the INI and closes with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace CarParking
{
    public partial class FrmMaterialColumnSet : Form
    {
        /// <summary>
        /// Grid columns from index 3 on; null marks the five custom field columns.
        /// </summary>
        private static readonly string[] columns = { "规格型号", "当前库存", "单位", "库存下限", "库存上限", "物品条码", "电子标签ID", "标签电量", null, null, null, null, null, "备注" };

        public FrmMaterialColumnSet()
        {
            InitializeComponent();
        }

        private uint Mask
        {
            get
            {
                switch (GlobalVarible.stockIndex)
                {
                    case 1: return GlobalVarible.sysConfig.MaterialShow1;
                    case 2: return GlobalVarible.sysConfig.MaterialShow2;
                    case 3: return GlobalVarible.sysConfig.MaterialShow3;
                    default: return GlobalVarible.sysConfig.MaterialShow0;
                }
            }
            set
            {
                switch (GlobalVarible.stockIndex)
                {
                    case 1: GlobalVarible.sysConfig.MaterialShow1 = value; break;
                    case 2: GlobalVarible.sysConfig.MaterialShow2 = value; break;
                    case 3: GlobalVarible.sysConfig.MaterialShow3 = value; break;
                    default: GlobalVarible.sysConfig.MaterialShow0 = value; break;
                }
            }
        }

        private void FrmMaterialColumnSet_Load(object sender, EventArgs e)
        {
            uint show = Mask;
            for (int i = 0; i < columns.Length; i++)
            {
                string name = columns[i];
                if (name == null)
                {
                    name = frmMaterialDetail.CustomName((uint)(i - 8));
                    if (name == string.Empty) name = "自定义" + (i - 7);
                }
                lstColumns.Items.Add(name, ((show >> i) & 1) != 0);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            uint show = Mask;
            for (int i = 0; i < columns.Length; i++)
            {
                if (lstColumns.GetItemChecked(i)) show |= 1u << i;
                else show &= ~(1u << i);
            }
            Mask = show;
            GlobalVarible.sysConfig.WriteMaterialShow();
            DialogResult = DialogResult.OK;
        }
    }
}
