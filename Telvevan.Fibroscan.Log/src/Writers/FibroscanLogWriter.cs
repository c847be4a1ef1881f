/*
 * Writes Fibroscan-format entries for the Fibroscan application into the file chosen by the
 * LogWriter base constructor. Full traces record the calling class, method and source line taken
 * from the stack. Simple traces write only the date, type code and comment. Both end in the base
 * class's tab-separated formatters.
 */
using System;
using System.Diagnostics;
using Telvevan.Fibroscan.Log.Converters;
using Telvevan.Fibroscan.Log.Enums;
using Telvevan.Fibroscan.Log.Interfaces;
using Telvevan.Fibroscan.Registry;

namespace Telvevan.Fibroscan.Log.Writers
{
    internal class FibroscanLogWriter : LogWriter, ILogWriter
    {
        internal FibroscanLogWriter() : base(LogApplication.Fibroscan)
        {}

        private void WriteTrace(LogType logType, string comment, ulong? error)
        {
            comment = comment ?? String.Empty;

            // A depth of 3 skips this method, the public wrapper and LogManager's method, so the
            // entry names the code that called the manager.
            StackFrame frame = new StackFrame(3, true);
            string className = frame.GetMethod().ReflectedType.FullName;
            string functionName = frame.GetMethod().Name;
            string function = String.Format("{0}.{1}", className, functionName);
            int line = frame.GetFileLineNumber();
            
            // Interface calls made on the object from GetWriter, rather than through LogManager,
            // have one fewer layer, so frame 3 then names the caller's caller.
            this.WriteTraceFibroscan(LogTypeConverter.ConvertTo(logType),
                function, line, comment, error);
        }

        private void WriteSimpleTrace(LogType logType, string comment)
        {
            this.WriteTraceFibroscan(LogTypeConverter.ConvertTo(logType),
                comment);
        }

        #region Interface

        public void WriteTraceFibroscan(LogType logType, string comment, ulong? error)
        {
            this.WriteTrace(logType, comment, error);
        }

        public void WriteSimpleTraceFibroscan(LogType logType, string comment)
        {
            this.WriteSimpleTrace(logType, comment);
        }

        /// <summary>
        /// Configuration traces take the same path as Fibroscan traces, so the two cannot be told
        /// apart in the file.
        /// </summary>
        public void WriteTraceConfiguration(LogType logType, string comment, ulong? error)
        {
            this.WriteTrace(logType, comment, error);
        }

        #endregion

        /// <summary>
        /// The power-on banner holds no tabs, so the reader returns it as an entry with a null
        /// date.
        /// </summary>
        protected override void StartTrace()
        {
            this.Write(String.Format("\n\n{0}----- Device Power ON -----\n", GetFormatedDate()));
        }
    }
}
