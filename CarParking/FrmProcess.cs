/*
 * Restores a backup file onto the device through a step-by-step state machine with two drivers. On
 * load, the file is parsed into four in-memory lists: categories, goods records, five goods
 * remarks and three bill remarks. The device callbacks for the relevant events are then registered
 * and a 100 ms timer is started in state 1. Each device completion event is marshalled onto the UI
 * thread and handled by restoreResult, which advances m_index and m_state and sends the next item,
 * so an item goes out only after the previous one is acknowledged. The timer acts as a watchdog:
 * it sends the initial clear-stock command, resends the current item when about 3 seconds pass
 * without an acknowledgement, and gives up after five sends. m_state, m_index, m_retry and
 * m_timeout are shared by both paths, and closing the form unregisters the callbacks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace CarParking
{
    public partial class FrmProcess : Form
    {
        /// <summary>
        /// Filled by FrmProcess_Load from the backup file and then only read. Categories are sent
        /// in state 2, goods remarks in state 4 and bill remarks in state 5, each indexed by
        /// m_index.
        /// </summary>
        private List<string> categoryList = null;
        private List<string> materialCustom = null;
        private List<string> billCustom = null;
        /// <summary>
        /// Goods records parsed from fixed 474-byte blocks of the file and sent one by one in state
        /// 3.
        /// </summary>
        private List<Bt31ClientSDK.BT31CLIENTSDK_MATERIAL> materialList;

        bool flagOk = false;
        /// <summary>
        /// Counts 100 ms timer ticks since the last send or acknowledgement. The timer acts once it
        /// reaches 30, then resets it to 0.
        /// </summary>
        int m_timeout = 0;

        bool error;

        /// <summary>
        /// Path of the backup to read; it has to be set before the form is shown, because
        /// FrmProcess_Load opens it straight away.
        /// </summary>
        public string fileName;
        /// <summary>
        /// States 1 to 5 advance only in restoreResult (on an acknowledgement) or in timer1_Tick
        /// (when an index runs past its list). States 0 and 6 make every tick return at once.
        /// </summary>
        private int m_state = 0;//0：无还原，1：发送清空库存，2: 发送分类，3发送品名，4发送品名备注，5发送单据备注 6还原完成    
        /// <summary>
        /// Position of the item currently awaiting acknowledgement in the list for the current
        /// state. It is reset to 0 on every state change.
        /// </summary>
        private int m_index = 0;
        /// <summary>
        /// Reset to 0 whenever an item is acknowledged, so the limit of five sends in timer1_Tick
        /// applies to each item separately.
        /// </summary>
        private int m_retry = 0; //重试次数

        public FrmProcess()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Matches restoreResult so that eventSDK_CallBack can pass it to Control.Invoke with the
        /// result boxed in an object array.
        /// </summary>
        delegate void dInvokeRestore(int result);
        /// <summary>
        /// Runs on the UI thread for every registered device event, whatever its event code, and
        /// decides what to do from m_state alone. A nonzero result other than 65 shows an error and
        /// closes the form. Otherwise the current item counts as acknowledged: m_index moves on and
        /// the next item, or the first item of the next state, is sent. A send returning 0 or 5
        /// counts as accepted and waits for the next event. Any other return code stops the timer
        /// and asks whether to continue; if the user agrees, m_timeout is set to 5 so the resend
        /// comes after 25 more ticks rather than 30.
        /// </summary>
        private void restoreResult(int result)
        {
            // Every answer restarts the watchdog count, so the next item gets a full 30 ticks
            // before a resend.
            m_timeout = 0;
            if (result != 0)
            {
                string str = string.Empty;
                // The result 65 is handled apart from the other nonzero results: only in state 3
                // does it advance to the next goods record, and nothing more is done for it. In any
                // other state it falls through to the normal state handling below.
                if (result == 65)
                {
                    if (m_state == 3)
                    {
                        // s1 is the percentage reached when the category phase ended, 2 plus half
                        // the category count, at most 92. For example, 10 categories give s1 = 7.
                        int s1 = Math.Min(2 + (categoryList.Count >> 1), 92);
                        m_index++;
                        // Spreads the goods phase linearly from s1 up to a cap of 92. With s1 = 7
                        // and 100 goods, m_index = 9 gives 7 + 10 * 85 / 100 = 15 (integer
                        // division).
                        progressBar1.Value = (s1 + (m_index + 1) * (92 - s1) / materialList.Count > 92) ? 92 : s1 + (m_index + 1) * (92 - s1) / materialList.Count;
                        label1.Text = "正在还原 " + progressBar1.Value.ToString() + "%";
                        if (m_index >= materialList.Count)
                        {
                            // The first goods remark goes out on the next timeout.
                            m_index = 0;
                            m_state = 4;
                        }
                        else
                        {
                            int iRes = Bt31ClientSDK.Bt31ClientSDK_AddMaterial(materialList[m_index]);
                            m_retry = 0;
                            if ((iRes == 0) || (iRes == 5))
                            {
                            }
                            else
                            {
                                timer1.Stop();
                                if (iRes < sdkError.sdkErrString.Length)
                                {
                                    str = sdkError.sdkErrString[iRes];
                                }
                                else
                                {
                                    str = string.Empty;
                                }
                                if (MessageBox.Show("还原数据出错：" + str + ", 是否继续还原?", "请确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                                {
                                    Close();
                                }
                                else
                                {
                                    m_timeout = 5;
                                    timer1.Start();
                                }
                            }

                        }
                        return;
                    }
                
                }
                else
                {
                    // Results at or above EVENT_SDK_ERR carry a device error code offset by that
                    // constant. The offset is removed, and the remainder indexes devErrString
                    // instead of sdkErrString.
                    if (result >= sdkEvent.EVENT_SDK_ERR)
                    {
                        result -= sdkEvent.EVENT_SDK_ERR;
                        if (result < sdkError.devErrString.Length)
                        {
                            str = sdkError.devErrString[result];
                        }
                        else
                        {
                            str = string.Empty;
                        }
                        if ((m_state == 2) && (result == sdkDevErr.kStockNodeMaxCat))
                        {
                            error = true;
                        }
                        if ((m_state == 3) && (result == sdkDevErr.kStockNodeMaxGoods))
                        {
                            error = true;
                        }

                    }
                    else if (result < sdkError.sdkErrString.Length)
                    {
                        // Results below EVENT_SDK_ERR index sdkErrString directly when in range;
                        // otherwise the message text stays empty.
                        str = sdkError.sdkErrString[result];
                    }
                    MessageBox.Show("还原数据出错：" + str + "， 请稍后重试!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Closing here triggers FrmProcess_FormClosing, which unregisters the
                    // callbacks so no further events reach this handler.
                    Close();
                    return;
                }
            }



            // Guards the state machine, because timer1_Tick reads and changes the same m_state and
            // m_index fields under the same lock.
            lock (categoryList)
            {
                // State 1 means the clear-stock command sent by the timer has been acknowledged,
                // so the restore moves to categories and sends category 0 at once.
                if (m_state == 1)
                {
                    progressBar1.Value = 2;
                    label1.Text = "正在还原 " + progressBar1.Value.ToString() + "%";
                    m_state = 2;
                    m_index = 0;
                    m_retry = 0;
                    // With no categories nothing is sent, and the timer moves on to the goods.
                    int iRes = m_index < categoryList.Count ? Bt31ClientSDK.Bt31ClientSDK_AddCategory(categoryList[m_index]) : 0;
                    if ((iRes == 0) || (iRes == 5))
                    {
                    }
                    else
                    {
                        timer1.Stop();
                        string errorStr;
                        if (iRes < sdkError.sdkErrString.Length)
                        {
                            errorStr = sdkError.sdkErrString[iRes];
                        }
                        else
                        {
                            errorStr = string.Empty;
                        }
                        if (MessageBox.Show("还原数据出错：" + errorStr + ", 是否继续还原?", "请确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                        {
                            Close();
                        }
                        else
                        {
                            m_timeout = 5;
                            timer1.Start();
                        }
                    }
                }
                else if (m_state == 2)
                {
                    m_index++;
                    // Category progress rises by one percent for every two acknowledged
                    // categories, up to 92. For example, 20 categories take the bar from 2 to 12.
                    progressBar1.Value = Math.Min(2 + (m_index >> 1), 92);
                    label1.Text = "正在还原 " + progressBar1.Value.ToString() + "%";
                    m_retry = 0;
                    // After the last category, the first goods record is sent in the same call, so
                    // no timer wait falls between the phases.
                    if (m_index >= categoryList.Count)
                    {
                        m_index = 0;
                        m_state = 3;
                        // With no goods nothing is sent, and the timer moves on to the remarks.
                        int iRes = m_index < materialList.Count ? Bt31ClientSDK.Bt31ClientSDK_AddMaterial(materialList[m_index]) : 0;
                        if ((iRes == 0) || (iRes == 5))
                        {
                        }
                        else
                        {
                            timer1.Stop();
                            string errorStr;
                            if (iRes < sdkError.sdkErrString.Length)
                            {
                                errorStr = sdkError.sdkErrString[iRes];
                            }
                            else
                            {
                                errorStr = string.Empty;
                            }
                            if (MessageBox.Show("还原数据出错：" + errorStr + ", 是否继续还原?", "请确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                            {
                                Close();
                            }
                            else
                            {
                                m_timeout = 5;
                                timer1.Start();
                            }
                        }
                    }
                    else
                    {
                        int iRes = Bt31ClientSDK.Bt31ClientSDK_AddCategory(categoryList[m_index]);
                        if ((iRes == 0) || (iRes == 5))
                        {

                        }
                        else
                        {
                            timer1.Stop();
                            string errorStr;
                            if (iRes < sdkError.sdkErrString.Length)
                            {
                                errorStr = sdkError.sdkErrString[iRes];
                            }
                            else
                            {
                                errorStr = string.Empty;
                            }
                            if (MessageBox.Show("还原数据出错：" + errorStr + ", 是否继续还原?", "请确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                            {
                                Close();
                            }
                            else
                            {
                                m_timeout = 5;
                                timer1.Start();
                            }
                        }
                    }
                }
                else if (m_state == 3)
                {
                    // Uses the same formula as the state-3 handling of result 65 above, so both
                    // paths draw the same progress.
                    int s1 = Math.Min(2 + (categoryList.Count >> 1), 92);
                    m_index++;
                    m_retry = 0;
                    progressBar1.Value = (s1 + (m_index + 1) * (92 - s1) / materialList.Count > 92) ? 92 : s1 + (m_index + 1) * (92 - s1) / materialList.Count;
                    label1.Text = "正在还原 " + progressBar1.Value.ToString() + "%";
                    if (m_index >= materialList.Count)
                    {
                        m_index = 0;
                        m_state = 4;
                        // Goods remarks are sent by slot number, so the index passed to the device
                        // is also the remark's position 0 to 4.
                        int iRes = Bt31ClientSDK.Bt31ClientSDK_SetMaterialCustom((UInt32)m_index, materialCustom[m_index]);
                        if ((iRes == 0) || (iRes == 5))
                        {
                        }
                        else
                        {
                            timer1.Stop();
                            string errorStr;
                            if (iRes < sdkError.sdkErrString.Length)
                            {
                                errorStr = sdkError.sdkErrString[iRes];
                            }
                            else
                            {
                                errorStr = string.Empty;
                            }
                            if (MessageBox.Show("还原数据出错：" + errorStr + ", 是否继续还原?", "请确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                            {
                                Close();
                            }
                            else
                            {
                                m_timeout = 5;
                                timer1.Start();
                            }
                        }
                    }
                    else
                    {
                        int iRes = Bt31ClientSDK.Bt31ClientSDK_AddMaterial(materialList[m_index]);

                        if ((iRes == 0) || (iRes == 5))
                        {

                        }
                        else
                        {
                            timer1.Stop();
                            string errorStr;
                            if (iRes < sdkError.sdkErrString.Length)
                            {
                                errorStr = sdkError.sdkErrString[iRes];
                            }
                            else
                            {
                                errorStr = string.Empty;
                            }
                            if (MessageBox.Show("还原数据出错：" + errorStr + ", 是否继续还原?", "请确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                            {
                                Close();
                            }
                            else
                            {
                                m_timeout = 5;
                                timer1.Start();
                            }
                        }
                    }
                }
                else if (m_state == 4)
                {
                    // The goods-remark phase occupies 93 to 97 percent, one step per remark.
                    m_index++;
                    m_retry = 0;
                    progressBar1.Value = 92 + m_index;
                    label1.Text = "正在还原 " + progressBar1.Value.ToString() + "%";

                    // The fixed count 5 matches the five goods remarks that FrmProcess_Load reads
                    // into materialCustom.
                    if (m_index >= 5)
                    {
                        m_index = 0;
                        m_state = 5;
                        // Bill remark slot 0 is sent as soon as the fifth goods remark is
                        // acknowledged.
                        int iRes = Bt31ClientSDK.Bt31ClientSDK_SetBillCustom((UInt32)m_index, billCustom[m_index]);
                        if ((iRes == 0) || (iRes == 5))
                        {
                        }
                        else
                        {
                            timer1.Stop();
                            string errorStr;
                            if (iRes < sdkError.sdkErrString.Length)
                            {
                                errorStr = sdkError.sdkErrString[iRes];
                            }
                            else
                            {
                                errorStr = string.Empty;
                            }
                            if (MessageBox.Show("还原数据出错：" + errorStr + ", 是否继续还原?", "请确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                            {
                                Close();
                            }
                            else
                            {
                                m_timeout = 5;
                                timer1.Start();
                            }
                        }
                    }
                    else
                    {
                        int iRes = Bt31ClientSDK.Bt31ClientSDK_SetMaterialCustom((UInt32)m_index, materialCustom[m_index]);
                        if ((iRes == 0) || (iRes == 5))
                        {

                        }
                        else
                        {
                            timer1.Stop();
                            string errorStr;
                            if (iRes < sdkError.sdkErrString.Length)
                            {
                                errorStr = sdkError.sdkErrString[iRes];
                            }
                            else
                            {
                                errorStr = string.Empty;
                            }
                            if (MessageBox.Show("还原数据出错：" + errorStr + ", 是否继续还原?", "请确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                            {
                                Close();
                            }
                            else
                            {
                                m_timeout = 5;
                                timer1.Start();
                            }
                        }
                    }
                }
                else if (m_state == 5)
                {
                    // The bill-remark phase starts from 97 percent and adds one per acknowledged
                    // remark: 98, then 99.
                    m_index++;
                    m_retry = 0;
                    progressBar1.Value = 97 + m_index;
                    label1.Text = "正在还原 " + progressBar1.Value.ToString() + "%";

                    // The fixed count 3 matches the three bill remarks read into billCustom. Once
                    // all three are acknowledged the restore is complete.
                    if (m_index >= 3)
                    {
                        label1.Text = "还原成功";
                        progressBar1.Value = 100;
                        button1.Text = "关闭";
                        // State 6 makes timer1_Tick return at once, so nothing more is sent.
                        m_state = 6;
                        m_index = 0;
                    }
                    else
                    {
                        int iRes = Bt31ClientSDK.Bt31ClientSDK_SetBillCustom((UInt32)m_index, billCustom[m_index]);
                        if ((iRes == 0) || (iRes == 5))
                        {

                        }
                        else
                        {
                            timer1.Stop();
                            string errorStr;
                            if (iRes < sdkError.sdkErrString.Length)
                            {
                                errorStr = sdkError.sdkErrString[iRes];
                            }
                            else
                            {
                                errorStr = string.Empty;
                            }
                            if (MessageBox.Show("还原数据出错：" + errorStr + ", 是否继续还原?", "请确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                            {
                                Close();
                            }
                            else
                            {
                                m_timeout = 5;
                                timer1.Start();
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Receives SDK events, likely on a thread other than the UI thread, and uses
        /// Control.Invoke to run restoreResult on the form's thread. Invoke blocks until
        /// restoreResult returns. The event code and pResult are only logged or ignored; the result
        /// value alone is forwarded.
        /// </summary>
        public int eventSDK_CallBack(int eventCode, int result, IntPtr pResult)
        {
            Console.WriteLine("事件 " + eventCode + ", result " + result);
            this.Invoke(new dInvokeRestore(restoreResult), result);
            return 0;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // With m_state at 0, any tick that still arrives returns before touching the device.
            m_state = 0;
            timer1.Stop();
        }

        /// <summary>
        /// Unregisters the same five events that FrmProcess_Load registered, so device events stop
        /// being routed to this form once it closes.
        /// </summary>
        private void FrmProcess_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (GlobalVarible.callBack != null)
            {
                GlobalVarible.callBack.UnRegCallFunction(sdkEvent.EVENT_ADD_CATEGORY);
                GlobalVarible.callBack.UnRegCallFunction(sdkEvent.EVENT_ADD_GOODS);
                GlobalVarible.callBack.UnRegCallFunction(sdkEvent.EVENT_SET_BILL_CUSTOMS);
                GlobalVarible.callBack.UnRegCallFunction(sdkEvent.EVENT_SET_GOODS_CUSTOMS);
                GlobalVarible.callBack.UnRegCallFunction(sdkEvent.EVENT_PROC_STATE);
            }
        }

        /// <summary>
        /// Parses the backup file into the four lists, registers the device callbacks, and starts
        /// the timer that drives the clear-stock step. The file is read whole into memory. A header
        /// of 8 bytes is followed by the categories, the goods records, five goods remarks and
        /// three bill remarks, and all multi-byte numbers are big-endian.
        /// </summary>
        private void FrmProcess_Load(object sender, EventArgs e)
        {
            progressBar1.Value = 0;
            error = false;
            categoryList = new List<string>();
            materialList = new List<Bt31ClientSDK.BT31CLIENTSDK_MATERIAL>();
            materialCustom = new List<string>();
            billCustom = new List<string>();

            FileStream fs = null;
            try
            {
                // FileMode.Open throws if the file does not exist; the catch below turns that into
                // an error message.
                fs = new FileStream(fileName, FileMode.Open);
                Byte[] byData = new Byte[fs.Length];
                fs.Read(byData, 0, byData.Length);
                // Only the first 24 bytes are checked up front. If a file is cut short later,
                // reading past its end throws, and the catch block reports it.
                if (byData.Length < 24)
                {
                    MessageBox.Show("文件格式错误!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                int iPos = 0;
                //文件头
                if (byData[0] != (Byte)'D'
                    || byData[1] != (Byte)'S'
                    || byData[2] != (Byte)'B'
                    || byData[3] != (Byte)'R'
                    || byData[4] != (Byte)'D'
                    || byData[5] != (Byte)'B'
                    || byData[6] != 0)
                {
                    MessageBox.Show("文件格式错误!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                //category
                UInt32 uiCnt = byData[7];
                // Categories start right after the 8-byte header, and byte 7 holds their count, so
                // there can be at most 255 categories.
                iPos += 8;
                for (UInt32 i = 0; i < uiCnt; i++)
                {
                    // Each category is a 32-byte field decoded with the system default code page
                    // and cut at the first NUL. For example, 3 categories take bytes 8 to 103.
                    String tmp = Encoding.Default.GetString(byData, iPos, 32);
                    if (tmp.IndexOf('\0') != -1)
                    {
                        tmp = tmp.Remove(tmp.IndexOf('\0'));
                    }
                    categoryList.Add(tmp);
                    iPos += 32;
                }

                //material
                uiCnt = (uint)((byData[iPos] << 24) + (byData[iPos + 1] << 16) + (byData[iPos + 2] << 8) + (byData[iPos + 3] << 0));
                // This count is not checked against the remaining file length; a count too large
                // for the file makes the loop read past the end and throw.
                iPos += 4;
                for (UInt32 i = 0; i < uiCnt; i++)
                {
                    Bt31ClientSDK.BT31CLIENTSDK_MATERIAL material = new Bt31ClientSDK.BT31CLIENTSDK_MATERIAL();
                    // Buffer sizes match the field widths read below, so each byte copy fills its
                    // array exactly.
                    material.name = new byte[31];
                    material.mark = new byte[251];
                    material.specification = new byte[31];
                    material.barCode = new byte[31];
                    material.custom0 = new byte[21];
                    material.custom1 = new byte[21];
                    material.custom2 = new byte[21];
                    material.custom3 = new byte[21];
                    material.custom4 = new byte[21];
                    for (int index = 0; index < 31; index++)
                    {
                        // Offsets 0 to 3 of each goods block are skipped; the name occupies
                        // offsets 4 to 34.
                        material.name[index] = byData[iPos + 4 + index];
                    }
                    // Offsets 35 to 38 hold the category mask as a big-endian unsigned number.
                    material.catetoryMask = (UInt32)((byData[iPos + 35] << 24) + (byData[iPos + 36] << 16) + (byData[iPos + 37] << 8) + (byData[iPos + 38] << 0));
                    for (int index = 0; index < 31; index++)
                    {
                        material.barCode[index] = byData[iPos + 39 + index];
                    }
                    // The unit is a single byte at offset 70, between the barcode (39 to 69) and
                    // the specification (71 to 101).
                    material.unit = byData[iPos + 70];
                    for (int index = 0; index < 31; index++)
                    {
                        material.specification[index] = byData[iPos + 71 + index];
                    }
                    material.lableId = (UInt32)((byData[iPos + 102] << 24) + (byData[iPos + 103] << 16) + (byData[iPos + 104] << 8) + (byData[iPos + 105] << 0));
                    // The count fields are signed. A high byte of 0x80 or more yields a negative
                    // value, so FF FF FF FF decodes to -1.
                    material.count = ((byData[iPos + 106] << 24) + (byData[iPos + 107] << 16) + (byData[iPos + 108] << 8) + (byData[iPos + 109] << 0));
                    material.countMax = ((byData[iPos + 110] << 24) + (byData[iPos + 111] << 16) + (byData[iPos + 112] << 8) + (byData[iPos + 113] << 0));
                    material.countMin = ((byData[iPos + 114] << 24) + (byData[iPos + 115] << 16) + (byData[iPos + 116] << 8) + (byData[iPos + 117] << 0));
                    // The five custom fields are consecutive 21-byte slots from offset 118 to 222,
                    // followed by the 251-byte mark from 223 to 473.
                    for (int index = 0; index < 21; index++)
                    {
                        material.custom0[index] = byData[iPos + 118 + index];
                    }
                    for (int index = 0; index < 21; index++)
                    {
                        material.custom1[index] = byData[iPos + 139 + index];
                    }
                    for (int index = 0; index < 21; index++)
                    {
                        material.custom2[index] = byData[iPos + 160 + index];
                    }
                    for (int index = 0; index < 21; index++)
                    {
                        material.custom3[index] = byData[iPos + 181 + index];
                    }
                    for (int index = 0; index < 21; index++)
                    {
                        material.custom4[index] = byData[iPos + 202 + index];
                    }
                    for (int index = 0; index < 251; index++)
                    {
                        material.mark[index] = byData[iPos + 223 + index];
                    }
                    materialList.Add(material);
                    // Advances by 474 bytes, the full block size, which equals the end of the mark
                    // field computed above.
                    iPos += 4 + 31 + 4 + 31 + 1 + 31 + 4 + (4 * 3) + (21 * 5) + 251;
                }



                //materialCustom;
                for (UInt32 i = 0; i < 5; i++)
                {
                    // Five goods remarks follow the goods records, 21 bytes each, decoded and
                    // NUL-trimmed like the categories.
                    String tmp = Encoding.Default.GetString(byData, iPos, 21);
                    if (tmp.IndexOf('\0') != -1)
                    {
                        tmp = tmp.Remove(tmp.IndexOf('\0'));
                    }
                    materialCustom.Add(tmp);

                    iPos += 21;
                }
                //billCustom;

                for (UInt32 i = 0; i < 3; i++)
                {
                    // Three bill remarks of 21 bytes each end the file. Any bytes after them are
                    // ignored.
                    String tmp = Encoding.Default.GetString(byData, iPos, 21);
                    if (tmp.IndexOf('\0') != -1)
                    {
                        tmp = tmp.Remove(tmp.IndexOf('\0'));
                    }
                    billCustom.Add(tmp);
                    iPos += 21;
                }
            }
            catch (Exception ex)
            {
                // Catches missing files, read failures and reads past the end of a short file
                // alike, and shows the exception message.
                MessageBox.Show("读取文件出错:" + ex.Message + "!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                if (fs != null)
                {
                    fs.Flush();
                    fs.Close();
                    fs = null;
                }
                Close();
                return;
            }
            finally
            {
                // Runs whether or not an exception occurred, so the stream is closed on both
                // paths.
                if (fs != null)
                {
                    fs.Flush();
                    fs.Close();
                }
            }


            if (GlobalVarible.callBack != null)
            {
                // All five event types go to the same handler, which tells them apart only by
                // m_state.
                GlobalVarible.callBack.RegCallFunction(sdkEvent.EVENT_ADD_CATEGORY, new Bt31ClientSDK.Bt31ClientSDK_Event_CallBack(eventSDK_CallBack));
                GlobalVarible.callBack.RegCallFunction(sdkEvent.EVENT_ADD_GOODS, new Bt31ClientSDK.Bt31ClientSDK_Event_CallBack(eventSDK_CallBack));
                GlobalVarible.callBack.RegCallFunction(sdkEvent.EVENT_SET_BILL_CUSTOMS, new Bt31ClientSDK.Bt31ClientSDK_Event_CallBack(eventSDK_CallBack));
                GlobalVarible.callBack.RegCallFunction(sdkEvent.EVENT_SET_GOODS_CUSTOMS, new Bt31ClientSDK.Bt31ClientSDK_Event_CallBack(eventSDK_CallBack));
                GlobalVarible.callBack.RegCallFunction(sdkEvent.EVENT_PROC_STATE, new Bt31ClientSDK.Bt31ClientSDK_Event_CallBack(eventSDK_CallBack));
            }

            // Nothing is sent here. The clear-stock command goes out from timer1_Tick once 30
            // ticks have passed.
            progressBar1.Value = 1;
            label1.Text = "正在还原 " + progressBar1.Value.ToString() + "%";
            m_state = 1;
            m_retry = 0;
            m_index = 0;
            // Sets the interval to 100 ms, replacing the designer's 1000 ms, so the 30-tick
            // watchdog is about 3 seconds.
            timer1.Interval = 100;
            timer1.Start();
        }

        /// <summary>
        /// Watchdog for the restore. Each tick counts toward 30. On reaching it, the tick resends
        /// the item at m_index for the current state, or sends the clear-stock command in state 1.
        /// After five sends without an acknowledgement it reports that the device did not respond
        /// and closes. When an index has run past its list, the tick only advances the state, and
        /// the first item of the new state goes out on a later timeout.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (m_state == 0)
            {
                return;
            }
            if (m_state == 6)
            {
                return;
            }
            m_timeout++;
            // For example, after a send m_timeout is 0 and ticks 1 to 29 return here; the 30th
            // tick, about 3 seconds later, falls through.
            if (m_timeout < 30)
            {
                return;
            }
            // Resetting the count before acting means the next resend waits another full 30 ticks.
            m_timeout = 0;
            lock (categoryList)
            {
                if (m_state == 1)
                {
                    if (m_retry < 5)
                    {
                        // This is the only place the clear-stock command is sent. Its
                        // acknowledgement arrives in restoreResult as state 1.
                        int iRes = Bt31ClientSDK.Bt31ClientSDK_ClearStock();
                        if ((iRes == 0) || (iRes == 5))
                        {
                        }
                        else
                        {
                            timer1.Stop();
                            string errorStr;
                            if (iRes < sdkError.sdkErrString.Length)
                            {
                                errorStr = sdkError.sdkErrString[iRes];
                            }
                            else
                            {
                                errorStr = string.Empty;
                            }
                            if (MessageBox.Show("还原数据出错：" + errorStr + ", 是否继续还原?", "请确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                            {
                                Close();
                            }
                            else
                            {
                                progressBar1.Value = 2;
                                timer1.Start();
                            }
                        }

                        // Counts every send, including the first, so m_retry reaches 5 after five
                        // clear-stock attempts.
                        m_retry++;

                    }
                    else
                    {
                        // Reached when five sends brought no acknowledgement within 30 ticks each,
                        // about 15 seconds in all.
                        timer1.Stop();
                        MessageBox.Show("设备没有响应，请检查后重试!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Close();
                    }

                    return;
                }
                else if (m_state == 2)
                {
                    if (m_retry < 5)
                    {

                        // m_index can equal the count when the last category was acknowledged
                        // through a path that did not advance the state; the state is then moved
                        // on here.
                        if (m_index < categoryList.Count)
                        {
                            int iRes = Bt31ClientSDK.Bt31ClientSDK_AddCategory(categoryList[m_index]);
                            if ((iRes == 0) || (iRes == 5))
                            {

                            }
                            else
                            {
                                timer1.Stop();
                                string errorStr;
                                if (iRes < sdkError.sdkErrString.Length)
                                {
                                    errorStr = sdkError.sdkErrString[iRes];
                                }
                                else
                                {
                                    errorStr = string.Empty;
                                }
                                if (MessageBox.Show("还原数据出错：" + errorStr + ", 是否继续还原?", "请确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                                {
                                    Close();
                                }
                                else
                                {
                                    // Unlike restoreResult, continuing here leaves m_timeout at 0,
                                    // so the next resend waits a full 30 ticks.
                                    timer1.Start();
                                }
                            }
                            m_retry++;
                            return;
                        }
                        else
                        {
                            // Moves on without sending anything. The first goods record is sent on
                            // the next timeout, when m_index 0 is below the list count.
                            m_state = 3;
                            m_retry = 0;
                            m_index = 0;
                        }

                    }
                    else
                    {
                        timer1.Stop();
                        MessageBox.Show("设备没有响应，请检查后重试!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Close();
                    }
                }
                else if (m_state == 3)
                {
                    if (m_retry < 5)
                    {

                        if (m_index < materialList.Count)
                        {
                            // Resends the same goods record; the device sees a repeat of the
                            // record it did not acknowledge.
                            int iRes = Bt31ClientSDK.Bt31ClientSDK_AddMaterial(materialList[m_index]);
                            if ((iRes == 0) || (iRes == 5))
                            {

                            }
                            else
                            {
                                timer1.Stop();
                                string errorStr;
                                if (iRes < sdkError.sdkErrString.Length)
                                {
                                    errorStr = sdkError.sdkErrString[iRes];
                                }
                                else
                                {
                                    errorStr = string.Empty;
                                }
                                if (MessageBox.Show("还原数据出错：" + errorStr + ", 是否继续还原?", "请确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                                {
                                    Close();
                                }
                                else
                                {
                                    timer1.Start();
                                }
                            }

                            m_retry++;
                            return;
                        }
                        else
                        {
                            // Moves on to the goods remarks; the first is sent on a later timeout.
                            m_state = 4;
                            m_retry = 0;
                            m_index = 0;
                        }
                    }
                    else
                    {
                        timer1.Stop();
                        MessageBox.Show("设备没有响应，请检查后重试!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Close();
                    }
                }
                else if (m_state == 4)
                {
                    if (m_retry < 5)
                    {

                        // Bounded by materialCustom.Count, which Load sets to 5, matching the
                        // fixed 5 used in restoreResult.
                        if (m_index < materialCustom.Count)
                        {
                            int iRes = Bt31ClientSDK.Bt31ClientSDK_SetMaterialCustom((UInt32)m_index, materialCustom[m_index]);
                            if ((iRes == 0) || (iRes == 5))
                            {

                            }
                            else
                            {
                                timer1.Stop();
                                string errorStr;
                                if (iRes < sdkError.sdkErrString.Length)
                                {
                                    errorStr = sdkError.sdkErrString[iRes];
                                }
                                else
                                {
                                    errorStr = string.Empty;
                                }
                                if (MessageBox.Show("还原数据出错：" + errorStr + ", 是否继续还原?", "请确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                                {
                                    Close();
                                }
                                else
                                {
                                    timer1.Start();
                                }
                            }
                            m_retry++;
                            return;
                        }
                        else
                        {
                            // Moves on to the bill remarks; the first is sent on a later timeout.
                            m_state = 5;
                            m_retry = 0;
                            m_index = 0;
                        }
                    }
                    else
                    {
                        timer1.Stop();
                        MessageBox.Show("设备没有响应，请检查后重试!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Close();
                    }
                }
                else if (m_state == 5)
                {
                    if (m_retry < 5)
                    {
                        if (m_index < billCustom.Count)
                        {
                            int iRes = Bt31ClientSDK.Bt31ClientSDK_SetBillCustom((UInt32)m_index, billCustom[m_index]);
                            if ((iRes == 0) || (iRes == 5))
                            {

                            }
                            else
                            {
                                timer1.Stop();
                                string errorStr;
                                if (iRes < sdkError.sdkErrString.Length)
                                {
                                    errorStr = sdkError.sdkErrString[iRes];
                                }
                                else
                                {
                                    errorStr = string.Empty;
                                }
                                if (MessageBox.Show("还原数据出错：" + errorStr + ", 是否继续还原?", "请确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                                {
                                    Close();
                                }
                                else
                                {
                                    timer1.Start();
                                }
                            }
                            m_retry++;
                            return;
                        }
                        else
                        {
                            // Reaching state 6 here stops further ticks from acting, without the
                            // progress and button updates that restoreResult makes on completion.
                            m_state = 6;
                            m_retry = 0;
                            m_index = 0;
                        }
                    }
                    else
                    {
                        timer1.Stop();
                        MessageBox.Show("设备没有响应，请检查后重试!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Close();
                    }
                }
            }
        }

        /// <summary>
        /// Serves as both the exit button and, after completion, the close button. Stopping the
        /// timer first prevents a tick from sending during closing, and Close triggers the callback
        /// unregistration.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            timer1.Stop();

            Close();
        }
    }
}
