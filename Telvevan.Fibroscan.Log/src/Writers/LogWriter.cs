/*
 * Provides the shared base for the concrete writers. The constructor fixes the target file from
 * the application kind, and every formatter builds one line of text and hands it to Write, which
 * appends it to that file. The tab-separated formatters produce the date, type, comment and
 * optional FUNCTION, LINE and Error columns that FibroscanLogReader parses. The pipe-separated
 * WriteToLogFile variants contain no tabs and read back as undated lines. Subclasses implement
 * StartTrace, which InitLog runs as the session banner. ExternalApplicationLogWriter writes to the
 * Fibroscan file but names itself after the entry assembly.
 */
using System;
using System.Diagnostics;
using System.IO;
using Telvevan.Fibroscan.Log.Interfaces;
using Telvevan.Fibroscan.Registry;

using LogApplication = Telvevan.Fibroscan.Log.Enums.LogApplication;

namespace Telvevan.Fibroscan.Log.Writers
{
    internal abstract class LogWriter
    {
        private string _logFilePath;

        public string LogFilePath
        {
            get { return _logFilePath; }
            protected set { _logFilePath = value; }
        }

        internal LogWriter(LogApplication logApplication)
        {
            // Configuration and ExternalApp share the Fibroscan file. A value matching no case
            // leaves LogFilePath null, and every later Write then throws
            // LogManagerNotInitializedException.
            switch (logApplication)
            {
                case LogApplication.Fibroscan:
                case LogApplication.Configuration:
                case LogApplication.ExternalApp:
                    LogFilePath = RegistryKeyManager.FibroscanLogFilePath;
                    break;
                case LogApplication.Starter:
                    LogFilePath = RegistryKeyManager.StarterLogFilePath;
                    break;
            }
        }
        
        #region Methods
        public void InitLog()
        {
            StartTrace();
        }
        
        /// <summary>
        /// Block markers contain no tabs and are read back as undated entries with the marker as
        /// their text.
        /// </summary>
        public virtual void WriteBlockTrace(string blockName)
        {
            this.Write(String.Format("\n--- {0} ---\n", blockName));
        }

        protected virtual void WriteTraceFibroscan(string type, string function, int line, string comment, 
            ulong? error)
        {
            // Line numbers are zero-padded to five digits, so 42 prints as 00042. X8 pads the
            // error to at least eight hex digits, so 26 prints as 0000001A, and values above
            // 0xFFFFFFFF print more digits.
            var message = !error.HasValue ?
                String.Format("{0}\t{1}\t{2}\tFUNCTION: {3}\tLINE: {4:00000}\n", GetFormatedDate(), type, comment, function, line) :
                String.Format("{0}\t{1}\t{2}\tFUNCTION: {3}\tLINE: {4:00000}\tError: 0x{5:X8}\n", GetFormatedDate(), type, comment, function, line, error);
            
            this.Write(message);
        }

        protected virtual void WriteTraceFibroscan(string type, string comment)
        {
            this.Write(String.Format("{0}\t{1}\t{2}\n", GetFormatedDate(), type, comment));
        }

        protected virtual void WriteTraceFibroscanWithNewLine(string type, string comment)
        {
            this.Write(String.Format("{0}\t{1}\t{2}\n\n", GetFormatedDate(), type, comment));
        }

        protected virtual void WriteTraceFibroscanEx(string type, string function, int line, string comment, 
            ulong? error, string format, params object[] args)
        {
            // When args is null, the extra column is empty and format is ignored.
            string text = args != null ? string.Format(format, args) : string.Empty;
            var message = !error.HasValue ?
                String.Format("{0}\t{1}\t{2}\tFUNCTION: {3}\tLINE: {4:00000}\t{5}\n", GetFormatedDate(), type, comment, function, line, text) :
                String.Format("{0}\t{1}\t{2}\tFUNCTION: {3}\tLINE: {4:00000}\tError: 0x{5:X8}\t{6}\n", GetFormatedDate(), type, comment, function, line, error, text);
            
            this.Write(message);
        }

        protected virtual void WriteTraceOS(string programName, string type, string function, int line,
            string comment, ulong error)
        {
            this.WriteToLogFile(programName, type, function, line, comment, error);
        }

