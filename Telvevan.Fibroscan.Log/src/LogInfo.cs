/*
 * Holds one parsed log line. Date is null and LogType is None for lines the reader could not split
 * into date, type and text, and Info then holds the raw line.
 */
using System;
using Telvevan.Fibroscan.Log.Enums;

namespace Telvevan.Fibroscan.Log
{
    public class LogInfo
    {
        private DateTime? _date;
        private string _info;
        private LogType _logType;

        public DateTime? Date
        {
            get { return _date; }
            set { _date = value; }
        }

        public string Info
        {
            get { return _info; }
            set { _info = value; }
        }

        public LogType LogType
        {
            get { return _logType; }
            set { _logType = value; }
        }

        public LogInfo(DateTime? date, LogType logType, string info)
        {
            this.Date = date;
            this.LogType = logType;
            this.Info = info;
        }
    }
}
