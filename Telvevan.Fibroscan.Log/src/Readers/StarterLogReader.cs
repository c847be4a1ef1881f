/*
 * Reads the starter log file into a list of LogInfo entries, splitting each line on tabs into
 * date, type and description fields. ReadAll does all the work and returns the whole list at once,
 * while the explicit interface method and both enumerators delegate to it, so each enumeration
 * reads the file again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Telvevan.Fibroscan.Log.Converters;
using Telvevan.Fibroscan.Log.Interfaces;
using Telvevan.Fibroscan.Registry;

namespace Telvevan.Fibroscan.Log.Readers
{
    /// <summary>
    /// Parses the starter log file, the one StarterLogWriter is given, into LogInfo entries.
    /// </summary>
    internal class StarterLogReader : ILogReader
    {
        public IEnumerable<LogInfo> ReadAll()
        {
            var logList = new List<LogInfo>();

            // A missing file makes the StreamReader constructor throw instead of yielding an empty
            // list.
            using (var reader = new StreamReader(RegistryKeyManager.StarterLogFilePath))
            {
                while (!reader.EndOfStream)
                {
                    string line = reader.ReadLine();
                    if (line != null)
                    {
                        string[] elements = line.Split('\t');
                        // Lines with fewer than three tab fields are kept as plain text with no
                        // date.
                        if (elements.Length >= 3)
                        {
                            // Removing ": " undoes the suffix the writers append to the date
                            // field, leaving text that matches the exact pattern below.
                            string strDate = elements[0].Replace(": ", String.Empty);
                            DateTime date;
                            // On failure TryParseExact sets date to DateTime.MinValue, which the
                            // check below uses to drop the line.
                            DateTime.TryParseExact(strDate, "MM/dd/yy HH:mm:ss.fff",
                                CultureInfo.InvariantCulture, DateTimeStyles.None, out date);

                            string type = elements[1];

                            string description = String.Empty;
                            // Fields are joined with no separator, so "a", "FUNCTION: M" and
                            // "LINE: 00042" become "aFUNCTION: MLINE: 00042".
                            for (int i = 2; i < elements.Length; i++)
                                description += elements[i];

                            // Lines whose date fails to parse are discarded.
                            if (date != DateTime.MinValue)
                                logList.Add(new LogInfo(date,
                                    Converters.LogTypeConverter.ConvertFrom(type), description));
                        }
                        else
                        {
                            logList.Add(new LogInfo(null, Converters.LogTypeConverter.ConvertFrom(string.Empty), line));
                        }
                    }
                }
            }

            return logList;
        }

        #region Interface

        IEnumerable<LogInfo> ILogReader.ReadAll()
        {
            return ReadAll();
        }

        public IEnumerator<LogInfo> GetEnumerator()
        {
            return this.ReadAll().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #endregion
    }
}
