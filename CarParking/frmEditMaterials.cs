/*
 * Loads an existing stock item into an edit window, lets the user change it, sends the change to
 * the client library, and then waits for an asynchronous result. Load reads up to five custom
 * field names and up to 32 category names from the library, adds a label and text box for each
 * named custom field, fills the controls from material, and registers addMaterialCallBack for the
 * result event. btnOK_Click validates the input, packs it into the fixed-size byte arrays of a
 * BT31CLIENTSDK_MATERIAL, calls Bt31ClientSDK_EditMaterial and disables the button. The callback
 * later hands the result code to addMaterialResult on the UI thread, which closes the form or
 * re-enables the button. A grey fore colour on txtUp or txtLow marks a placeholder and means no
 * limit, sent as -1, and FormClosing removes the callback registration.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DataEntity;
using System.Runtime.InteropServices;

namespace CarParking
{
    /// <summary>
    /// 修改物品的窗口
    /// </summary>
    public partial class frmEditMaterials : Form
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public frmEditMaterials()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 修改物品结果反馈
        /// </summary>
        /// <param name="result">返回码</param>
        private void addMaterialResult(int result)
        {
            // Result 0 means the edit succeeded; the window closes, and FormClosing then drops the
            // callback registration.
            if (result == 0)//修改成功
            {
                MessageBox.Show(Text + "成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
            else
            {
                string errorString = "未知错误";
                // btnOK_Click disabled the button while waiting for this result, so a failure
                // re-enables it for another try.
                btnOK.Enabled = true;
                // Codes of 40 and above are looked up in devErrString after subtracting 40, and
                // lower codes in sdkErrString; for example, 43 maps to devErrString[3]. A code
                // past the end of either table keeps the fallback text.
                if (result >= sdkEvent.EVENT_SDK_ERR)//逻辑控制器返回错误
                {
                    result -= sdkEvent.EVENT_SDK_ERR;
                    if (result < sdkError.devErrString.Length)
                        errorString = sdkError.devErrString[result];
                }
                else if (result < sdkError.sdkErrString.Length)
                    errorString = sdkError.sdkErrString[result];

                MessageBox.Show(Text + "失败！错误原因:" + errorString, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// 修改物品回掉函数
        /// </summary>
        /// <param name="eventCode">回调事件</param>
        /// <param name="result">修改结果</param>
        /// <param name="pResult"></param>
        /// <returns></returns>
        private int addMaterialCallBack(int eventCode, int result, IntPtr pResult)
        {
            // The handler starts a new thread that calls Invoke, so addMaterialResult runs on the
            // UI thread, where message boxes and Close belong, while the handler itself returns 0
            // at once instead of waiting for the UI.
            System.Threading.Thread resultThread = new System.Threading.Thread(delegate()
            {
                this.Invoke(new dInvokeAddMaterial(addMaterialResult), result);
            });
            resultThread.Start();
            return 0;
        }
        /// <summary>
        /// Matches the signature of addMaterialResult so it can be passed to Invoke with the result
        /// code.
        /// </summary>
        private delegate void dInvokeAddMaterial(int result);

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 窗口加载
        /// </summary>
        private void frmEditMaterials_Load(object sender, EventArgs e)
        {
            // Five custom field slots and 32 category slots; 32 matches the bit width of the
            // UInt32 category mask.
            txtdef = new Label[5];
            txtdef_content = new TextBox[5];
            selectCategory = new int[32];
            selectCategoryNum = 0;
            customList = new List<string>();
            //添加自定义变量
            IntPtr ptr = Marshal.AllocHGlobal(50);
            for (uint i = 0; i < 5; i++)
            {
                // A failed read adds an empty name, so customList always holds exactly five
                // entries and index i matches custom slot i.
                int ret = Bt31ClientSDK.Bt31ClientSDK_GetMaterialCustom(i, ptr, 50);
                if (ret == (int)CarParkingDefine.ECARPARKING_RESULT.ECARPARKING_SUCCESSED)
                {
                    string data = Marshal.PtrToStringAnsi(ptr);
                    if (data != null)
                        customList.Add(data);
                    else
                        customList.Add("");
                }
                else
                    customList.Add("");
            }
            Marshal.FreeHGlobal(ptr);
            defCnt = 0;

            // Controls are created for all five slots, but only slots with a non-empty name are
            // placed on the form; the others stay unattached with empty label text, which
            // btnOK_Click uses to send an empty value for them.
            for (uint i = 0; i < 5; ++i)
            {
                txtdef[i] = new System.Windows.Forms.Label();
                txtdef[i].Width = 103;
                txtdef[i].Height = 25;
                txtdef[i].Tag = i.ToString();
                txtdef[i].TextAlign = System.Drawing.ContentAlignment.MiddleRight;

                txtdef_content[i] = new System.Windows.Forms.TextBox();
                txtdef_content[i].Width = 273;
                txtdef_content[i].Height = 25;
                // The 20-character limit lines up with the 20 bytes btnOK_Click copies, though a
                // multi-byte character uses more than one of those bytes.
                txtdef_content[i].MaxLength = 20;

                if (customList[(int)i] != string.Empty)
                {
                    // Shown fields stack 45 pixels apart from y 245 by visible order, not by slot;
                    // with slots 1 and 3 named, slot 1 sits at y 245 and slot 3 at y 290, and
                    // panel1 moves down and the form grows by 90 pixels.
                    this.txtdef[i].Location = new System.Drawing.Point(20, 245 + defCnt * 45);
                    this.txtdef_content[i].Location = new System.Drawing.Point(127, 245 + defCnt * 45);
                    this.txtdef[i].Text = customList[(int)i] + "：";
                    this.Controls.Add(this.txtdef[i]);
                    this.Controls.Add(this.txtdef_content[i]);
                    this.txtdef[i].BringToFront();
                    this.txtdef_content[i].BringToFront();
                    this.defCnt++;
                    this.panel1.Location = new System.Drawing.Point(panel1.Location.X, panel1.Location.Y + 45);
                    this.Height += 45;
                }
            }

            // The combo box lists GlobalVarible.unitList, and btnOK_Click sends the selected
            // index, so the unit is stored as a position in this list.
            this.comboBox1.DataSource = GlobalVarible.unitList;//物品单位

            categoryList = new List<string>();
            //添加物品类目
            ptr = Marshal.AllocHGlobal(50);
            uint j;
            int ret1;
            // Reads category names by index until the library reports no more or all 32 are tried;
            // categoryNum ends as the index where the loop stopped, for example 5 when index 5
            // returns ERR_NOMORE.
            for (j = 0; j < 32; j++)
            {
                ret1 = Bt31ClientSDK.Bt31ClientSDK_GetCategoryName(j, ptr, 50);
                if (ret1 == (int)CarParkingDefine.ECARPARKING_RESULT.ECARPARKING_ERR_NOMORE)
                    break;
                if (ret1 == (int)CarParkingDefine.ECARPARKING_RESULT.ECARPARKING_SUCCESSED)
                    categoryList.Add(Marshal.PtrToStringAnsi(ptr));
                else if (ret1 == (int)CarParkingDefine.ECARPARKING_RESULT.ECARPARKING_ERR_DATANOTREADY)
                {
                    // When the data is not ready, the form closes and returns before material is
                    // shown and before the callback is registered.
                    MessageBox.Show("数据未准备好！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Marshal.FreeHGlobal(ptr);
                    Close();
                    return;
                }
            }
            Marshal.FreeHGlobal(ptr);
            categoryNum = j;

            // material must be assigned by the caller before the form loads; without it the fields
            // stay blank, while btnOK_Click still reads material.Id.
            if (material != null)//修改
            {
                //刷新自定义变量
                txtdef_content[0].Text = material.Custom0;
                txtdef_content[1].Text = material.Custom1;
                txtdef_content[2].Text = material.Custom2;
                txtdef_content[3].Text = material.Custom3;
                txtdef_content[4].Text = material.Custom4;

                this.txtName.Text = material.Name;//名称
                this.txtCode.Text = material.BarCode;//条码
                this.txtMark.Text = material.Mark;//备注
                // A tag ID of 0 means none and shows as an empty box; btnOK_Click maps an empty
                // box back to 0.
                if (material.RfId != 0)//RFID
                    this.txtRFID.Text = material.RfId.ToString();
                else
                    this.txtRFID.Text = string.Empty;
                this.txtSpec.Text = material.Specification;//规格型号
                // A negative limit means none, so the box shows a grey placeholder that
                // btnOK_Click turns back into -1. The text is set before the colour, so the
                // TextChanged handler still sees a black box with text and leaves it alone.
                if (material.MaxNum >= 0)//库存上限
                    this.txtUp.Text = material.MaxNum.ToString();
                else
                {
                    this.txtUp.Text = "   上限";
                    this.txtUp.ForeColor = Color.Gray;
                }
                if (material.MinNum >= 0)//库存下限
                    this.txtLow.Text = material.MinNum.ToString();
                else
                {
                    this.txtLow.Text = "   下限";
                    this.txtLow.ForeColor = Color.Gray;
                }
                // Each set bit i of CategoryMask is a category index; mask 5 (bits 0 and 2)
                // records indices 0 and 2 in selectCategory and shows their names joined by a
                // comma. Bits beyond the end of categoryList are neither recorded nor named.
                selectCategoryNum = 0;//物品类目
                for (uint i = 0; i < 32; i++)
                {
                    if ((material.CategoryMask & ((UInt32)(1 << (int)i))) != 0)
                    {
                        if (txtCategory.Text != string.Empty)
                            txtCategory.Text += ",";
                        if (i < categoryList.Count)
                        {
                            selectCategory[selectCategoryNum] = (int)i;
                            selectCategoryNum++;
                            txtCategory.Text += categoryList[(int)i];
                        }
                    }
                }
                // Selects the unit by matching the stored unit text against unitList; without a
                // match, this loop leaves the selection unchanged.
                for (uint i = 0; i < GlobalVarible.unitList.Count; i++)
                {
                    if (material.Unit == GlobalVarible.unitList[(int)i])
                    {
                        comboBox1.SelectedIndex = (int)i;
                        break;
                    }
                }
            }
            // Registers addMaterialCallBack for the result event, so the outcome of the edit
            // started in btnOK_Click reaches this form.
            if (GlobalVarible.callBack != null)
                GlobalVarible.callBack.RegCallFunction((int)CarParkingDefine.BT31CLIENTSDK_EVENT.BT31CLIENTSDK_EVENT_BESWITCH_VARIBLE_RESULT, new Bt31ClientSDK.Bt31ClientSDK_Event_CallBack(this.addMaterialCallBack));//注册反馈函数
        }

        private void frmAddMaterials_ConentDelClick(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 修改物品
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Checks run in this order and stop at the first failure: a name is present, the tag
            // ID is not 0, and at least one category is chosen.
            if (this.txtName.Text.Trim() == "")//判断合法性
            {
                MessageBox.Show("请输入物品名称！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txtName.Focus();
                return;
            }
            if (txtRFID.Text.Trim() == "0")
            {
                MessageBox.Show("标签ID不能为0！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txtRFID.Focus();
                return;
            }
            if (txtCategory.Text.Trim() == "")
            {
                MessageBox.Show("请选择物品分类！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Every text field goes into a fixed-size byte array encoded with the system ANSI code
            // page; each array keeps at least its last byte zero.
            Bt31ClientSDK.BT31CLIENTSDK_MATERIAL m = new Bt31ClientSDK.BT31CLIENTSDK_MATERIAL();
            m.barCode = new byte[31];
            //物品条码
            byte[] codeByte = Encoding.Default.GetBytes(this.txtCode.Text.Trim());
            if (codeByte != null)
                for (int i = 0; i < codeByte.Length; i++)
                {
                    if (i >= 30)
                        break;
                    m.barCode[i] = codeByte[i];
                }
            m.count = this.material.Num;
            m.catetoryMask = 0;//物品分类
            m.unit = (byte)comboBox1.SelectedIndex;//物品单位
            // This local string array shadows the selectCategory field. The mask is rebuilt from
            // the displayed names: each name sets the bit of its first match in categoryList, so
            // with categories A, B, C and text "A,C" the mask is 5. A name that matches nothing
            // adds no bit.
            string[] selectCategory = txtCategory.Text.Trim().Split(',');
            for (int i = 0; i < selectCategory.Length; i++)
            {
                for (int j = 0; j < categoryNum; j++)
                {
                    if (selectCategory[i] == categoryList[j])
                    {
                        m.catetoryMask |= (UInt32)(1 << j);
                        break;
                    }
                }
            }
            // A grey box is the placeholder and sends -1 for no limit; otherwise the text must
            // parse as a non-negative int.
            if (txtUp.ForeColor == Color.Gray)//库存上下限
                m.countMax = -1;
            else
            {
                try
                {
                    m.countMax = int.Parse(this.txtUp.Text.Trim());
                }
                catch (Exception)
                {
                    MessageBox.Show("请输入正确的库存上限！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtUp.Focus();
                    return;
                }
                if (m.countMax < 0)
                {
                    MessageBox.Show("库存上限不能小于0！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtUp.Focus();
                    return;
                }
            }

            if (txtLow.ForeColor == Color.Gray)
                m.countMin = -1;
            else
            {
                try
                {
                    m.countMin = int.Parse(this.txtLow.Text.Trim());
                }
                catch (Exception)
                {
                    MessageBox.Show("请输入正确的库存下限！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtLow.Focus();
                    return;
                }
                if (m.countMin < 0)
                {
                    MessageBox.Show("库存下限不能小于0！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtLow.Focus();
                    return;
                }
            }

            // The lower limit may not exceed the upper one, but the comparison applies only when
            // both are above zero: lower 10 with upper 5 fails, while lower 10 with upper 0 or -1
            // passes.
            if (m.countMin > 0 && m.countMax > 0 && m.countMin > m.countMax)
            {
                MessageBox.Show("库存下限不能大于库存上限", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txtLow.Focus();
                return;
            }

            // Each custom value takes at most 20 bytes of its 21-byte array. It is sent only when
            // its slot has a label text, which Load gives only to named slots, and non-empty
            // trimmed content; otherwise the array stays all zero.
            m.custom0 = new byte[21];
            m.custom1 = new byte[21];
            m.custom2 = new byte[21];
            m.custom3 = new byte[21];
            m.custom4 = new byte[21];
            m.custom0[0] = 0;//填入修改自定义变量
            if (txtdef[0].Text.Trim() != string.Empty && txtdef_content[0].Text.Trim() != string.Empty)
            {
                byte[] defByte = Encoding.Default.GetBytes(this.txtdef_content[0].Text.Trim());
                if (defByte != null)
                    for (int i = 0; i < defByte.Length; i++)
                    {
                        if (i >= 20)
                            break;
                        m.custom0[i] = defByte[i];
                    }
            }
            m.custom1[0] = 0;
            if (txtdef[1].Text.Trim() != string.Empty && txtdef_content[1].Text.Trim() != string.Empty)
            {
                byte[] defByte = Encoding.Default.GetBytes(this.txtdef_content[1].Text.Trim());
                if (defByte != null)
                    for (int i = 0; i < defByte.Length; i++)
                    {
                        if (i >= 20)
                            break;
                        m.custom1[i] = defByte[i];
                    }
            }
            m.custom2[0] = 0;
            if (txtdef[2].Text.Trim() != string.Empty && txtdef_content[2].Text.Trim() != string.Empty)
            {
                byte[] defByte = Encoding.Default.GetBytes(this.txtdef_content[2].Text.Trim());
                if (defByte != null)
                    for (int i = 0; i < defByte.Length; i++)
                    {
                        if (i >= 20)
                            break;
                        m.custom2[i] = defByte[i];
                    }
            }
            m.custom3[0] = 0;
            if (txtdef[3].Text.Trim() != string.Empty && txtdef_content[3].Text.Trim() != string.Empty)
            {
                byte[] defByte = Encoding.Default.GetBytes(this.txtdef_content[3].Text.Trim());
                if (defByte != null)
                    for (int i = 0; i < defByte.Length; i++)
                    {
                        if (i >= 20)
                            break;
                        m.custom3[i] = defByte[i];
                    }
            }
            m.custom4[0] = 0;
            if (txtdef[4].Text.Trim() != string.Empty && txtdef_content[4].Text.Trim() != string.Empty)
            {
                byte[] defByte = Encoding.Default.GetBytes(this.txtdef_content[4].Text.Trim());
                if (defByte != null)
                    for (int i = 0; i < defByte.Length; i++)
                    {
                        if (i >= 20)
                            break;
                        m.custom4[i] = defByte[i];
                    }
            }
            // Notes take up to 250 of 251 bytes, and specification and name up to 30 of 31; longer
            // input is cut at that byte count.
            m.mark = new byte[251];
            //备注
            byte[] markByte = Encoding.Default.GetBytes(this.txtMark.Text.Trim());
            if (markByte != null)
                for (int i = 0; i < markByte.Length; i++)
                {
                    if (i >= 250)
                        break;
                    m.mark[i] = markByte[i];
                }
            m.specification = new byte[31];
            //规格型号
            byte[] specByte = Encoding.Default.GetBytes(this.txtSpec.Text.Trim());
            if (specByte != null)
                for (int i = 0; i < specByte.Length; i++)
                {
                    if (i >= 30)
                        break;
                    m.specification[i] = specByte[i];
                }
            m.name = new byte[31];
            //名称
            byte[] nameByte = Encoding.Default.GetBytes(this.txtName.Text.Trim());
            if (nameByte != null)
                for (int i = 0; i < nameByte.Length; i++)
                {
                    if (i >= 30)
                        break;
                    m.name[i] = nameByte[i];
                }
            // An empty box sends tag ID 0; text that fails to parse as UInt32 is refused.
            if (txtRFID.Text == string.Empty)//RFId
                m.lableId = 0;
            else
            {
                try
                {
                    m.lableId = UInt32.Parse(txtRFID.Text.Trim());
                }
                catch (Exception)
                {
                    MessageBox.Show("请输入正确的标签ID！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtRFID.Focus();
                    return;
                }
            }
            int ret = 0;
            // A non-zero return is shown from sdkErrString with the button left enabled. Success
            // disables the button until the callback result reaches addMaterialResult, which
            // re-enables it on failure.
            ret = SendMaterial(m);//修改物品
            if (ret != (int)CarParkingDefine.ECARPARKING_RESULT.ECARPARKING_SUCCESSED)
            {
                string errorString = "未知错误";
                if (ret < sdkError.sdkErrString.Length)
                    errorString = sdkError.sdkErrString[ret];
                MessageBox.Show(Text + "失败！错误原因:" + errorString, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            this.btnOK.Enabled = false;
        }

        /// <summary>
        /// Sends the item to the device; its result comes back through addMaterialCallBack.
        /// </summary>
        protected virtual int SendMaterial(Bt31ClientSDK.BT31CLIENTSDK_MATERIAL m)
        {
            return Bt31ClientSDK.Bt31ClientSDK_EditMaterial(this.material.Id, m);
        }

        private void frmEditMaterials_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removes the registration made in Load, so this form's handler is no longer
            // registered for later results.
            if (GlobalVarible.callBack != null)
                GlobalVarible.callBack.UnRegCallFunction((int)CarParkingDefine.BT31CLIENTSDK_EVENT.BT31CLIENTSDK_EVENT_BESWITCH_VARIBLE_RESULT);
        }
        /// <summary>
        /// 选择物品类目
        /// </summary>
        private void btnCategory_Click(object sender, EventArgs e)
        {
            // The dialog is seeded with the currently selected category indices, up to 32.
            frmSelectCategory f = new frmSelectCategory();
            f.selectItems = new int[32];
            int i;
            for (i = 0; i < selectCategoryNum; i++)
            {
                f.selectItems[i] = selectCategory[i];
            }
            f.selectItemsNum = selectCategoryNum;
            if (DialogResult.OK == f.ShowDialog(this))
            {
                // The text is rebuilt from this form's public selectCategory and
                // selectCategoryNum, not from f. Names are joined by commas with none after the
                // last, and btnOK_Click later turns these names back into the mask.
                txtCategory.Text = "";
                for (i = 0; i < selectCategoryNum; i++)
                {
                    txtCategory.Text += categoryList[selectCategory[i]];
                    if (i + 1 < selectCategoryNum)
                        txtCategory.Text += ",";
                }
            }
            f.Dispose();
        }

        private void btnScan_Click(object sender, EventArgs e)
        {
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Entering a grey box replaces the padded placeholder from Load with the bare
        /// two-character placeholder, which TextChanged keeps grey because it still contains the
        /// placeholder and is not longer than two characters.
        /// </summary>
        private void txtLow_Enter(object sender, EventArgs e)
        {
            if (txtLow.ForeColor == Color.Gray)//当库存下限文本框里面为占位符时
            {
                txtLow.Text = "下限";
            }
        }

        /// <summary>
        /// While the box is grey, its text is treated as the placeholder plus typed input. Typing 5
        /// after the placeholder gives three characters; the first occurrence of each placeholder
        /// character is removed, leaving 5, then the colour turns black and the caret moves to the
        /// end. A failed removal is ignored. When a black box is emptied, the grey placeholder
        /// returns, which means no limit.
        /// </summary>
        private void txtLow_TextChanged(object sender, EventArgs e)
        {
            if (txtLow.ForeColor == Color.Gray)//当库存下限文本框里面为占位符时
            {
                if (txtLow.Text != "" && txtLow.Text.IndexOf("下限") < 0)//若是文本框内容与占位符相连，则视为输入数据
                {
                    txtLow.ForeColor = Color.Black;
                }
                if (txtLow.Text.Length > 2)//若为三位数则去除前面的占位符只留下后面的数值
                {
                    try
                    {
                        txtLow.Text = txtLow.Text.Remove(txtLow.Text.IndexOf("下"), 1);
                        txtLow.Text = txtLow.Text.Remove(txtLow.Text.IndexOf("限"), 1);
                    }
                    catch (Exception)
                    {
                    }
                    txtLow.ForeColor = Color.Black;
                    txtLow.Select(txtLow.Text.Length, 0);
                }
            }
            else
                if (txtLow.Text == "")//当库存下限文本框里面没有值时，写入占位符
                {
                    txtLow.Text = "下限";
                    txtLow.ForeColor = Color.Gray;
                }
        }

        /// <summary>
        /// Same placeholder handling as txtLow_TextChanged, applied to the upper limit.
        /// </summary>
        private void txtUp_TextChanged(object sender, EventArgs e)
        {
            if (txtUp.ForeColor == Color.Gray)
            {
                if (txtUp.Text != "" && txtUp.Text.IndexOf("上限") < 0)
                {
                    txtUp.ForeColor = Color.Black;
                }
                if (txtUp.Text.Length > 2)
                {
                    try
                    {
                        txtUp.Text = txtUp.Text.Remove(txtUp.Text.IndexOf("上"), 1);
                        txtUp.Text = txtUp.Text.Remove(txtUp.Text.IndexOf("限"), 1);
                    }
                    catch (Exception)
                    {
                    }
                    txtUp.ForeColor = Color.Black;
                    txtUp.Select(txtUp.Text.Length, 0);
                }
            }
            else
                if (txtUp.Text == "")
                {
                    txtUp.Text = "上限";
                    txtUp.ForeColor = Color.Gray;
                }
        }
        /// <summary>
        /// Same as txtLow_Enter, restoring the bare upper-limit placeholder while the box is grey.
        /// </summary>
        private void txtUp_Enter(object sender, EventArgs e)
        {
            if (txtUp.ForeColor == Color.Gray)//当库存上限文本框里面为占位符时
            {
                txtUp.Text = "上限";
            }
        }

        private void txtDef0_Click(object sender, EventArgs e)
        {

        }

        private void frmAddMaterial_defClick(object sender, EventArgs e)
        {
            
        }

        private void txtDef0_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
