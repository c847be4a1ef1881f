/*
 * LogManager forwards to this contract. It calls InitLog from Initialize to start a session, and
 * each trace method may append an entry to the file named by LogFilePath.
 */
using Telvevan.Fibroscan.Log.Enums;

namespace Telvevan.Fibroscan.Log.Interfaces
{
    public interface ILogWriter
    {
        string LogFilePath { get; }

        void InitLog();

        void WriteBlockTrace(string blockName);
        void WriteTraceFibroscan(LogType logType, string comment, ulong? error);
        void WriteSimpleTraceFibroscan(LogType logType, string comment);
        void WriteTraceConfiguration(LogType logType, string comment, ulong? error);
    }
}
