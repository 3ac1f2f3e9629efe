/*
 * Holds one RFID reader as a plain record: identity and group, heartbeat and password, a category
 * and slot, online state and error text, online time as numbers and as text, a map position, its
 * IP address and the map it belongs to. Each property only reads and writes its field. No value is
 * validated, formatted or derived here, so any link between fields is up to the code that fills
 * the object.
 */
using System;


namespace DataEntity
{
    public class Reader
    {
        private int _readerId;      //ID
        /// <summary>
        /// ReaderCode is unsigned and separate from the signed ReaderId above; the class never
        /// relates the two.
        /// </summary>
        private UInt32 _readerCode;     //读写器编号
        private int _groupId;       //组ID
        private int _heartRate;     //心跳
        private string _pwd;        //密码
        private int _farmerId;      //农具类别
        private int _slot;          //农具插槽
        private string _desc;       //描述
        private string _farmerName; //农具类别名称
        private int _state;         // 在线状态 1反向 0其他
        private string _error;      // 错误信息
        /// <summary>
        /// The three numeric online counters and the OnlineTimes text are separate fields, so
        /// updating the numbers does not change the text; code that shows the time must set both.
        /// </summary>
        private int _onlineSeconds; // 在线秒数
        private int _onlineMinutes; // 在线分钟
        private int _onlineHours;   //在线小时
        private string _onlineTimes;// 如果可以在线5小时15分钟30秒 这里就是5:15:30
        private int _px;            // x轴位置
        private int _py;            // y轴位置
        private string _ipAddr;      //Ip地址
        /// <summary>
        /// MapId and MapName are copied values rather than a reference to a Map object, so renaming
        /// a map leaves this name stale until it is set again.
        /// </summary>
        private int _mapId;          //地图ID
        private string _mapName;        //地图名称
        /// <summary>
        /// Unlike Map.LableCnt, which is an int, this count is kept as text.
        /// </summary>
        private string _lableCnt;   //关联标签数

        public int ReaderId
        {
            get { return _readerId; }
            set { _readerId = value; }
        }
        public UInt32 ReaderCode
        {
            get { return _readerCode; }
            set { _readerCode = value; }
        }
        public int GroupId
        {
            get { return _groupId; }
            set { _groupId = value; }
        }
        public int HeartRate
        {
            get { return _heartRate; }
            set { _heartRate = value; }
        }
        public string Pwd
        {
            get { return _pwd; }
            set { _pwd = value; }
        }
        public int FarmerId
        {
            get { return _farmerId; }
            set { _farmerId = value; }
        }
        public int Slot
        {
            get { return _slot; }
            set { _slot = value; }
        }

        public string Desc
        {
            get { return _desc; }
            set { _desc = value; }
        }

        public string FarmerName
        {
            get { return _farmerName; }
            set { _farmerName = value; }
        }

        public int State
        {
            get { return _state; }
            set { _state = value; }
        }

        public string Error
        {
            get { return _error; }
            set { _error = value; }
        }

        public int OnlineSeconds
        {
            get { return _onlineSeconds; }
            set { _onlineSeconds = value; }
        }

        public int OnlineMinutes
        {
            get { return _onlineMinutes; }
            set { _onlineMinutes = value; }
        }

        public int OnlineHours
        {
            get { return _onlineHours; }
            set { _onlineHours = value; }
        }

        public string OnlineTimes
        {
            get { return _onlineTimes; }
            set { _onlineTimes = value; }
        }

        public int Px
        {
            get { return _px; }
            set { _px = value; }
        }

        public int Py
        {
            get { return _py; }
            set { _py = value; }
        }

        public string IpAddr
        {
            get { return _ipAddr; }
            set { _ipAddr = value; }
        }

        public int MapId
        {
            get { return _mapId; }
            set { _mapId = value; }
        }

        public string MapName
        {
            get { return _mapName; }
            set { _mapName = value; }
        }

        public string LableCnt
        {
            get { return _lableCnt; }
            set { _lableCnt = value; }
        }
    }
}
