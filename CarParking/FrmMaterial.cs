/*
 * Shows a paged, sortable, filterable grid of stored items read through the Bt31ClientSDK calls,
 * and keeps each row's radio-tag state current from SDK read callbacks. A 100 ms timer does the
 * loading in stages. First it fetches one page straight into materialList so the grid fills
 * quickly, then it reads every record into the cached materialListAll, then it refreshes each
 * cached record once. Paging, header sorting and the search filter all cut pages out of
 * materialListAll, or out of filterList after a search, into materialList. Deletion is chained:
 * each SDK delete reply sends the next delete, on the UI thread, until the selected ids run out.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DataEntity;

namespace CarParking
{
    public partial class FrmMaterial : Form
    {
        /// <summary>
        /// Category whose bit must be set in an item's CategoryMask for it to enter the cache; -1
        /// admits every item. The value is also passed to the SDK count and fetch calls.
        /// </summary>
        private int m_categoryIndex = -1;
        /// <summary>
        /// Rows per page. The count stage in timer1_Tick resets it to 50 if it is 0, because it
        /// divides the item count.
        /// </summary>
        private int m_pageSize = 50;
        /// <summary>
        /// Trimmed keyword text from the last search; an empty string skips the keyword test.
        /// </summary>
        private string m_keywords = string.Empty;
        private int stockMin = -1;
        private int stockMax = -1;

        /// <summary>
        /// Key handed to sortList on each full load and each cached page; an empty string makes
        /// sortList return without sorting.
        /// </summary>
        private string sortProperty = string.Empty;
        /// <summary>
        /// Direction used with sortProperty; column header clicks copy the grid's SortOrder into
        /// it.
        /// </summary>
        private SortOrder sortOrder = SortOrder.Ascending;
        public FrmMaterial()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Items of the page on screen and the grid's data source. It is rebuilt from
        /// materialListAll or filterList on each page change and is walked without a lock.
        /// </summary>
        private SortableBindingList<Materials> materialList;
        /// <summary>
        /// Cache of every item in the category, used for paging, sorting and search. sortList, the
        /// loaders, readLable and checkRfId lock on this list while they walk or rebuild it.
        /// </summary>
        private SortableBindingList<Materials> materialListAll;
        /// <summary>
        /// Ids queued for one delete run, at most 20; deleteIndex points at the id whose SDK reply
        /// is awaited.
        /// </summary>
        private List<uint> deleteList;
        private int deleteIndex;
        private TextboxEx txtKeyWords;
        private int ticks;
        private object obj;
        /// <summary>
        /// Zero-based page shown; the page label and the sequence column show it plus one.
        /// </summary>
        private int m_pageIndex;
        /// <summary>
        /// Page count, rounded up: 120 items at 50 rows give 2 full pages and a remainder of 20, so
        /// 3.
        /// </summary>
        private int m_pageTotal;
        /// <summary>
        /// Set once the first page has been fetched into materialList; it moves timer1_Tick on to
        /// the full read.
        /// </summary>
        private bool m_materialOk;
        /// <summary>
        /// Item count the SDK reports for the category; the full read asks for record indices 0 up
        /// to this value.
        /// </summary>
        private int m_materialCount;
        /// <summary>
        /// 0 until the SDK count call succeeds, then 1. While it is 0, each timer tick asks for the
        /// count again.
        /// </summary>
        private int m_state;
        /// <summary>
        /// Cursor shared by the three load stages: the SDK record index during the page and full
        /// reads, and the cache position during the refresh pass. Each stage resets it to 0 when it
        /// finishes.
        /// </summary>
        private uint m_materialIndex;
        /// <summary>
        /// Set when every record has been read into materialListAll; searches are refused and
        /// paging bypasses the full cache until then.
        /// </summary>
        private bool m_allMaterialOk;
        /// <summary>
        /// Set when the refresh of every cached item through updateMaterial has finished, which
        /// ends timer1_Tick's loading work.
        /// </summary>
        private bool m_materialMarkOk;
        /// <summary>
        /// True after a search, so paging cuts pages from filterList instead of materialListAll.
        /// </summary>
        private bool m_search;
        private bool m_stockMinAvailable;
        private bool m_stockMaxAvailable;
        private int stockState;
        /// <summary>
        /// Names of the five custom fields read from the SDK. The read leaves either five entries
        /// or none, and an empty list makes timer1_Tick try again.
        /// </summary>
        private List<string> customList;
        /// <summary>
        /// Subset of materialListAll that passed the last search; it is filled by the search
        /// button.
        /// </summary>
        private SortableBindingList<Materials> filterList;
        /// <summary>
        /// Counts timer ticks so that checkRfId ages tag states on every tenth tick.
        /// </summary>
        private int checkTick;

        public void logWrite(string info)
        {
        }

        /// <summary>
        /// Selects another category, returns to the first page and resets the sort key to name. It
        /// does not reload the data; update() does that.
        /// </summary>
        public void setCategoryIndex(int index)
        {
            m_categoryIndex = index;
            m_pageIndex = 0;
            sortProperty = "name";
        }

        /// <summary>
        /// Drops all loaded data and restarts the staged load in timer1_Tick from the count step.
        /// The current page index and sort settings are kept, so the reload lands on the same page.
        /// </summary>
        public void update()
        {
            m_materialOk = false;
            m_allMaterialOk = false;
            lblInfo.Visible = false;
            m_pageTotal = 0;
            m_materialCount = 0;
            m_state = 0;
            // The search result is dropped with the data, so the reloaded list shows every item.
            m_search = false;
            materialList.Clear();
            // Taken under the same lock that readLable and checkRfId use while they walk the
            // cache.
            lock (materialListAll)
            {
                materialListAll.Clear();
            }
            if (filterList != null) filterList.Clear();
            // Rebinding to the emptied list clears the rows on screen until the timer refills it.
            dgvMaterialList.DataSource = materialList;
            timer1.Start();
        }

        #region SDK回调函数
        /// <summary>
        /// Signature used to pass a delete result from the helper thread in delCallBack onto the UI
        /// thread.
        /// </summary>
        private delegate void dInvokeDelegateDel(int result);
        private delegate void dInvokeReadLable(uint lableId, byte attr);
        private delegate void dInvokeUpdateTimes();

        /// <summary>
        /// Handles one SDK delete reply on the UI thread and drives the rest of the run. On success
        /// it either finishes (message, then a full reload) or sends the next queued id, whose
        /// reply comes back through delCallBack into this method. A failure shows a message and
        /// stops the run, so later ids in the queue are not deleted.
        /// </summary>
        private void delMaterialResult(int result)
        {
            string info = "未知错误";

            if (result == 0)
            {
                // The reply is for the last queued id: deleteIndex 19 with 20 ids, or 0 with a
                // single id.
                if (deleteIndex + 1 == deleteList.Count)
                {
                    MessageBox.Show("删除物品成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    update();
                }
                else
                {
                    deleteIndex++;
                    // An error returned at once by the next delete call is looked up in
                    // sdkErrString only. An index past the table keeps the default unknown-error
                    // text.
                    result = Bt31ClientSDK.Bt31ClientSDK_DelMaterial(deleteList[deleteIndex]);
                    if (result != 0)
                    {
                        if (result < sdkError.sdkErrString.Length)
                        {
                            info = sdkError.sdkErrString[result];
                        }
                        MessageBox.Show("删除物品失败！错误原因:" + info, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            else
            {
                // Codes from 40 upward are looked up in the device table after subtracting 40, so
                // 43 reads devErrString[3]. Lower codes index sdkErrString, and an index past
                // either table keeps the default text.
                if (result >= sdkEvent.EVENT_SDK_ERR)
                {
                    result -= sdkEvent.EVENT_SDK_ERR;
                    if (result < sdkError.devErrString.Length)
                    {
                        info = sdkError.devErrString[result];
                    }
                }
                else
                {
                    if (result < sdkError.sdkErrString.Length)
                    {
                        info = sdkError.sdkErrString[result];
                    }
                }
                MessageBox.Show("删除物品失败！错误原因:" + info, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void filterData(string key)
        {
        }

        /// <summary>
        /// Sorts materialListAll in place by selection. It moves all items into a temporary list,
        /// then repeatedly finds the smallest key (ascending) or largest key (descending) with
        /// string.Compare and appends that item back. The key is Name, StrRfId, Specification or
        /// BarCode, matched case-insensitively to propname, with Name used for any other value. It
        /// returns 1 after sorting and 0 when it did nothing; the header click handler redraws the
        /// page only on 1.
        /// </summary>
        public int sortList(string propname, SortOrder order)
        {
            // An empty key, a missing list or a list of zero or one item needs no sort.
            if (propname == string.Empty)
            {
                return 0;
            }
            if (materialListAll == null)
            {
                return 0;
            }
            if (materialListAll.Count <= 1)
            {
                return 0;
            }
            int i, j;
            SortableBindingList<Materials> tlist;
            // The whole rebuild runs under the cache lock, so tag reads and the ageing pass never
            // see the cache half emptied.
            lock (materialListAll)
            {
                tlist = new SortableBindingList<Materials>();
                foreach (Materials m in materialListAll)
                {
                    tlist.Add(m);
                }
                materialListAll.Clear();

                // Example, ascending by name with b, a, c: the first pass picks a, the second b,
                // the third c. Because j moves only on a strict difference, items with equal keys
                // keep their earlier order.
                while (tlist.Count > 0)
                {
                    j = 0;
                    for (i = 1; i < tlist.Count; i++)
                    {
                        if (order == SortOrder.Ascending)
                        {
                            if (string.Equals(propname, "name", StringComparison.OrdinalIgnoreCase))
                            {
                                if (string.Compare(tlist[j].Name, tlist[i].Name) > 0)
                                {
                                    j = i;
                                }
                            }
                            else if (string.Equals(propname, "rfid", StringComparison.OrdinalIgnoreCase))
                            {
                                if (string.Compare(tlist[j].StrRfId, tlist[i].StrRfId) > 0)
                                {
                                    j = i;
                                }
                            }
                            else if (string.Equals(propname, "Specification", StringComparison.OrdinalIgnoreCase))
                            {
                                if (string.Compare(tlist[j].Specification, tlist[i].Specification) > 0)
                                {
                                    j = i;
                                }
                            }
                            else if (string.Equals(propname, "Barcode", StringComparison.OrdinalIgnoreCase))
                            {
                                if (string.Compare(tlist[j].BarCode, tlist[i].BarCode) > 0)
                                {
                                    j = i;
                                }
                            }
                            else
                            {
                                if (string.Compare(tlist[j].Name, tlist[i].Name) > 0)
                                {
                                    j = i;
                                }
                            }
                        }
                        else
                        {
                            if (string.Equals(propname, "name", StringComparison.OrdinalIgnoreCase))
                            {
                                if (string.Compare(tlist[j].Name, tlist[i].Name) < 0)
                                {
                                    j = i;
                                }
                            }
                            else if (string.Equals(propname, "rfid", StringComparison.OrdinalIgnoreCase))
                            {
                                if (string.Compare(tlist[j].StrRfId, tlist[i].StrRfId) < 0)
                                {
                                    j = i;
                                }
                            }
                            else if (string.Equals(propname, "Specification", StringComparison.OrdinalIgnoreCase))
                            {
                                if (string.Compare(tlist[j].Specification, tlist[i].Specification) < 0)
                                {
                                    j = i;
                                }
                            }
                            else if (string.Equals(propname, "Barcode", StringComparison.OrdinalIgnoreCase))
                            {
                                if (string.Compare(tlist[j].BarCode, tlist[i].BarCode) < 0)
                                {
                                    j = i;
                                }
                            }
                            else
                            {
                                if (string.Compare(tlist[j].Name, tlist[i].Name) < 0)
                                {
                                    j = i;
                                }
                            }
                        }
                    }
                    // Removing the chosen item shrinks each pass by one, so n items take about n
                    // squared over two comparisons.
                    materialListAll.Add(tlist[j]);
                    tlist.RemoveAt(j);
                }
            }
            return 1;
        }

        private void updateReaderList(List<object> list)
        {
        }

        /// <summary>
        /// SDK callback for delete replies. It starts a short-lived thread that Invokes
        /// delMaterialResult on the UI thread, so this callback returns 0 at once while the helper
        /// thread waits for the UI work, including any message box.
        /// </summary>
        private int delCallBack(int eventCode, int result, IntPtr pResult)
        {
            Thread t = new Thread(delegate ()
            {
                this.Invoke(new dInvokeDelegateDel(delMaterialResult), result);
            });
            t.Start();
            return 0;
        }

        /// <summary>
        /// Ages tag states. On every tenth call, each item with a nonzero State gets its Timeout
        /// raised by one, once even when the page and the cache hold the same item, and at 15 the
        /// item drops back to State 0 with the not-found text. At the 100 ms timer rate that is
        /// about one pass a second, so a tag unseen for about 15 seconds is marked not found.
        /// readLable resets Timeout to 0 on each read.
        /// </summary>
        private void checkRfId()
        {
            checkTick++;
            if (checkTick < 10) return;
            checkTick = 0;
            int i;

            if (materialList != null)
            {
                for (i = 0; i < materialList.Count; i++)
                {
                    if (materialList[i].State != 0 && !materialListAll.Contains(materialList[i]))
                    {
                        materialList[i].Timeout++;
                        if (materialList[i].Timeout >= 15)
                        {
                            materialList[i].Timeout = 0;
                            materialList[i].State = 0;
                            materialList[i].StrState = "未找到";
                        }
                    }
                }
            }

            if (materialListAll != null)
            {
                lock(materialListAll)
                {
                    for (i = 0; i < materialListAll.Count; i++)
                    {
                        if (materialListAll[i].State != 0)
                        {
                            materialListAll[i].Timeout++;
                            if (materialListAll[i].Timeout >= 15)
                            {
                                materialListAll[i].Timeout = 0;
                                materialListAll[i].State = 0;
                                materialListAll[i].StrState = "未找到";
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies one tag read to every item whose RfId equals the card number, first in the page
        /// list, then in the cache, and resets Timeout so checkRfId keeps the new state. A read
        /// with extra data sets State 3 with a level percentage; otherwise bit 0 of attr chooses
        /// State 1 or 2. It runs on the UI thread, queued by readLableAck. Any exception is caught
        /// here and ignored.
        /// </summary>
        private void readLable(Bt31ClientSDK.CLS_BT31CLIENTSDK_CARD card)
        {
            int i, s;
            try
            {
                Console.WriteLine("lable {0:d}", card.cardNo);
                if (materialList != null)
                {
                    for (i = 0; i < materialList.Count; i++)
                    {
                        if (materialList[i].RfId == card.cardNo)
                        {
                            materialList[i].Timeout = 0;

                            //State = Bit              0       1
                            //                        未欠压  欠压
                            if (card.extLen >= 1)
                            {
                                materialList[i].State = 3;
                                // Upper four bits times ten: a first byte of 0x73 gives 7 * 10 =
                                // 70, shown as 70%. The search filter later parses this text back
                                // to a number.
                                s = (card.extData[0] >> 4) * 10;
                                materialList[i].StrState = s.ToString() + "%";
                            }
                            else
                            {
                                // Without extra data, a clear attr bit 0 gives State 1 and a set
                                // bit gives State 2. The search filter tests these values together
                                // with State 0 and 3.
                                if ((card.attr & 1) == 0)
                                {
                                    materialList[i].State = 1;
                                    materialList[i].StrState = "正常";
                                }
                                else
                                {
                                    materialList[i].State = 2;
                                    materialList[i].StrState = "欠压";
                                }
                            }

                            // Only the visible page needs a repaint; cache entries are not on
                            // screen.
                            dgvMaterialList.InvalidateRow(i);
                        }
                    }
                }
                if (materialListAll != null)
                {
                    // Same lock that sortList holds while it empties and refills the cache, so a
                    // read never lands in a half-built list.
                    lock(materialListAll)
                    {
                        for (i = 0; i < materialListAll.Count; i++)
                        {
                            if (materialListAll[i].RfId == card.cardNo)
                            {
                                materialListAll[i].Timeout = 0;

                                //State = Bit              0       1
                                //                        未欠压  欠压
                                if (card.extLen >= 1)
                                {
                                    materialListAll[i].State = 3;
                                    s = (card.extData[0] >> 4) * 10;
                                    materialListAll[i].StrState = s.ToString() + "%";
                                }
                                else
                                {
                                    if ((card.attr & 1) == 0)
                                    {
                                        materialListAll[i].State = 1;
                                        materialListAll[i].StrState = "正常";
                                    }
                                    else
                                    {
                                        materialListAll[i].State = 2;
                                        materialListAll[i].StrState = "欠压";
                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// SDK callback for tag reads. It copies the native record at pResult into a new card
        /// object, queues readLable for it on the UI thread, where the pages and the grid change,
        /// then returns 0.
        /// </summary>
        private int readLableAck(int eventCode, int result, IntPtr pResult)
        {
            Bt31ClientSDK.CLS_BT31CLIENTSDK_CARD card = new Bt31ClientSDK.CLS_BT31CLIENTSDK_CARD();
            Marshal.PtrToStructure(pResult, card);
            this.BeginInvoke(new MethodInvoker(delegate () { readLable(card); }));
            return 0;
        }

        private int getReaderCallBack(int eventCode, int result, List<object> list)
        {
            return 0;
        }
        #endregion

        /// <summary>
        /// Sets every row's select box to the header box state and repaints each row. The delete,
        /// edit and movement buttons are recounted in the column header click handler when column 0
        /// is clicked.
        /// </summary>
        private void headCheckBoxClicked(object sender, datagridviewCheckboxHeaderEventArgs e)
        {
            for (int i = 0; i < dgvMaterialList.Rows.Count; i++)
            {
                dgvMaterialList.Rows[i].Cells[0].Value = e.CheckedState;
                dgvMaterialList.InvalidateRow(i);
            }
        }

        /// <summary>
        /// Inserts one hidden text column per custom field name just before the mark column. With
        /// the designer columns, mark moves from index 11 to 16 and the new columns take 11 to 15.
        /// Calling it again would add a second set, so callers only call it when the names were
        /// first read. showColumn decides afterwards which of them to show.
        /// </summary>
        private void addCustomColumns()
        {
            int i;
            int idx = dgvMaterialList.Columns["mark"].Index;
            for(i = 0; i<customList.Count; i++)
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.Visible = false;
                col.Width = 100;
                col.HeaderText = customList[i];
                col.MinimumWidth = 50;
                // Binds by name to the item's Custom0 to Custom4 properties, since columns are not
                // generated automatically.
                col.DataPropertyName = "Custom" + i.ToString();
                dgvMaterialList.Columns.Insert(idx + i, col);
            }
        }

        /// <summary>
        /// Prepares the screen. It registers the delete and tag-read callbacks, creates the lists
        /// if absent, sets up the grid, reads the custom field names, builds the keyword box and
        /// starts the 100 ms timer. No item is read here; the first timer tick starts that.
        /// </summary>
        private void FrmMaterial_Load(object sender, EventArgs e)
        {
            // When callBack is null neither handler is registered, so delMaterialResult and
            // readLable are never reached.
            if (GlobalVarible.callBack != null)
            {
                GlobalVarible.callBack.RegCallFunction((int)enum_BT31CLIENTSDK_EventCode.BT31CLIENTSDK_EC_DEL_MATERIAL, delCallBack);
                GlobalVarible.callBack.RegCallFunction((int)enum_BT31CLIENTSDK_EventCode.BT31CLIENTSDK_EC_READ, readLableAck);
            }
            if (materialList == null)
            {
                materialList = new SortableBindingList<Materials>();
            }
            if (materialListAll == null)
            {
                materialListAll = new SortableBindingList<Materials>();
            }
            if (filterList == null)
            {
                filterList = new SortableBindingList<Materials>();
            }
            lblInfo.Visible = false;
            // Columns come only from the designer and from addCustomColumns, bound through their
            // DataPropertyName.
            dgvMaterialList.AutoGenerateColumns = false;

            obj = new object();
            // Column 0's header becomes a check box header; a click on it selects or clears every
            // row through headCheckBoxClicked.
            dgvMaterialList.Columns[0].HeaderCell = new DataGridViewCheckBoxHeaderCell();
            dgvMaterialList.Columns[0].HeaderCell.Value = null;
            (dgvMaterialList.Columns[0].HeaderCell as DataGridViewCheckBoxHeaderCell).OnCheckBoxClicked += new DataGridViewCheckBoxHeaderEventHander(headCheckBoxClicked);
            // Users cannot edit cells; the cell click handler flips the select box in code.
            dgvMaterialList.EditMode = DataGridViewEditMode.EditProgrammatically;
            dgvMaterialList.DataSource = materialList;
            dgvMaterialList.ScrollBars = ScrollBars.Vertical;
            ticks = 0;
            // Delete, edit and movement buttons stay disabled and grey until the cell click
            // handler counts checked rows.
            btnDel.Enabled = false;
            btnEdit.Enabled = false;
            btnOutIn.Enabled = false;
            btnDel.BackColor = Color.LightGray;
            btnEdit.BackColor = Color.LightGray;
            btnOutIn.BackColor = Color.LightGray;

            sortProperty = "name";
            customList = new List<string>();
            // One 50-byte native buffer is reused for all five name reads and freed after the
            // loop.
            IntPtr pInfo = Marshal.AllocHGlobal(50);
            for (int i = 0; i < 5; i++)
            {
                // On success the name is taken from the buffer as ANSI text. A read failure clears
                // the list and stops, leaving it empty so timer1_Tick retries. Any other error
                // stores an empty name, which showColumn treats as a column to hide.
                int ret = Bt31ClientSDK.Bt31ClientSDK_GetMaterialCustom((uint)i, pInfo, 50);
                if(ret == 0)
                {
                    string info = Marshal.PtrToStringAnsi(pInfo);
                    if (info != null)
                    {
                        customList.Add(info);
                    }
                    else
                    {
                        customList.Add("");
                    }
                }
                else if(ret == (int)Bt31ClientSDK.ERROR_SDK.ERROR_SQLITE_READ)
                {
                    customList.Clear();
                    break;
                }
                else
                {
                    customList.Add("");
                }
            }
            Marshal.FreeHGlobal(pInfo);
            // The loop leaves either all five entries or none, so this test is whether the read
            // worked.
            if (customList.Count == 5)
            {
                addCustomColumns();
            }
            // The saved visibility mask is applied whether or not the custom columns exist.
            showColumn();

            // The keyword box is created in code and placed in the top panel; Enter in it runs the
            // search.
            txtKeyWords = new TextboxEx();
            txtKeyWords.BackGroundText = "名称/规格型号/物品条码/电子标签ID";
            txtKeyWords.Width = 220;
            txtKeyWords.Height = 26;
            txtKeyWords.MaxLength = 20;
            txtKeyWords.Location = new Point(95, 12);
            txtKeyWords.KeyPress += txtKeyWords_KeyPress;
            panelTop.Controls.Add(txtKeyWords);

            deleteList = new List<uint>();
            // Replaces the designer interval of 1000 ms; at this rate checkRfId's tenth-tick pass
            // runs about once a second.
            timer1.Interval = 100;
            timer1.Start();
        }

        /// <summary>
        /// Enter (character 13) runs the search, then clears the box. The search has already stored
        /// the trimmed text in m_keywords. The box is cleared even when the search is refused
        /// because loading has not finished.
        /// </summary>
        private void txtKeyWords_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                button1_Click_1(null, null);
                txtKeyWords.Text = string.Empty;
            }
        }

        /// <summary>
        /// Unregisters both SDK callbacks when the form closes.
        /// </summary>
        private void FrmMaterial_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (GlobalVarible.callBack != null)
            {
                GlobalVarible.callBack.UnRegCallFunction((int)enum_BT31CLIENTSDK_EventCode.BT31CLIENTSDK_EC_DEL_MATERIAL);
                GlobalVarible.callBack.UnRegCallFunction((int)enum_BT31CLIENTSDK_EventCode.BT31CLIENTSDK_EC_READ);
            }
        }

        private void dgvMaterialList_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            e.Row.Cells[1].Value = string.Format("{0}", e.Row.Index + 1);

        }

        private void button1_Click(object sender, EventArgs e)
        {
            int i = 0;
            for (; i < dgvMaterialList.Rows.Count; i++)
            {
                if (dgvMaterialList.Rows[i].Cells[0].Value != null && dgvMaterialList.Rows[i].Cells[0].Value.ToString() == "True")
                {
                    break;
                }
            }
            if (i == dgvMaterialList.Rows.Count)
            {
                MessageBox.Show("还没有选择项。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void txtQuery_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtQuery_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Re-reads one item by id from the SDK into a new Materials object and swaps it into
        /// materialList and materialListAll at the entries with that Id. The old entries' tag
        /// State, StrState and Timeout are carried over, so a refresh does not reset tag status. It
        /// returns the SDK result, and on failure neither list changes. The page builders and the
        /// dialog openers call it before using an item.
        /// </summary>
        private int updateMaterial(uint id)
        {
            IntPtr pInfo;
            int ret;

            // A 600-byte native buffer holds one record; it is freed before returning on both
            // paths.
            pInfo = Marshal.AllocHGlobal(600);
            ret = Bt31ClientSDK.Bt31ClientSDK_GetMaterialById(id, pInfo);
            if (ret == 0)
            {
                Bt31ClientSDK.CLS_BT31CLIENTSDK_MATERIAL m = new Bt31ClientSDK.CLS_BT31CLIENTSDK_MATERIAL();
                Materials dm = new Materials();
                int i;

                // Each text field is sized before the native record is copied in: name,
                // specification and barcode get 31 bytes, the note 251, and each custom field 21.
                m.name = new byte[31];
                m.mark = new byte[251];
                m.specification = new byte[31];
                m.barCode = new byte[31];
                m.custom0 = new byte[21];
                m.custom1 = new byte[21];
                m.custom2 = new byte[21];
                m.custom3 = new byte[21];
                m.custom4 = new byte[21];

                Marshal.PtrToStructure(pInfo, m);
                dm.Id = id;
                // Text is decoded with the system ANSI code page and cut at the first NUL; a field
                // that fills its bytes with no NUL keeps them all.
                dm.BarCode = Encoding.Default.GetString(m.barCode);
                if (dm.BarCode.IndexOf('\0') >= 0)
                {
                    dm.BarCode = dm.BarCode.Remove(dm.BarCode.IndexOf('\0'));
                }
                dm.CategoryMask = m.catetoryMask;
                dm.RfId = m.lableId;
                // Label id 0 means no tag and shows as an empty cell. StrRfId is what the search
                // and the rfid sort use.
                if (dm.RfId == 0)
                {
                    dm.StrRfId = "";
                }
                else
                {
                    dm.StrRfId = dm.RfId.ToString();
                }
                dm.Custom0 = Encoding.Default.GetString(m.custom0);
                if (dm.Custom0.IndexOf('\0') >= 0)
                {
                    dm.Custom0 = dm.Custom0.Remove(dm.Custom0.IndexOf('\0'));
                }
                dm.Custom1 = Encoding.Default.GetString(m.custom1);
                if (dm.Custom1.IndexOf('\0') >= 0)
                {
                    dm.Custom1 = dm.Custom1.Remove(dm.Custom1.IndexOf('\0'));
                }
                dm.Custom2 = Encoding.Default.GetString(m.custom2);
                if (dm.Custom2.IndexOf('\0') >= 0)
                {
                    dm.Custom2 = dm.Custom2.Remove(dm.Custom2.IndexOf('\0'));
                }
                dm.Custom3 = Encoding.Default.GetString(m.custom3);
                if (dm.Custom3.IndexOf('\0') >= 0)
                {
                    dm.Custom3 = dm.Custom3.Remove(dm.Custom3.IndexOf('\0'));
                }
                dm.Custom4 = Encoding.Default.GetString(m.custom4);
                if (dm.Custom4.IndexOf('\0') >= 0)
                {
                    dm.Custom4 = dm.Custom4.Remove(dm.Custom4.IndexOf('\0'));
                }
                dm.Mark = Encoding.Default.GetString(m.mark);
                if (dm.Mark.IndexOf('\0') >= 0)
                {
                    dm.Mark = dm.Mark.Remove(dm.Mark.IndexOf('\0'));
                }
                dm.MaxNum = m.countMax;
                dm.MinNum = m.countMin;
                // A negative limit means none is set and shows as empty. The search filter tests
                // for exactly -1.
                if (dm.MaxNum < 0)
                {
                    dm.StrMaxNum = string.Empty;
                }
                else
                {
                    dm.StrMaxNum = dm.MaxNum.ToString();
                }
                if (dm.MinNum < 0)
                {
                    dm.StrMinNum = string.Empty;
                }
                else
                {
                    dm.StrMinNum = dm.MinNum.ToString();
                }
                dm.Name = Encoding.Default.GetString(m.name);
                if (dm.Name.IndexOf('\0') >= 0)
                {
                    dm.Name = dm.Name.Remove(dm.Name.IndexOf('\0'));
                }
                dm.Num = m.count;
                dm.Specification = Encoding.Default.GetString(m.specification);
                if (dm.Specification.IndexOf('\0') >= 0)
                {
                    dm.Specification = dm.Specification.Remove(dm.Specification.IndexOf('\0'));
                }
                dm.Unit = "";
                dm.State = 0;
                dm.StrState = "未找到";
                // Unit is an index into the shared unit names; an index past the end leaves the
                // unit empty.
                if (m.unit < GlobalVarible.unitList.Count)
                {
                    dm.Unit = GlobalVarible.unitList[m.unit];
                }
                // Only the first match in each list is replaced. The tag fields are copied from
                // the cache entry last, so they override those taken from the page entry.
                for(i = 0; i< materialList.Count; i++)
                {
                    if(materialList[i].Id == dm.Id)
                    {
                        dm.State = materialList[i].State;
                        dm.StrState = materialList[i].StrState;
                        dm.Timeout = materialList[i].Timeout;
                        materialList[i] = dm;
                        break;
                    }
                }

                lock(materialListAll)
                {
                    for (i = 0; i < materialListAll.Count; i++)
                    {
                        if (materialListAll[i].Id == dm.Id)
                        {
                            dm.State = materialListAll[i].State;
                            dm.StrState = materialListAll[i].StrState;
                            dm.Timeout = materialListAll[i].Timeout;
                            materialListAll[i] = dm;
                            break;
                        }
                    }
                }
            }
            Marshal.FreeHGlobal(pInfo);
            return ret;
        }

        /// <summary>
        /// Rebuilds materialList for m_pageIndex. After a full read it cuts the page from
        /// filterList (after a search) or from materialListAll. Before that, it uses the cache if
        /// it already holds the requested page, or else discards everything and restarts loading.
        /// Each row of the new page is refreshed through updateMaterial so the grid shows current
        /// stock, and the page label is set.
        /// </summary>
        private void updatePage()
        {
            int i, j;

            if (m_allMaterialOk)
            {
                if (m_search)
                {
                    // An empty search result clears the grid, shows the no-records label and
                    // reports one page.
                    if (filterList.Count == 0)
                    {
                        materialList.Clear();
                        dgvMaterialList.DataSource = materialList;
                        lblInfo.Visible = true;
                        lblPage.Text = "1 / 1";
                        return;
                    }
                    else
                    {
                        lblInfo.Visible = false;
                    }

                    // Page count for the filtered set, rounded up: 51 matches give 1 full page
                    // plus 1, so 2.
                    m_pageTotal = filterList.Count / m_pageSize;
                    if ((filterList.Count % m_pageSize) > 0)
                    {
                        m_pageTotal++;
                    }

                    // First row of the page: page index 2 at 50 rows starts at 100. The page ends
                    // at 150 or at the list end, so 120 matches give rows 100 to 119. A start past
                    // the end returns and leaves the current page as it was.
                    i = m_pageSize * m_pageIndex;
                    if (i >= filterList.Count)
                    {
                        return;
                    }
                    if ((filterList.Count - i) >= m_pageSize)
                    {
                        j = i + m_pageSize;
                    }
                    else
                    {
                        j = filterList.Count;
                    }

                    materialList.Clear();
                    for (; i < j; i++)
                    {
                        materialList.Add(filterList[i]);
                    }

                    // updateMaterial puts new objects into materialList and materialListAll only,
                    // keeping their tag fields; filterList keeps the objects it was built with.
                    for (i = 0; i < materialList.Count; i++)
                    {
                        updateMaterial(materialList[i].Id);
                    }

                    lblPage.Text = (m_pageIndex + 1).ToString() + " / " + m_pageTotal.ToString();
                    dgvMaterialList.DataSource = materialList;
                }
                else
                {
                    // Unfiltered path: the page is cut from the cache the same way. m_pageTotal
                    // was set when the full read finished.
                    i = m_pageSize * m_pageIndex;
                    if (i >= materialListAll.Count)
                    {
                        return;
                    }
                    if ((materialListAll.Count - i) >= m_pageSize)
                    {
                        j = i + m_pageSize;
                    }
                    else
                    {
                        j = materialListAll.Count;
                    }

                    materialList.Clear();
                    for (; i < j; i++)
                    {
                        materialList.Add(materialListAll[i]);
                    }
                    for (i = 0; i < materialList.Count; i++)
                    {
                        updateMaterial(materialList[i].Id);
                    }

                    lblPage.Text = (m_pageIndex + 1).ToString() + " / " + m_pageTotal.ToString();
                    dgvMaterialList.DataSource = materialList;
                }
            }
            else
            {
                //已缓存数据
                if (materialListAll.Count >= m_pageSize * (m_pageIndex + 1))
                {
                    // The full read is still running. If the cache already holds pageSize *
                    // (pageIndex + 1) items, for example 100 for the second page, the partial
                    // cache is sorted and the page is cut from it.
                    sortList(sortProperty, sortOrder);

                    materialList.Clear();
                    i = m_pageSize * m_pageIndex;
                    if (i >= materialListAll.Count)
                    {
                        return;
                    }
                    if ((materialListAll.Count - i) >= m_pageSize)
                    {
                        j = i + m_pageSize;
                    }
                    else
                    {
                        j = materialListAll.Count;
                    }

                    materialList.Clear();
                    for (; i < j; i++)
                    {
                        materialList.Add(materialListAll[i]);
                    }

                    for (i = 0; i < materialList.Count; i++)
                    {
                        updateMaterial(materialList[i].Id);
                    }

                    lblPage.Text = (m_pageIndex + 1).ToString() + " / " + m_pageTotal.ToString();
                    dgvMaterialList.DataSource = materialList;
                }
                else
                {
                    // Otherwise all lists are dropped and loading restarts from the count step,
                    // whose direct fetch starts at this page. If the timer is stopped, one tick
                    // runs at once and then the timer restarts.
                    m_materialOk = false;
                    m_state = 0;
                    materialList.Clear();

                    lock(materialListAll)
                    {
                        materialListAll.Clear();
                    }

                    if(filterList != null) filterList.Clear();

                    if (!timer1.Enabled)
                    {
                        timer1_Tick(null, null);
                        timer1.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Applies the column visibility mask chosen by GlobalVarible.stockIndex; 0 to 3 pick their
        /// own mask and any other value uses the first. Bit i controls grid column i + 3, so the
        /// select, sequence and name columns are never touched. A set bit on one of the five custom
        /// columns also needs a nonempty field name. An exception, for example when no mark column
        /// exists, is written to the console and ends the pass.
        /// </summary>
        private void showColumn()
        {
            int i, l;
            uint show = GlobalVarible.sysConfig.MaterialShow0;
            try
            {
                // First mask bit of the custom block. With the custom columns inserted, mark sits
                // at 16, so l = 16 - 5 - 3 = 8, and bits 8 to 12 map to columns 11 to 15, which
                // are the custom columns.
                l = dgvMaterialList.Columns["mark"].Index - 5 - 3;
                if (GlobalVarible.stockIndex == 0)
                {
                    show = GlobalVarible.sysConfig.MaterialShow0;
                }
                else if(GlobalVarible.stockIndex == 1)
                {
                    show = GlobalVarible.sysConfig.MaterialShow1;
                }
                else if (GlobalVarible.stockIndex == 2)
                {
                    show = GlobalVarible.sysConfig.MaterialShow2;
                }
                else if (GlobalVarible.stockIndex == 3)
                {
                    show = GlobalVarible.sysConfig.MaterialShow3;
                }
                else
                {
                    show = GlobalVarible.sysConfig.MaterialShow0;
                }
                // One bit per column from index 3 to the last, so a grid of 18 columns reads bits
                // 0 to 14.
                for (i = 0; i < dgvMaterialList.ColumnCount - 3; i++)
                {
                    // A clear bit hides the column whatever else holds.
                    if (((show >> i) & 0x01) == 0)
                    {
                        dgvMaterialList.Columns[i + 3].Visible = false;
                    }
                    else if(i >= l && i < (l + 5))
                    {
                        // A custom column with its bit set is shown only when its field name is
                        // nonempty.
                        if (customList.Count == 5)
                        {
                            if(customList[i - l] != string.Empty)
                            {
                                dgvMaterialList.Columns[i + 3].Visible = true;
                            }
                            else
                            {
                                dgvMaterialList.Columns[i + 3].Visible = false;
                            }
                        }
                        else
                        {
                            // No custom columns were inserted, so this is an ordinary column.
                            dgvMaterialList.Columns[i + 3].Visible = true;
                        }
                    }
                    else
                    {
                        dgvMaterialList.Columns[i + 3].Visible = true;
                    }
                }
            }
            catch(Exception e)
            {
                Console.Write(e.Message);
            }
        }

        /// <summary>
        /// Runs the staged load in slices, one slice per tick. Each tick ages tag states and, if
        /// needed, retries the custom field names. It then does one of three things: count the
        /// items and fetch the first page, read every record into the cache, or refresh the cached
        /// items. Once all three flags are set, a tick only ages tags. Stages that stop on an SDK
        /// error keep their place in m_materialIndex, and the next tick resumes there.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            checkRfId();

            // The custom field names could not be read at load, so this retries them each tick
            // until they read, then adds and shows the columns once.
            if (customList.Count == 0)
            {
                int ret;
                IntPtr pInfo = Marshal.AllocHGlobal(50);
                for (int i = 0; i < 5; i++)
                {
                    ret = Bt31ClientSDK.Bt31ClientSDK_GetMaterialCustom((uint)i, pInfo, 50);
                    if (ret == 0)
                    {
                        string info = Marshal.PtrToStringAnsi(pInfo);
                        if (info != null)
                        {
                            customList.Add(info);
                        }
                        else
                        {
                            customList.Add("");
                        }
                    }
                    else if (ret == (int)Bt31ClientSDK.ERROR_SDK.ERROR_SQLITE_READ)
                    {
                        customList.Clear();
                        break;
                    }
                    else
                    {
                        customList.Add("");
                    }
                }
                Marshal.FreeHGlobal(pInfo);
                if (customList.Count == 5)
                {
                    addCustomColumns();
                    showColumn();
                }
            }

            if (m_materialOk)
            {
                if(m_allMaterialOk)
                {
                    // Everything is read and refreshed; only tag ageing remains.
                    if (m_materialMarkOk)
                    {
                        return;
                    }
                    else
                    {
                        int ret;
                        lock (materialListAll)
                        {
                            // Refresh pass over the cache, resuming at m_materialIndex. The first
                            // failed re-read ends this tick and is retried on the next.
                            while (m_materialIndex < materialListAll.Count)
                            {
                                ret = updateMaterial(materialListAll[(int)m_materialIndex].Id);
                                if (ret != 0)
                                {
                                    break;
                                }
                                m_materialIndex++;

                            }
                            if (m_materialIndex >= materialListAll.Count)
                            {
                                m_materialIndex = 0;
                                m_materialMarkOk = true;
                            }
                        }
                    }
                }
                else
                {
                    // An empty category needs neither a full read nor a refresh.
                    if(m_materialCount == 0)
                    {
                        m_allMaterialOk = true;
                        m_materialMarkOk = true;
                        return;
                    }
                    // A 4-byte buffer receives the record id and a 600-byte buffer the record;
                    // both are freed after the loop.
                    IntPtr pIndex = Marshal.AllocHGlobal(4);
                    IntPtr pInfo = Marshal.AllocHGlobal(600);
                    // Reads all remaining records within this one tick unless an SDK error stops
                    // it early.
                    while (m_materialIndex < m_materialCount)
                    {
                        int ret;
                        ret = Bt31ClientSDK.Bt31ClientSDK_GetMaterials(m_categoryIndex, m_materialIndex, pInfo, pIndex);
                        if (ret == 0)
                        {
                            Bt31ClientSDK.CLS_BT31CLIENTSDK_MATERIAL m = new Bt31ClientSDK.CLS_BT31CLIENTSDK_MATERIAL();

                            m.name = new byte[31];
                            m.mark = new byte[251];
                            m.specification = new byte[31];
                            m.barCode = new byte[31];
                            m.custom0 = new byte[21];
                            m.custom1 = new byte[21];
                            m.custom2 = new byte[21];
                            m.custom3 = new byte[21];
                            m.custom4 = new byte[21];

                            Materials dm = new Materials();

                            Marshal.PtrToStructure(pInfo, m);
                            // The id comes from the index buffer, not from the record.
                            dm.Id = (uint)Marshal.ReadInt32(pIndex);
                            dm.BarCode = Encoding.Default.GetString(m.barCode);
                            if (dm.BarCode.IndexOf('\0') >= 0)
                            {
                                dm.BarCode = dm.BarCode.Remove(dm.BarCode.IndexOf('\0'));
                            }
                            dm.CategoryMask = m.catetoryMask;
                            dm.RfId = m.lableId;
                            if (dm.RfId == 0)
                            {
                                dm.StrRfId = string.Empty;
                            }
                            else
                            {
                                dm.StrRfId = dm.RfId.ToString();
                            }
                            dm.Custom0 = Encoding.Default.GetString(m.custom0);
                            if (dm.Custom0.IndexOf('\0') >= 0)
                            {
                                dm.Custom0 = dm.Custom0.Remove(dm.Custom0.IndexOf('\0'));
                            }
                            dm.Custom1 = Encoding.Default.GetString(m.custom1);
                            if (dm.Custom1.IndexOf('\0') >= 0)
                            {
                                dm.Custom1 = dm.Custom1.Remove(dm.Custom1.IndexOf('\0'));
                            }
                            dm.Custom2 = Encoding.Default.GetString(m.custom2);
                            if (dm.Custom2.IndexOf('\0') >= 0)
                            {
                                dm.Custom2 = dm.Custom2.Remove(dm.Custom2.IndexOf('\0'));
                            }
                            dm.Custom3 = Encoding.Default.GetString(m.custom3);
                            if (dm.Custom3.IndexOf('\0') >= 0)
                            {
                                dm.Custom3 = dm.Custom3.Remove(dm.Custom3.IndexOf('\0'));
                            }
                            dm.Custom4 = Encoding.Default.GetString(m.custom4);
                            if (dm.Custom4.IndexOf('\0') >= 0)
                            {
                                dm.Custom4 = dm.Custom4.Remove(dm.Custom4.IndexOf('\0'));
                            }
                            dm.Mark = Encoding.Default.GetString(m.mark);
                            if (dm.Mark.IndexOf('\0') >= 0)
                            {
                                dm.Mark = dm.Mark.Remove(dm.Mark.IndexOf('\0'));
                            }
                            dm.MaxNum = m.countMax;
                            dm.MinNum = m.countMin;
                            if (dm.MaxNum < 0)
                            {
                                dm.StrMaxNum = string.Empty;
                            }
                            else
                            {
                                dm.StrMaxNum = dm.MaxNum.ToString();
                            }
                            if (dm.MinNum < 0)
                            {
                                dm.StrMinNum = string.Empty;
                            }
                            else
                            {
                                dm.StrMinNum = dm.MinNum.ToString();
                            }

                            dm.Name = Encoding.Default.GetString(m.name);
                            if (dm.Name.IndexOf('\0') >= 0)
                            {
                                dm.Name = dm.Name.Remove(dm.Name.IndexOf('\0'));
                            }
                            dm.Num = m.count;
                            dm.Specification = Encoding.Default.GetString(m.specification);
                            if (dm.Specification.IndexOf('\0') >= 0)
                            {
                                dm.Specification = dm.Specification.Remove(dm.Specification.IndexOf('\0'));
                            }
                            dm.State = 0;
                            dm.StrState = "未找到";
                            dm.Unit = "";
                            if(m.unit < GlobalVarible.unitList.Count)
                            {
                                dm.Unit = GlobalVarible.unitList[m.unit];
                            }

                            
                            // An item joins the cache only for category -1, or when its mask has
                            // bit m_categoryIndex set. For category 2 the test bit is 1u << 2 = 4,
                            // so mask 5 passes and mask 2 does not.
                            lock (materialListAll)
                            {
                                if (m_categoryIndex == -1)
                                {
                                    materialListAll.Add(dm);
                                }
                                else if (m_categoryIndex >= 0 && (dm.CategoryMask & (1u << m_categoryIndex)) != 0 )
                                {
                                    materialListAll.Add(dm);
                                }

                                m_materialIndex++;
                                // Last record read: the cache is sorted, the page count is taken
                                // from the cache size (which category filtering can make smaller
                                // than m_materialCount), and the current page is redrawn from the
                                // cache.
                                if (m_materialIndex >= m_materialCount)
                                {
                                    m_allMaterialOk = true;
                                    sortList(sortProperty, sortOrder);
                                    m_materialIndex = 0;

                                    m_pageTotal = materialListAll.Count / m_pageSize;
                                    if ((materialListAll.Count % m_pageSize) > 0)
                                    {
                                        m_pageTotal++;
                                    }
                                    updatePage();
                                    break;
                                }
                            }

                        }
                        else if(ret == (int)Bt31ClientSDK.ERROR_SDK.ERROR_SQLITE_NO_DATA)
                        {
                            // The store reports no more records before the count is reached. The
                            // load is marked complete and sorted, the page count is taken from the
                            // cache size, then the page is drawn.
                            m_allMaterialOk = true;
                            m_materialIndex = 0;

                            sortList(sortProperty, sortOrder);
                            lock (materialListAll)
                            {
                                m_pageTotal = materialListAll.Count / m_pageSize;
                                if ((materialListAll.Count % m_pageSize) > 0)
                                {
                                    m_pageTotal++;
                                }
                            }
                            updatePage();
                            break;
                        }
                        else
                        {
                            // Any other error leaves m_materialIndex where it stopped, so the next
                            // tick resumes the read.
                            break;
                        }
                    }
                    Marshal.FreeHGlobal(pIndex);
                    Marshal.FreeHGlobal(pInfo);
                }
            }
            else
            {
                // First stage: ask the SDK for the item count of the category. On failure m_state
                // stays 0 and the next tick asks again.
                if (m_state == 0)
                {
                    IntPtr pCount = Marshal.AllocHGlobal(4);
                    if (Bt31ClientSDK.Bt31ClientSDK_GetMaterialsCount(m_categoryIndex, pCount) == 0)
                    {
                        materialList.Clear();

                        m_materialCount = Marshal.ReadInt32(pCount);
                        m_state = 1;
                        // Guards the division below.
                        m_pageSize = (m_pageSize == 0) ? 50 : m_pageSize;
                        // Rounded up: 101 items give 2 full pages, and because 2 * 50 < 101 a
                        // third page is added.
                        m_pageTotal = m_materialCount / m_pageSize;
                        if (m_pageTotal * m_pageSize < m_materialCount)
                        {
                            m_pageTotal++;
                        }

                        // The direct fetch starts at the current page: page index 1 begins at
                        // record 50.
                        m_materialIndex = (uint)(m_pageIndex * m_pageSize);
                        lblPage.Text = (m_pageIndex + 1).ToString() + " / " + m_pageTotal.ToString();
                    }
                    Marshal.FreeHGlobal(pCount);
                }

                if(m_state == 0)
                {
                    return;
                }

                IntPtr pIndex = Marshal.AllocHGlobal(4);
                IntPtr pInfo = Marshal.AllocHGlobal(600);

                // Fetches up to one page of records straight into the grid's list, so the first
                // screen fills before the cache exists. Unlike the full read, no CategoryMask test
                // is applied here; the SDK call receives m_categoryIndex.
                for (int i = 0; i < m_pageSize; i++)
                {
                    int ret;
                    ret = Bt31ClientSDK.Bt31ClientSDK_GetMaterials(m_categoryIndex, m_materialIndex, pInfo, pIndex);
                    if (ret == 0)
                    {

                        Bt31ClientSDK.CLS_BT31CLIENTSDK_MATERIAL m = new Bt31ClientSDK.CLS_BT31CLIENTSDK_MATERIAL();

                        m.name = new byte[31];
                        m.mark = new byte[251];
                        m.specification = new byte[31];
                        m.barCode = new byte[31];
                        m.custom0 = new byte[21];
                        m.custom1 = new byte[21];
                        m.custom2 = new byte[21];
                        m.custom3 = new byte[21];
                        m.custom4 = new byte[21];

                        Materials dm = new Materials();

                        Marshal.PtrToStructure(pInfo, m);
                        dm.Id = (uint)Marshal.ReadInt32(pIndex);
                        dm.BarCode = Encoding.Default.GetString(m.barCode);
                        if (dm.BarCode.IndexOf('\0') >= 0)
                        {
                            dm.BarCode = dm.BarCode.Remove(dm.BarCode.IndexOf('\0'));
                        }
                        dm.CategoryMask = m.catetoryMask;
                        dm.RfId = m.lableId;
                        if (dm.RfId == 0)
                        {
                            dm.StrRfId = string.Empty;
                        }
                        else
                        {
                            dm.StrRfId = dm.RfId.ToString();
                        }
                        dm.Custom0 = Encoding.Default.GetString(m.custom0);
                        if (dm.Custom0.IndexOf('\0') >= 0)
                        {
                            dm.Custom0 = dm.Custom0.Remove(dm.Custom0.IndexOf('\0'));
                        }
                        dm.Custom1 = Encoding.Default.GetString(m.custom1);
                        if (dm.Custom1.IndexOf('\0') >= 0)
                        {
                            dm.Custom1 = dm.Custom1.Remove(dm.Custom1.IndexOf('\0'));
                        }
                        dm.Custom2 = Encoding.Default.GetString(m.custom2);
                        if (dm.Custom2.IndexOf('\0') >= 0)
                        {
                            dm.Custom2 = dm.Custom2.Remove(dm.Custom2.IndexOf('\0'));
                        }
                        dm.Custom3 = Encoding.Default.GetString(m.custom3);
                        if (dm.Custom3.IndexOf('\0') >= 0)
                        {
                            dm.Custom3 = dm.Custom3.Remove(dm.Custom3.IndexOf('\0'));
                        }
                        dm.Custom4 = Encoding.Default.GetString(m.custom4);
                        if (dm.Custom4.IndexOf('\0') >= 0)
                        {
                            dm.Custom4 = dm.Custom4.Remove(dm.Custom4.IndexOf('\0'));
                        }
                        dm.Mark = Encoding.Default.GetString(m.mark);
                        if (dm.Mark.IndexOf('\0') >= 0)
                        {
                            dm.Mark = dm.Mark.Remove(dm.Mark.IndexOf('\0'));
                        }
                        dm.MaxNum = m.countMax;
                        dm.MinNum = m.countMin;
                        if (dm.MaxNum < 0)
                        {
                            dm.StrMaxNum = string.Empty;
                        }
                        else
                        {
                            dm.StrMaxNum = dm.MaxNum.ToString();
                        }
                        if (dm.MinNum < 0)
                        {
                            dm.StrMinNum = string.Empty;
                        }
                        else
                        {
                            dm.StrMinNum = dm.MinNum.ToString();
                        }

                        dm.Name = Encoding.Default.GetString(m.name);
                        if (dm.Name.IndexOf('\0') >= 0)
                        {
                            dm.Name = dm.Name.Remove(dm.Name.IndexOf('\0'));
                        }
                        dm.Num = m.count;
                        dm.Specification = Encoding.Default.GetString(m.specification);
                        if (dm.Specification.IndexOf('\0') >= 0)
                        {
                            dm.Specification = dm.Specification.Remove(dm.Specification.IndexOf('\0'));
                        }
                        dm.State = 0;
                        dm.StrState = "未找到";
                        dm.Unit = "";
                        if (m.unit < GlobalVarible.unitList.Count)
                        {
                            dm.Unit = GlobalVarible.unitList[m.unit];
                        }
                        materialList.Add(dm);

                        m_materialIndex++;
                        // A full page ends the first stage, and m_materialIndex goes back to 0 so
                        // the full read starts at the first record.
                        if (materialList.Count >= m_pageSize)
                        {
                            m_materialOk = true;
                            m_materialIndex = 0;
                            dgvMaterialList.DataSource = materialList;
                            break;
                        }
                    }
                    else if (ret == (int)Bt31ClientSDK.ERROR_SDK.ERROR_SQLITE_NO_DATA)
                    {
                        // Fewer records than a page also ends the first stage; an empty result
                        // shows the no-records label.
                        m_materialOk = true;
                        m_materialIndex = 0;
                        dgvMaterialList.DataSource = materialList;
                        if (materialList.Count == 0)
                        {
                            lblInfo.Visible = true;
                        }
                        break;
                    }
                    else if(ret == (int)Bt31ClientSDK.ERROR_SDK.ERROR_SQLITE_READ)
                    {
                        // A read error ends the tick with the index kept, so the next tick
                        // continues this page.
                        break;
                    }
                }
                Marshal.FreeHGlobal(pIndex);
                Marshal.FreeHGlobal(pInfo);
            }

        }

        private void btnAdd_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Non-null only while the add dialog is open; a second click then brings that dialog
        /// forward instead of opening another.
        /// </summary>
        public frmAddMaterial objectFrmAddMaterial;

        /// <summary>
        /// Opens the add dialog modally for the current category and reloads everything after it
        /// closes, whether or not an item was added.
        /// </summary>
        private void btnAdd_Click_1(object sender, EventArgs e)
        {
            if (objectFrmAddMaterial == null)
            {
                objectFrmAddMaterial = new frmAddMaterial();
                objectFrmAddMaterial.m_categoryIndex = m_categoryIndex;
                objectFrmAddMaterial.Owner = this;
                objectFrmAddMaterial.ShowDialog();
                objectFrmAddMaterial.Dispose();
                objectFrmAddMaterial = null;

                update();
            }
            else
            {
                objectFrmAddMaterial.Activate();
                objectFrmAddMaterial.WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// Collects the ids of checked rows, limits the run to the first 20, asks for confirmation
        /// and sends the first delete. delCallBack and delMaterialResult send the rest one at a
        /// time as each reply arrives.
        /// </summary>
        private void btnDel_Click_1(object sender, EventArgs e)
        {
            int ret;
            int i;
            int b;
            int j = 0;
            bool containSelect = false;
            // Sized for every row so any number of checks fits; only the first j entries are used.
            uint[] selected = new uint[dgvMaterialList.Rows.Count];

            j = 0;
            for (i = 0; i < dgvMaterialList.Rows.Count; i++)
            {
                if (dgvMaterialList.Rows[i].Cells[0].Value != null && dgvMaterialList.Rows[i].Cells[0].Value.ToString() == "True")
                {
                    // The id is read from the row's hidden id column.
                    selected[j] = uint.Parse(dgvMaterialList.Rows[i].Cells["id"].Value.ToString());

                    // Checks whether any of the first 20 checked items belongs to more than one
                    // category by counting set mask bits: mask 6 has two bits and triggers the
                    // multi-category prompt, mask 4 has one. materialList[i] matches row i because
                    // the grid is bound to that list.
                    if (containSelect == false)
                    {
                        int m = 0;
                        for (b = 0 ; b < 32; b++)
                        {
                            if ((materialList[i].CategoryMask & (1 << b)) != 0)
                            {
                                m++;
                            }
                        }
                        if (m > 1 && j < 20)
                        {
                            containSelect = true;
                        }
                    }
                    j++;
                }
            }
            if (j == 0)
            {
                MessageBox.Show("还没有选择要删除的项。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else if(j > 20)
            {
                // More than 20 rows are checked, so only the first 20 in row order go into the
                // run, after the user agrees. A second prompt follows when any of them spans
                // categories.
                j = 20;
                if (MessageBox.Show("每次最多删除20项, 选择超范围，将删除最前面20项，确定要继续删除吗?", "请确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                {
                    return;
                }
                if (containSelect && MessageBox.Show("选择的物料存包含在多个类别中，确定要删除吗?", "请确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                {
                    return;
                }
            }
            else
            {
                // Up to 20 rows: one prompt, worded for multi-category items when any were found.
                if (containSelect)
                {
                    if (MessageBox.Show("选择的物料存包含在多个类别中，确定要删除吗?", "请确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                    {
                        return;
                    }
                }
                else
                {
                    if (MessageBox.Show("确定要彻底删除所选物料吗?", "请确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                    {
                        return;
                    }
                }
            }

            // The queue is rebuilt for this run; deleteIndex 0 marks the first id as the one
            // awaiting a reply.
            deleteList.Clear();
            for(i = 0; i<j;i++)
            {
                deleteList.Add(selected[i]);
            }
            deleteIndex = 0;
            ret = Bt31ClientSDK.Bt31ClientSDK_DelMaterial(deleteList[deleteIndex]);
            // If the first call fails at once, the run ends before any reply; its code is looked
            // up in sdkErrString only.
            if (ret != 0)
            {
                string info = "未知错误";
                if (ret < sdkError.sdkErrString.Length)
                {
                    info = sdkError.sdkErrString[ret];
                }
                MessageBox.Show("删除物品失败！错误原因:" + info, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The sequence column shows the overall position: page index 1, row 0 gives 1 * 50 + 0 + 1
        /// = 51.
        /// </summary>
        private void dgvMaterialList_RowStateChanged_1(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            e.Row.Cells[1].Value = string.Format("{0}", (m_pageIndex * m_pageSize) + e.Row.Index + 1);
        }

        /// <summary>
        /// Clicking the name link (column 2) refreshes the item and opens its details modally.
        /// Clicking the select box (column 0) flips it in code and then recounts checked rows:
        /// delete needs one or more, while edit and movements need exactly one.
        /// </summary>
        private void dgvMaterialList_CellContentClick_1(object sender, DataGridViewCellEventArgs e)
        {
            int i;
            int j = 0;
            if (e.ColumnIndex == 2)
            {
                i = e.RowIndex;
                // A negative RowIndex is the header row.
                if (i >= 0)
                {
                    updateMaterial(materialList[i].Id);
                    if (objFrmMaterial == null)
                    {
                        objFrmMaterial = new frmMaterialDetail();
                        objFrmMaterial.Owner = this;
                        objFrmMaterial.material = materialList[i];
                        objFrmMaterial.ShowDialog();
                        objFrmMaterial.Dispose();
                        objFrmMaterial = null;
                    }
                    else
                    {
                        objFrmMaterial.Activate();
                        objFrmMaterial.WindowState = FormWindowState.Normal;
                    }
                }
            }
            else if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                // A negative RowIndex is the header row, whose box is handled by its own cell.
                // A box that was never set holds null and counts as unchecked, so the first click
                // checks it.
                if (dgvMaterialList.Rows[e.RowIndex].Cells[0].Value != null)
                {
                    string selected = dgvMaterialList.Rows[e.RowIndex].Cells[0].Value.ToString();
                    if (selected == "False")
                    {
                        dgvMaterialList.Rows[e.RowIndex].Cells[0].Value = true;
                    }
                    else
                    {
                        dgvMaterialList.Rows[e.RowIndex].Cells[0].Value = false;
                    }
                }
                else
                {
                    dgvMaterialList.Rows[e.RowIndex].Cells[0].Value = true;
                }
                j = 0;
                for(i = 0; i < dgvMaterialList.Rows.Count; i++)
                {
                    if (dgvMaterialList.Rows[i].Cells[0].Value != null)
                    {
                        string selected = dgvMaterialList.Rows[i].Cells[0].Value.ToString();
                        if (selected == "True")
                        {
                            j++;
                        }
                    }
                }
                if(j > 0)
                {
                    btnDel.Enabled = true;
                    btnDel.BackColor = Color.FromArgb(242, 242, 255);
                }
                else
                {
                    btnDel.Enabled = false;
                    btnDel.BackColor = Color.LightGray;
                }
                if (j == 1)
                {
                    btnEdit.Enabled = true;
                    btnOutIn.Enabled = true;
                    btnEdit.BackColor = Color.FromArgb(242, 242, 255);
                    btnOutIn.BackColor = Color.FromArgb(242, 242, 255);
                }
                else
                {
                    btnEdit.Enabled = false;
                    btnOutIn.Enabled = false;
                    btnEdit.BackColor = Color.LightGray;
                    btnOutIn.BackColor = Color.LightGray;
                }
            }
        }

        private frmEditMaterials objFrmEditMaterial;
        /// <summary>
        /// Finds the first checked row, refreshes that item and opens the edit dialog modally on
        /// it. After the dialog closes it reloads all data and sets the buttons from the rows still
        /// checked.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            int i = 0;
            for (; i < dgvMaterialList.Rows.Count; i++)
            {
                if (dgvMaterialList.Rows[i].Cells[0].Value != null && dgvMaterialList.Rows[i].Cells[0].Value.ToString() == "True")
                {
                    uint.Parse(dgvMaterialList.Rows[i].Cells["id"].Value.ToString());
                    break;
                }
            }
            // No checked row leaves i equal to the row count.
            if (i == dgvMaterialList.Rows.Count)
            {
                MessageBox.Show("还没有选择要修改的项。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else
            {
                // Row i indexes materialList directly because the grid is bound to it.
                updateMaterial(materialList[i].Id);
                if (objFrmEditMaterial == null)
                {
                    objFrmEditMaterial = new frmEditMaterials();
                    objFrmEditMaterial.Owner = this;
                    objFrmEditMaterial.material = materialList[i];
                    objFrmEditMaterial.ShowDialog();
                    objFrmEditMaterial.Dispose();
                    objFrmEditMaterial = null;

                    update();

                    int j = 0;
                    for (i = 0; i < dgvMaterialList.Rows.Count; i++)
                    {
                        if (dgvMaterialList.Rows[i].Cells[0].Value != null)
                        {
                            string selected = dgvMaterialList.Rows[i].Cells[0].Value.ToString();
                            if (selected == "True")
                            {
                                j++;
                            }
                        }
                    }
                    if (j > 0)
                    {
                        btnDel.Enabled = true;
                        btnDel.BackColor = Color.FromArgb(242, 242, 255);
                    }
                    else
                    {
                        btnDel.Enabled = false;
                        btnDel.BackColor = Color.LightGray;
                    }
                    if (j == 1)
                    {
                        btnEdit.Enabled = true;
                        btnOutIn.Enabled = true;
                        btnEdit.BackColor = Color.FromArgb(242, 242, 255);
                        btnOutIn.BackColor = Color.FromArgb(242, 242, 255);
                    }
                    else
                    {
                        btnEdit.Enabled = false;
                        btnOutIn.Enabled = false;
                        btnEdit.BackColor = Color.LightGray;
                        btnOutIn.BackColor = Color.LightGray;
                    }
                }
                else
                {
                    objFrmEditMaterial.Activate();
                    objFrmEditMaterial.WindowState = FormWindowState.Normal;
                }
            }
        }

        /// <summary>
        /// For the four sortable columns it stores the sort key and the grid's current sort order,
        /// re-sorts the whole cache with sortList, and redraws the current page only when a sort
        /// took place. For column 0 it recounts checked rows to set the buttons, since the header
        /// box may have just changed every row.
        /// </summary>
        private void dgvMaterialList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int i;
            int j = 0;

            if(e.ColumnIndex < 0)
            {
                return;
            }

            if (dgvMaterialList.Columns[e.ColumnIndex].Name == "name")
            {
                sortProperty = "name";
                // The grid's SortOrder is read as it stands when this handler runs; sortList
                // applies that direction to the whole cache, so every page follows it.
                sortOrder = dgvMaterialList.SortOrder;
                if (sortList("name", dgvMaterialList.SortOrder) > 0)
                {
                    updatePage();
                }
            }
            else if (dgvMaterialList.Columns[e.ColumnIndex].Name == "spec")
            {
                sortProperty = "Specification";
                sortOrder = dgvMaterialList.SortOrder;
                if (sortList("Specification", dgvMaterialList.SortOrder) > 0)
                {
                    updatePage();
                }
            }
            else if (dgvMaterialList.Columns[e.ColumnIndex].Name == "code")
            {
                sortProperty = "Barcode";
                sortOrder = dgvMaterialList.SortOrder;
                if (sortList("Barcode", dgvMaterialList.SortOrder) > 0)
                {
                    updatePage();
                }
            }
            else if (dgvMaterialList.Columns[e.ColumnIndex].Name == "rfid")
            {
                sortProperty = "rfid";
                sortOrder = dgvMaterialList.SortOrder;
                if (sortList("rfid", dgvMaterialList.SortOrder) > 0)
                {
                    updatePage();
                }
            }

            if (e.ColumnIndex == 0)
            {
                for(i = 0; i < dgvMaterialList.Rows.Count; i++)
                {
                    if(dgvMaterialList.Rows[i].Cells[0].Value != null)
                    {
                        string selected = dgvMaterialList.Rows[i].Cells[0].Value.ToString();
                        if (selected == "True")
                        {
                            j++;
                        }
                    }
                }
                if (j > 0)
                {
                    btnDel.Enabled = true;
                    btnDel.BackColor = Color.FromArgb(242, 242, 255);
                }
                else
                {
                    btnDel.Enabled = false;
                    btnDel.BackColor = Color.LightGray;
                }
                if (j == 1)
                {
                    btnEdit.Enabled = true;
                    btnOutIn.Enabled = true;
                    btnEdit.BackColor = Color.FromArgb(242, 242, 255);
                    btnOutIn.BackColor = Color.FromArgb(242, 242, 255);
                }
                else
                {
                    btnEdit.Enabled = false;
                    btnOutIn.Enabled = false;
                    btnEdit.BackColor = Color.LightGray;
                    btnOutIn.BackColor = Color.LightGray;
                }
            }
        }
        /// <summary>
        /// Detail dialog shared with the name link click; non-null only while one is open.
        /// </summary>
        private frmMaterialDetail objFrmMaterial;
        /// <summary>
        /// Refreshes the first checked item and opens its detail dialog modally; an open dialog is
        /// brought forward instead.
        /// </summary>
        private void btnDetail_Click(object sender, EventArgs e)
        {
            int i = 0;
            for (; i < dgvMaterialList.Rows.Count; i++)
            {
                if (dgvMaterialList.Rows[i].Cells[0].Value != null && dgvMaterialList.Rows[i].Cells[0].Value.ToString() == "True")
                {
                    uint.Parse(dgvMaterialList.Rows[i].Cells["id"].Value.ToString());
                    break;
                }
            }
            if (i == dgvMaterialList.Rows.Count)
            {
                MessageBox.Show("还没有选择要查看的项。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else
            {
                updateMaterial(materialList[i].Id);
                if (objFrmMaterial == null)
                {
                    objFrmMaterial = new frmMaterialDetail();
                    objFrmMaterial.Owner = this;
                    objFrmMaterial.material = materialList[i];
                    objFrmMaterial.ShowDialog();
                    objFrmMaterial.Dispose();
                    objFrmMaterial = null;
                }
                else
                {
                    objFrmMaterial.Activate();
                    objFrmMaterial.WindowState = FormWindowState.Normal;
                }
            }
        }

        /// <summary>
        /// Moves forward one page unless already on the last; an m_pageTotal of 3 allows indices 0
        /// to 2.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if ((m_pageIndex + 1) >= m_pageTotal)
            {
                return;
            }

            m_pageIndex += 1;
            updatePage();
        }

        /// <summary>
        /// Moves back one page and stops at page 0.
        /// </summary>
        private void btnPre_Click(object sender, EventArgs e)
        {
            if (m_pageIndex == 0)
            {
                return;
            }

            m_pageIndex -= 1;
            updatePage();
        }

        /// <summary>
        /// Builds filterList from the full cache once loading has finished, keeping items that pass
        /// every checked test, then switches paging to the filtered list at page 0. The keyword
        /// test is a case-sensitive substring match on name, specification, barcode and tag id
        /// text.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            int i;

            if (!m_allMaterialOk)
            {
                MessageBox.Show("数据未准备好，请稍等...", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            m_keywords = txtKeyWords.Text.Trim();

            if (filterList == null)
            {
                filterList = new SortableBindingList<Materials>();
            }
            filterList.Clear();

            // The grid is unbound while filterList is rebuilt; updatePage binds it again.
            dgvMaterialList.DataSource = null;
            lock(materialListAll)
            {
                for(i = 0; i<materialListAll.Count;i++)
                {
                    if (m_keywords != string.Empty)
                    {
                        if (!materialListAll[i].Name.Contains(m_keywords) 
                            && !materialListAll[i].Specification.Contains(m_keywords) 
                            && !materialListAll[i].BarCode.Contains(m_keywords)
                            && !materialListAll[i].StrRfId.Contains(m_keywords))
                        {
                            continue;
                        }
                    }
                    // Both stock boxes checked: an item is dropped when it has both limits and its
                    // stock lies inside them. With limits 5 to 20, stock 10 is dropped while 3 or
                    // 25 is kept. An item with a limit of -1 is kept.
                    if (chkMax.Checked && chkMin.Checked)
                    {
                        if (materialListAll[i].MinNum != -1 && materialListAll[i].Num >= materialListAll[i].MinNum && materialListAll[i].MaxNum != -1 && materialListAll[i].Num <= materialListAll[i].MaxNum)
                        {
                            continue;
                        }
                    }
                    else if (chkMin.Checked)
                    {
                        // Low stock only: an item is dropped when a lower limit is set and stock
                        // is at or above it, so stock 4 against limit 5 stays.
                        if (materialListAll[i].MinNum != -1 && materialListAll[i].Num >= materialListAll[i].MinNum)
                        {
                            continue;
                        }
                    }
                    else if (chkMax.Checked)
                    {
                        // Above limit only: an item is dropped when an upper limit is set and
                        // stock is at or below it.
                        if (materialListAll[i].MaxNum != -1 && materialListAll[i].Num <= materialListAll[i].MaxNum)
                        {
                            continue;
                        }
                    }
                    int ppi;
                    // Both tag boxes checked: a State 3 item is dropped when its level exceeds the
                    // threshold. Other items are dropped only in State 1, so not-found and State 2
                    // items remain.
                    if (chkNotfound.Checked && chkLowpower.Checked)
                    {
                        if(materialListAll[i].State == 3)
                        {
                            try
                            {
                                // Level text such as 70% is parsed back to 70 and compared with
                                // the threshold box, which starts at 10 and moves in steps of 10.
                                // Text that does not parse keeps the item.
                                ppi = int.Parse(materialListAll[i].StrState.Replace("%", ""));
                                if (ppi > numericUpDown1.Value)
                                {
                                    continue;
                                }
                            }
                            catch(Exception ee)
                            {
                            }
                        }
                        else
                        {
                            if (materialListAll[i].State == 1)
                            {
                                continue;
                            }
                        }
                    }
                    else if (chkNotfound.Checked)
                    {
                        // Not found only: keeps State 0.
                        if(materialListAll[i].State != 0)
                        {
                            continue;
                        }
                    }
                    else if(chkLowpower.Checked)
                    {
                        // Low power only: a State 3 item is kept at or below the threshold, so 20%
                        // passes a threshold of 30 while 70% is dropped. Other items are kept only
                        // in State 2.
                        if (materialListAll[i].State == 3)
                        {
                            try
                            {
                                ppi = int.Parse(materialListAll[i].StrState.Replace("%", ""));
                                if (ppi > numericUpDown1.Value)
                                {
                                    continue;
                                }
                            }
                            catch (Exception ee)
                            {
                            }
                        }
                        else
                        {
                            if (materialListAll[i].State != 2)
                            {
                                continue;
                            }
                        }
                    }


                    filterList.Add(materialListAll[i]);
                }
            }
            dgvMaterialList.DataSource = null;
            // From here on, paging and page counts use filterList.
            m_search = true;

            m_pageIndex = 0;
            updatePage();
        }

        private FrmTurnover objFrmTurnover;
        /// <summary>
        /// Opens the stock movement form for the first checked item through the parent FrmMain,
        /// passing the item and the category. A new form is created on every click.
        /// </summary>
        private void btnOutIn_Click(object sender, EventArgs e)
        {
            int i = 0;
            for (; i < dgvMaterialList.Rows.Count; i++)
            {
                if (dgvMaterialList.Rows[i].Cells[0].Value != null && dgvMaterialList.Rows[i].Cells[0].Value.ToString() == "True")
                {
                    uint.Parse(dgvMaterialList.Rows[i].Cells["id"].Value.ToString());
                    break;
                }
            }
            if (i == dgvMaterialList.Rows.Count)
            {
                MessageBox.Show("还没有选择物品。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else
            {
                objFrmTurnover = new FrmTurnover();
                objFrmTurnover.material = materialList[i];
                objFrmTurnover.categoryIndex = m_categoryIndex;
                (ParentForm as FrmMain).OpenForm(objFrmTurnover);
            }
        }

        /// <summary>
        /// Opens the column settings dialog modally and reapplies the visibility mask only when it
        /// closes with OK.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            FrmMaterialColumnSet frm = new FrmMaterialColumnSet();
            frm.Owner = this;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                showColumn();
            }
            frm.Dispose();

        }

        private void panelTop_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// The level threshold box can be used only while the low power box is checked.
        /// </summary>
        private void chkLowpower_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDown1.Enabled = chkLowpower.Checked;
        }
    }
}
