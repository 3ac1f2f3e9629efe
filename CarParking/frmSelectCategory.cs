/*
 * Lists the device's category names for multiple choice. selectItems / selectItemsNum give the
 * indices checked at the start; OK puts the checked indices into the owner's selectCategory and
 * selectCategoryNum and closes with DialogResult.OK.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CarParking
{
    public partial class frmSelectCategory : Form
    {
        public int[] selectItems;
        public int selectItemsNum;

        public frmSelectCategory()
        {
            InitializeComponent();
        }

        private void frmSelectCategory_Load(object sender, EventArgs e)
        {
            IntPtr ptr = Marshal.AllocHGlobal(50);
            for (uint i = 0; i < 32; i++)
            {
                if (Bt31ClientSDK.Bt31ClientSDK_GetCategoryName(i, ptr, 50) != 0)
                {
                    break;
                }
                lstCategory.Items.Add(Marshal.PtrToStringAnsi(ptr));
            }
            Marshal.FreeHGlobal(ptr);
            for (int i = 0; i < selectItemsNum; i++)
            {
                if (selectItems[i] < lstCategory.Items.Count)
                {
                    lstCategory.SetItemChecked(selectItems[i], true);
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            frmEditMaterials owner = Owner as frmEditMaterials;
            owner.selectCategoryNum = 0;
            foreach (int index in lstCategory.CheckedIndices)
            {
                owner.selectCategory[owner.selectCategoryNum++] = index;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
