/*
 * Holds one report target: an IP address and port, a name, a linked map given by ID and name, an
 * on/off switch with its display text, and an interval. Each property only reads and writes its
 * field.
 */
using System;

namespace DataEntity
{
    public class Report
    {
        private int _id;
        private string _ipAddr;
        private Int32 _port;
        private string name;
        private Int32 _mapId;
        private string _mapName;
        private bool _open;
        private string _openStr;
        private Int32 _interval;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public string IpAddr
        {
            get { return _ipAddr; }
            set { _ipAddr = value; }
        }
        public Int32 Port
        {
            get { return _port; }
            set { _port = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public Int32 MapId
        {
            get { return _mapId; }
            set { _mapId = value; }
        }
        public string MapName
        {
            get { return _mapName; }
            set { _mapName = value; }
        }
        /// <summary>
        /// Open and OpenStr are not kept in step, so code that flips Open must also reset the text
        /// shown for it.
        /// </summary>
        public bool Open
        {
            get { return _open; }
            set { _open = value; }
        }
        public string OpenStr
        {
            get { return _openStr; }
            set { _openStr = value; }
        }
        public Int32 Interval
        {
            get { return _interval; }
            set { _interval = value; }
        }
    }
}
