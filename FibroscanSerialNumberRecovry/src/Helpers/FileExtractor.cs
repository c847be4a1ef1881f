/*
 * Returns the serial number from the Fibroscan log. Entries are walked from the last one read back
 * to the first, and the first Info entry mentioning "FS Serial" with a non-empty value wins.
 * Returns an empty string if none matches.
 */
namespace FibroscanSerialNumberRecovry.Tools.Helpers
{
    using Telvevan.Fibroscan.Log;
    using Telvevan.Fibroscan.Log.Enums;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// This class aims to extract data from Fibroscan log file
    /// </summary>
    internal static class FileExtractor
    {
        /// <summary>
        /// Retreiving data
        /// </summary>
        internal static string Extract()
        {
            List<LogInfo> lstLog = new List<LogInfo>(LogManager.Instance.GetReader());
            lstLog.Reverse();
            foreach (LogInfo l in lstLog)
            {
                if (l.LogType == LogType.Info)
                {
                    if (l.Info.Contains("FS Serial"))
                    {
                        // The value is the trimmed text between the first and second colon, so "FS
                        // Serial: F12345" yields "F12345".
                        var info = l.Info.Split(':');
                        var value = info[1].Trim();
                        if (!string.IsNullOrEmpty(value))
                        {
                            return value;
                        }
                    }
                }
            }

            return string.Empty;
        }
    }
}
