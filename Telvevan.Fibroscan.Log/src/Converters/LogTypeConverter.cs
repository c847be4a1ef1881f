/*
 * Maps between LogType values and the three-letter codes stored in the second tab-separated column
 * of a log line. Writers call ConvertTo and the reader calls ConvertFrom, so the two switches must
 * stay in step.
 */
using Telvevan.Fibroscan.Log.Enums;

namespace Telvevan.Fibroscan.Log.Converters
{
    public static class LogTypeConverter
    {
        public static LogType ConvertFrom(string logTypeString)
        {
            // Any unrecognised code falls through to None, including null, an empty string or a
            // lowercase "nfo".
            LogType logType = LogType.None;

            switch (logTypeString)
            {
                case "NFO":
                    logType = LogType.Info;
                    break;
                case "WRN":
                    logType = LogType.Warning;
                    break;
                case "ERR":
                    logType = LogType.Error;
                    break;
                case "SCS":
                    logType = LogType.Success;
                    break;
            }

            return logType;
        }

        public static string ConvertTo(LogType logType)
        {
            // None or an undefined value yields an empty string, which leaves the type column
            // blank.
            string type = string.Empty;

            switch (logType)
            {
                case LogType.Info:
                    type = "NFO";
                    break;
                case LogType.Warning:
                    type = "WRN";
                    break;
                case LogType.Error:
                    type = "ERR";
                    break;
                case LogType.Success:
                    type = "SCS";
                    break;
            }

            return type;
        }
    }
}