        protected virtual void WriteTraceLog(string programName, string type, string function, int line,
            string comment, ulong? error)
        {
            this.WriteToLogFile(programName, type, function, line, comment, error);
        }

        protected virtual void WriteTraceFSGina(string type, string function, int line, string format,
            params object[] args)
        {
            // The formatted text becomes the comment, written under the fixed program name FSGina
            // with no Error column.
            var comment = string.Format(format, args);

            this.WriteToLogFile("FSGina", type, function, line, comment, null);
        }

        protected virtual string GetFormatedDate()
        {
            // The trailing ": " is the separator FibroscanLogReader strips before parsing, so a
            // change to this format needs the same change there.
            return DateTime.Now.ToString("MM/dd/yy HH:mm:ss.fff: ");
        }

        private void WriteToLogFile(string programName, string type, string function, int line, 
            string comment, ulong? error)
        {
            // Uses a pipe-separated layout: date, program, type and comment joined by " | ", then
            // FUNCTION and LINE without padding.
            var message = !error.HasValue ?
                String.Format("{0}{1} | {2} | {3} FUNCTION: {4} LINE: {5}\n", GetFormatedDate(), programName, type, comment, function, line) :
                String.Format("{0}{1} | {2} | {3} FUNCTION: {4} LINE: {5} Error: 0x{6:X8}\n", GetFormatedDate(), programName, type, comment, function, line, error);
            this.Write(message);
        }

        /// <summary>
        /// InitLog calls this once per session; StarterLogWriter leaves it empty, so starter
        /// sessions get no banner.
        /// </summary>
        protected abstract void StartTrace();

        protected void Write(string value)
        {
            if (String.IsNullOrEmpty(value))
                throw new ArgumentNullException("value");

            if (String.IsNullOrEmpty(_logFilePath))
                throw new Exceptions.LogManagerNotInitializedException();

            // The file is opened in append mode and closed again for each entry. WriteLine adds a
            // line break after text that already ends in "\n", so each entry is followed by a
            // blank line.
            using (var writer = new StreamWriter(_logFilePath, true))
                writer.WriteLine(value);
        }

        #endregion
    }

    internal class ExternalApplicationLogWriter : LogWriter, ILogWriter
    {
        private readonly string _applicationName;

        internal ExternalApplicationLogWriter() : base(Enums.LogApplication.ExternalApp)
        {
            // The entry assembly's simple name labels this writer's start banner.
            _applicationName = System.Reflection.Assembly.GetEntryAssembly().GetName().Name;
        }

        protected override void StartTrace()
        {
            // The banner contains no tabs, so the reader lists it as an undated entry whose text
            // is the raw line.
            this.Write(String.Format("\n\n{0}----- {1} Start -----\n", 
                GetFormatedDate(), _applicationName));
        }

        private void WriteTrace(Enums.LogType logType, string comment, ulong? error)
        {
            comment = comment ?? String.Empty;

            // Skipping 3 frames passes over this method, the public wrapper and LogManager's
            // method. The logged function and line are then the caller of the manager's
            // WriteTraceFibroscan or WriteTraceConfiguration. Adding a call layer would shift
            // this. The line number is 0 when no symbols are available.
            StackFrame frame = new StackFrame(3, true);
            string className = frame.GetMethod().ReflectedType.FullName;
            string functionName = frame.GetMethod().Name;
            string function = String.Format("{0}.{1}", className, functionName);
            int line = frame.GetFileLineNumber();
            
            this.WriteTraceFibroscan(Converters.LogTypeConverter.ConvertTo(logType),
                function, line, comment, error);
        }

        private void WriteSimpleTrace(Enums.LogType logType, string comment)
        {
            // Simple traces skip the stack lookup, so the frame depth does not matter here.
            this.WriteTraceFibroscan(Converters.LogTypeConverter.ConvertTo(logType),
                comment);
        }

        #region Interface

        public void WriteTraceFibroscan(Enums.LogType logType, string comment, ulong? error)
        {
            this.WriteTrace(logType, comment, error);
        }

        public void WriteSimpleTraceFibroscan(Enums.LogType logType, string comment)
        {
            this.WriteSimpleTrace(logType, comment);
        }

        public void WriteTraceConfiguration(Enums.LogType logType, string comment, ulong? error)
        {
            this.WriteTrace(logType, comment, error);
        }

        #endregion
    }
}
