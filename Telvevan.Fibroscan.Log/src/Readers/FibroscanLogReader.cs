/*
 * Parses the Fibroscan log file into LogInfo entries by splitting each line on tabs: date,
 * three-letter type code, then the rest as text. The whole file is read and closed on every
 * ReadAll call, and enumeration calls ReadAll afresh, so each foreach sees the file's current
 * contents.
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
    internal class FibroscanLogReader : ILogReader
    {
        public IEnumerable<LogInfo> ReadAll()
        {
            var logList = new List<LogInfo>();

            using (var reader = new StreamReader(RegistryKeyManager.FibroscanLogFilePath))
            {
                while (!reader.EndOfStream)
                {
                    string line = reader.ReadLine();
                    if (line != null)
                    {
                        string[] elements = line.Split('\t');
                        if (elements.Length >= 3)
                        {
                            // The writer's date ends with ": ", so removing it leaves text that
                            // matches the exact format; the colons inside the time have no
                            // following space and survive.
                            string strDate = elements[0].Replace(": ", String.Empty);
                            DateTime date;
                            DateTime.TryParseExact(strDate, "MM/dd/yy HH:mm:ss.fff", 
                                CultureInfo.InvariantCulture, DateTimeStyles.None, out date);

                            string type = elements[1];
                            
                            string description = String.Empty;
                            // Remaining fields are joined without tabs, so "text\tFUNCTION:
                            // X\tLINE: 00042" becomes "textFUNCTION: XLINE: 00042".
                            for (int i = 2; i < elements.Length; i++)
                                description += elements[i];

                            // A failed parse leaves date at DateTime.MinValue, so tabbed lines
                            // with an unreadable date are dropped.
                            if(date != DateTime.MinValue)
                                logList.Add(new LogInfo(date, 
                                    Converters.LogTypeConverter.ConvertFrom(type), description));
                        }
                        else
                        {
                            // Lines without two tabs, such as banners, block markers and blank
                            // lines, are kept with a null date and type None.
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
