/*
 * Shows the fields of one goods item, read-only.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DataEntity;

namespace CarParking
{
    public partial class frmMaterialDetail : Form
    {
        /// <summary>
        /// Must be assigned before the form is shown, since the Load handler reads its fields to
        /// fill the rows.
        /// </summary>
        public Materials material;

        public frmMaterialDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Name of goods custom field index as the device holds it; empty when unnamed or unread.
        /// </summary>
        public static string CustomName(uint index)
        {
            // The 50-byte unmanaged buffer matches the size passed to the SDK call, and it is
            // freed after the call whatever the call returns.
            IntPtr ptr = Marshal.AllocHGlobal(50);
            string name = string.Empty;
            // A nonzero return leaves the name empty, which the Load loop treats as an unnamed
            // field and skips.
            if (Bt31ClientSDK.Bt31ClientSDK_GetMaterialCustom(index, ptr, 50) == 0)
            {
                name = Marshal.PtrToStringAnsi(ptr) ?? string.Empty;
            }
            Marshal.FreeHGlobal(ptr);
            return name;
        }

        private void frmMaterialDetail_Load(object sender, EventArgs e)
        {
            // Indexed by custom field number, so customs[i] pairs with CustomName(i) in the loop
            // below.
            string[] customs = { material.Custom0, material.Custom1, material.Custom2, material.Custom3, material.Custom4 };
            AddRow("物品名称", material.Name);
            AddRow("规格型号", material.Specification);
            AddRow("当前库存", material.Num.ToString());
            AddRow("单位", material.Unit);
            AddRow("库存下限", material.StrMinNum);
            AddRow("库存上限", material.StrMaxNum);
            AddRow("物品条码", material.BarCode);
            AddRow("电子标签ID", material.StrRfId);
            AddRow("标签电量", material.StrState);
            // Only custom fields the device names get a row, placed between the fixed rows and the
            // remark; with only field 1 named, one row shows that name beside Custom1.
            for (uint i = 0; i < 5; i++)
            {
                string name = CustomName(i);
                if (name != string.Empty)
                {
                    AddRow(name, customs[i]);
                }
            }
            AddRow("备注", material.Mark);
        }

        private void AddRow(string field, string value)
        {
            // The field name goes in the first column and the value in the second sub-item.
            lvDetail.Items.Add(new ListViewItem(new string[] { field, value }));
        }
    }
}
