/*
 * Serves as the process-wide entry point for logging. Instance lazily creates a single LogManager,
 * and Initialize picks a reader and writer pair for the calling application and runs the writer's
 * start banner. The remaining members throw LogManagerNotInitializedException until then. After
 * that, each write method checks the flag and forwards unchanged to the writer, so this class's
 * method counts as one of the three stack frames the writers skip. Fibroscan and ExternalApp share
 * the Fibroscan reader, so their entries are read back from the same file.
 */
using Telvevan.Fibroscan.Log.Enums;
using Telvevan.Fibroscan.Log.Interfaces;
using Telvevan.Fibroscan.Log.Readers;
using Telvevan.Fibroscan.Log.Writers;

namespace Telvevan.Fibroscan.Log
{
    public class LogManager
    {
        private static LogManager _instance;
        private bool _isInitialize;
        private ILogReader _reader;
        private ILogWriter _writer;

        public static LogManager Instance
        {
            get { return _instance ?? (_instance = new LogManager()); }
        }

        public string LogFilePath
        {
            get
            {
                if(!_isInitialize)
                    throw new Exceptions.LogManagerNotInitializedException();

                return _writer.LogFilePath;
            }
        }

        private LogManager()
        {
            _isInitialize = false;
        }

        /// <summary>
        /// Calling it again replaces both objects and writes a new start banner; a value matching
        /// no case leaves the current state untouched.
        /// </summary>
        public void Initialize(LogApplication logType)
        {
            switch (logType)
            {
                case LogApplication.Fibroscan:
                    _reader = new FibroscanLogReader();
                    _writer = new FibroscanLogWriter();

                    _isInitialize = true;

                    _writer.InitLog();

                    break;
                case LogApplication.Starter:
                    _reader = new StarterLogReader();
                    _writer = new StarterLogWriter();

                    _isInitialize = true;

                    _writer.InitLog();

                    break;
                case LogApplication.Configuration:
                    break;
                case LogApplication.ExternalApp:
                   _reader = new FibroscanLogReader();
                   _writer = new ExternalApplicationLogWriter();
                   
                   _isInitialize = true;

                   _writer.InitLog();

                       break;
            }
        }

        public ILogReader GetReader()
        {
            if (!_isInitialize)
                throw new Exceptions.LogManagerNotInitializedException();

            return _reader;
        }
        
        public ILogWriter GetWriter()
        {
            if(!_isInitialize)
                throw new Exceptions.LogManagerNotInitializedException();

            return _writer;
        }

        public void WriteBlockTrace(string blockName)
        {
            if(!_isInitialize)
                throw new Exceptions.LogManagerNotInitializedException();

            _writer.WriteBlockTrace(blockName);
        }

        /// <summary>
        /// The error parameter is not nullable, so after conversion to ulong? the writer always
        /// receives a value. Fibroscan-style entries from here therefore always include the Error
        /// column, for example 255 as "Error: 0x000000FF".
        /// </summary>
        public void WriteTraceFibroscan(LogType logType, string comment, ulong error)
        {
            if (!_isInitialize)
                throw new Exceptions.LogManagerNotInitializedException();

            _writer.WriteTraceFibroscan(logType, comment, error);
        }

        public void WriteSimpleTraceFibroscan(LogType logType, string comment)
        {
            if (!_isInitialize)
                throw new Exceptions.LogManagerNotInitializedException();

            _writer.WriteSimpleTraceFibroscan(logType, comment);
        }

        /// <summary>
        /// Unlike WriteTraceFibroscan, a null error here leaves out the Error column.
        /// </summary>
        public void WriteTraceConfiguration(LogType logType, string comment, ulong? error)
        {
            if (!_isInitialize)
                throw new Exceptions.LogManagerNotInitializedException();

            _writer.WriteTraceConfiguration(logType, comment, error);
        }
    }
}
