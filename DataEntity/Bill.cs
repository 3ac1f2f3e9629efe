/*
 * Describes one stock document: its type, numeric ID and code, a creation time split into parts,
 * an operation time, six free-form custom fields, a remark, the user, in and out totals and the
 * list of materials it covers. The class holds data only. The constructor is the one place with
 * logic, and it makes sure a new bill starts with an empty creation time and an empty material
 * list.
 */
using System;
using System.Collections.Generic;

namespace DataEntity
{
    /// <summary>
    /// 票据结构
    /// </summary>
    public class Bill
    {
        private int _stockNo;       //仓库编号 非有效字段，数据库操作时必须设置
        private int _billType;      //单据
        private UInt32 _billId;     //单据ID
        private string _billCode;   //单据编号
        /// <summary>
        /// The creation time uses the field-by-field TimeStruct while the operation time below is a
        /// DateTime; this class neither converts them nor keeps them in step.
        /// </summary>
        private TimeStruct _timeCreate; //单据创建时间
        private DateTime _time;     //单据操作时间
        private string _custom0;    //自定义内容0
        private string _custom1;    //自定义内容1
        private string _custom2;    //自定义内容2
        private string _custom3;    //自定义内容3
        private string _custom4;    //自定义内容4
        private string _custom5;    //自定义内容5
        private List<Materials> materials;  //物资列表
        private string _mark;       //单据备注信息
        private string _usr;            //操作用户
        /// <summary>
        /// Both totals are stored as text, so no sum over Materials is computed here and callers
        /// must parse them before doing arithmetic.
        /// </summary>
        private string _inNum;    //单据的入库总数量
        private string _outNum;    //单据的出库总数量

        public int StockNo
        {
            get { return _stockNo; }
            set { _stockNo = value; }
        }
        public UInt32 BillId
        {
            get { return _billId; }
            set { _billId = value; }
        }
        public string BillCode
        {
            get { return _billCode; }
            set { _billCode = value; }
        }
        public int BillType
        {
            get { return _billType; }
            set { _billType = value; }
        }
        public TimeStruct TimeCreat
        {
            get { return _timeCreate; }
            set { _timeCreate = value; }
        }
        public DateTime Time
        {
            get { return _time; }
            set { _time = value; }
        }
        public string Custom0
        {
            get { return _custom0; }
            set { _custom0 = value; }
        }
        public string Custom1
        {
            get { return _custom1; }
            set { _custom1 = value; }
        }
        public string Custom2
        {
            get { return _custom2; }
            set { _custom2 = value; }
        }
        public string Custom3
        {
            get { return _custom3; }
            set { _custom3 = value; }
        }
        public string Custom4
        {
            get { return _custom4; }
            set { _custom4 = value; }
        }
        public string Custom5
        {
            get { return _custom5; }
            set { _custom5 = value; }
        }
        public List<Materials> Materials
        {
            get { return materials; }
            set { materials = value; }
        }

        public string Mark
        {
            get { return _mark; }
            set { _mark = value; }
        }

        public string Usr
        {
            get { return _usr; }
            set { _usr = value; }
        }

        public string InNum
        {
            get { return _inNum; }
            set { _inNum = value; }
        }

        public string OutNum
        {
            get { return _outNum; }
            set { _outNum = value; }
        }

        /// <summary>
        /// Sets TimeCreat and Materials so a fresh bill can be filled without null checks; the
        /// setters still accept null, so code that replaces them can undo that.
        /// </summary>
        public Bill()
        {
            TimeCreat = new TimeStruct();
            Materials = new List<Materials>();
        }
    }
}
