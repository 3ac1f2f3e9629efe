/*
 * Holds one tag's position on a named map, together with a timeout counter and an update flag.
 * Nothing here moves the position, counts the timeout down or clears Update; that is left to the
 * code that owns the objects.
 */
using System;

namespace DataEntity
{
    public class Lable
    {
        private UInt32 _lableId;
        private int _px;
        private int _py;
        private int _timeout;
        private bool _update;
        private string _mapname;

        public uint LableId
        {
            get { return _lableId; }
            set { _lableId = value; }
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

        public int Timeout
        {
            get { return _timeout; }
            set { _timeout = value; }
        }

        public bool Update
        {
            get { return _update; }
            set { _update = value; }
        }

        public string Mapname
        {
            get { return _mapname; }
            set { _mapname = value; }
        }
    }
}
