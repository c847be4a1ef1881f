/*
 * The trace methods and start banner of this starter writer write nothing. Only WriteBlockTrace,
 * inherited from LogWriter, reaches the starter log file path.
 */
using Telvevan.Fibroscan.Log.Converters;
using Telvevan.Fibroscan.Log.Interfaces;
using Telvevan.Fibroscan.Registry;

using LogApplication = Telvevan.Fibroscan.Log.Enums.LogApplication;
using LogType = Telvevan.Fibroscan.Log.Enums.LogType;

namespace Telvevan.Fibroscan.Log.Writers
{
    internal class StarterLogWriter : LogWriter, ILogWriter
    {
        internal StarterLogWriter() : base(LogApplication.Starter)
        {
        }
        
        protected override void StartTrace()
        {
        }

        #region Interface

        /// <summary>
        /// Messages routed through LogManager for the Starter application are discarded here, error
        /// values included.
        /// </summary>
        public void WriteTraceFibroscan(LogType logType, string comment, ulong? error)
        {
        }

        public void WriteSimpleTraceFibroscan(LogType logType, string comment)
        {
        }

        public void WriteTraceConfiguration(LogType logType, string comment, ulong? error)
        {
        }

        #endregion

    }
}
