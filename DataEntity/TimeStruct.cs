/*
 * Holds a date and time as six separate numeric parts, with the year as a 16-bit value and the
 * rest as bytes. No ranges are checked, so any value a byte can hold is accepted.
 */
using System;

namespace DataEntity
{
    public class TimeStruct
    {
        private UInt16  nYear;
        private byte    byMonth;
        private byte    byDay;
        private byte    byHour;
        private byte    byMinute;
        private byte    bySecond;

        public UInt16 Year
        {
            get { return nYear; }
            set { nYear = value; }
        }
        public byte Month
        {
            get { return byMonth; }
            set { byMonth = value; }
        }
        public byte Day
        {
            get { return byDay; }
            set { byDay = value; }
        }
        public byte Hour
        {
            get { return byHour; }
            set { byHour = value; }
        }
        public byte Minute
        {
            get { return byMinute; }
            set { byMinute = value; }
        }
        public byte Second
        {
            get { return bySecond; }
            set { bySecond = value; }
        }

        /// <summary>
        /// Every part starts at zero, which is not a real calendar date, so code turning a fresh
        /// instance into a DateTime must handle month and day 0, which DateTime rejects.
        /// </summary>
        public TimeStruct()
        {
            nYear = 0;
            byMonth = 0;
            byDay = 0;
            byHour = 0; 
            byMinute = 0; 
            bySecond = 0;
        }
    }
}
