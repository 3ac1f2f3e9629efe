/*
 * Stock in or out for one goods item: shows it with its current count, takes a quantity and
 * writes the new count to the device with Bt31ClientSDK_EditMaterial. The result comes back
 * through the goods result event, like an edit; on success the open goods lists load again.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DataEntity;

namespace CarParking
{
    public partial class FrmTurnover : Form
    {
        /// <summary>
        /// The item to show and change; it must be set before the form loads, because Load reads
        /// its name, specification, count and unit, and OK uses its Id and Num.
        /// </summary>
        public Materials material;
        public int categoryIndex = -1;

        private delegate void dInvokeResult(int result);

        public FrmTurnover()
        {
            InitializeComponent();
        }

        private void FrmTurnover_Load(object sender, EventArgs e)
        {
            lblMaterial.Text = material.Name + "  " + material.Specification;
            lblCount.Text = "当前库存：" + material.Num + " " + material.Unit;
            // BESWITCH_VARIBLE_RESULT has the value of EC_SET_MATERIAL (2), the goods result
            // event. The dispatcher keeps one handler per code, so this replaces a handler any
            // other window registered for that code.
            if (GlobalVarible.callBack != null)
                GlobalVarible.callBack.RegCallFunction((int)CarParkingDefine.BT31CLIENTSDK_EVENT.BT31CLIENTSDK_EVENT_BESWITCH_VARIBLE_RESULT, turnoverCallBack);
        }

        private void FrmTurnover_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This removes whatever handler holds the code, even one another window registered
            // after this one loaded.
            if (GlobalVarible.callBack != null)
                GlobalVarible.callBack.UnRegCallFunction((int)CarParkingDefine.BT31CLIENTSDK_EVENT.BT31CLIENTSDK_EVENT_BESWITCH_VARIBLE_RESULT);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The box allows 1 to 1000000. Stock out becomes a negative change: with 5 in stock,
            // taking out 7 is refused, while taking out 3 gives -3.
            int quantity = (int)numQuantity.Value;
            if (rbOut.Checked)
            {
                if (quantity > material.Num)
                {
                    MessageBox.Show("出库数量不能大于当前库存！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                quantity = -quantity;
            }
            // The item is read again, so every other field goes back to the device unchanged.
            IntPtr pInfo = Marshal.AllocHGlobal(600);
            int ret = Bt31ClientSDK.Bt31ClientSDK_GetMaterialById(material.Id, pInfo);
            if (ret == 0)
            {
                Bt31ClientSDK.BT31CLIENTSDK_MATERIAL m = (Bt31ClientSDK.BT31CLIENTSDK_MATERIAL)Marshal.PtrToStructure(pInfo, typeof(Bt31ClientSDK.BT31CLIENTSDK_MATERIAL));
                // The change is applied to the count read just now, so 5 and -3 send 2.
                m.count += quantity;
                ret = Bt31ClientSDK.Bt31ClientSDK_EditMaterial(material.Id, m);
            }
            Marshal.FreeHGlobal(pInfo);
            if (ret != 0)
            {
                // An SDK return code past the end of the table is shown as unknown.
                MessageBox.Show("出入库失败！错误原因:" + (ret < sdkError.sdkErrString.Length ? sdkError.sdkErrString[ret] : "未知错误"), "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // OK stays disabled while the result is pending, so the change is not sent twice; a
            // failed result enables it again.
            btnOK.Enabled = false;
        }

        private int turnoverCallBack(int eventCode, int result, IntPtr pResult)
        {
            // Invoke blocks until turnoverResult, including its message box, has returned. Running
            // it on a new thread lets the SDK's callback return at once.
            System.Threading.Thread t = new System.Threading.Thread(delegate ()
            {
                this.Invoke(new dInvokeResult(turnoverResult), result);
            });
            t.Start();
            return 0;
        }

        private void turnoverResult(int result)
        {
            if (result == 0)
            {
                MessageBox.Show("出入库成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // MdiParent is set only when the window is shown as an MDI child. Each open goods
                // list reloads to show the new count.
                foreach (Form f in MdiParent.MdiChildren)
                    if (f is FrmMaterial) ((FrmMaterial)f).update();
                Close();
                return;
            }
            btnOK.Enabled = true;
            string errorString = "未知错误";
            // For example, 43 gives 43 - 40 = 3, kStockNodeNotFound's text; 47 is past
            // devErrString and stays unknown; 4 is read from sdkErrString.
            if (result >= sdkEvent.EVENT_SDK_ERR)
            {
                if (result - sdkEvent.EVENT_SDK_ERR < sdkError.devErrString.Length)
                    errorString = sdkError.devErrString[result - sdkEvent.EVENT_SDK_ERR];
            }
            else if (result < sdkError.sdkErrString.Length)
                errorString = sdkError.sdkErrString[result];
            MessageBox.Show("出入库失败！错误原因:" + errorString, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
