/*
 * Holds one material item: identity, RFID in numeric and hexadecimal text form, category mask, bar
 * code, unit, specification, counts and limits, custom fields, a status, signal and distance
 * values, and selection flags. Several values are kept twice, once as a number and once as display
 * text, and the class never converts one into the other. Every property only reads and writes its
 * field, so code that changes one form must also set the other.
 */
using System;

namespace DataEntity
{
    public class Materials
    {
        private UInt32 _id;                      //物资ID
        private string _name;               //标签name
        private UInt32 _rfId;                    //RFID
        private string _strRfId;            //十六进制字符串RFID
        private UInt32 _categoryMask;            //类别掩码
        private string _barCode;            //条形码
        private string _unit;               //单位
        private Int32 _markLen;               //容器长度
        private string _mark;               //附加信息
        private string _specification;      //规格型号
        /// <summary>
        /// Num and Cnt are separate; the class does not tie the actual quantity to the number of
        /// scans.
        /// </summary>
        private int _num;                   //实际数量
        private int _cnt;                   //扫描次数
        /// <summary>
        /// The string and int limits are never compared with Num here, so nothing in this class
        /// sets State or StrState when a limit is passed.
        /// </summary>
        private string _strMaxNum;          //最大数量 字符串
        private string _strMinNum;          //最小数量 字符串
        private int _maxNum;                //最大数量
        private int _minNum;                //最小数量
        private string _custom0;            //自定义属性
        private string _custom1;            //自定义属性
        private string _custom2;            //自定义属性
        private string _custom3;            //自定义属性
        private string _custom4;            //自定义属性
        private string _strState;           //显示状态 "正常/超出"
        private int _state;                 //物资状态 //自动状态-正常    超出最大值    25％的库存水平    50％的库存水平    75％的库存水平   超出最小值   补丁变化  其他 是填充 1.2.3.4.5.6.7.8
        //           不变         7           0         5               1              红-6         白-1             绿-2     不变    物资   货位    其他

        public int[] rssiArray;             //货位位置，0：宽度；1：高度
        /// <summary>
        /// rssiArray is never allocated in this class and stays null until a caller assigns it;
        /// rssiNum starts at 0 and is not tied to the array's length.
        /// </summary>
        public int rssiNum = 0;      //货位位置，0：宽度；1：高度
        private int _rssi;                  //物资自身的与添加到的容器的距离
        private string _strDistance;        //可视距离
        private bool _select;

        /// <summary>
        /// 物资是否选中 用于移动 删除 查看操作
        /// </summary>
        public bool Select
        {
            get { return _select; }
            set { _select = value; }
        }

        /// <summary>
        /// Setting Select does not touch this flag, so code that toggles selection must set
        /// SelectChanged itself and clear it once handled.
        /// </summary>
        private bool _selectChanged;

        /// <summary>
        /// 物资的选中状态是否发生改变
        /// </summary>
        public bool SelectChanged
        {
            get { return _selectChanged; }
            set { _selectChanged = value; }
        }

        /// <summary>
        ///  超时 超过查询间隔的2倍
        /// </summary>
        private int _timeout;
        public int Timeout
        {
            get { return _timeout; }
            set { _timeout = value; }
        }
        public UInt32 Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public UInt32 RfId
        {
            get { return _rfId; }
            set { _rfId = value; }
        }

        public string StrRfId
        {
            get { return _strRfId; }
            set { _strRfId = value; }
        }

        /// <summary>
        /// Held as an unsigned 32-bit value; no method here tests or sets its bits.
        /// </summary>
        public UInt32 CategoryMask
        {
            get { return _categoryMask; }
            set { _categoryMask = value; }
        }

        public string BarCode
        {
            get { return _barCode; }
            set { _barCode = value; }
        }

        /// <summary>
        /// Unit is backed by the field named _unit, which holds text rather than a number.
        /// </summary>
        public string Unit
        {
            get { return _unit; }
            set { _unit = value; }
        }

        /// <summary>
        /// MarkLen is stored separately from Mark and is not computed from Mark's length.
        /// </summary>
        public Int32 MarkLen
        {
            get { return _markLen; }
            set { _markLen = value; }
        }

        public string Mark
        {
            get { return _mark; }
            set { _mark = value; }
        }

        public string Specification
        {
            get { return _specification; }
            set { _specification = value; }
        }

        public int Num
        {
            get { return _num; }
            set { _num = value; }
        }

        public int Cnt
        {
            get { return _cnt; }
            set { _cnt = value; }
        }

        public string StrMaxNum
        {
            get { return _strMaxNum; }
            set { _strMaxNum = value; }
        }

        public string StrMinNum
        {
            get { return _strMinNum; }
            set { _strMinNum = value; }
        }

        public int MaxNum
        {
            get { return _maxNum; }
            set { _maxNum = value; }
        }

        public int MinNum
        {
            get { return _minNum; }
            set { _minNum = value; }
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

        public string StrState
        {
            get { return _strState; }
            set { _strState = value; }
        }

        /// <summary>
        /// State and StrState are independent, and the numeric codes listed beside _state are not
        /// turned into text here.
        /// </summary>
        public int State
        {
            get { return _state; }
            set { _state = value; }
        }

        /// <summary>
        /// Rssi and StrDistance are separate, and no distance is computed from the signal value
        /// here.
        /// </summary>
        public int Rssi
        {
            get { return _rssi; }
            set { _rssi = value; }
        }

        public string StrDistance
        {
            get { return _strDistance; }
            set { _strDistance = value; }
        }
    }
}
