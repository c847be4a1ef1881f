/*
 * Reads a serial number from the local MySQL fibroscan database. Extract opens one connection,
 * asks the patient table first and falls back to the exam table on that same connection. Both
 * lookups cut each value at a separator and keep everything from the first F or f onward.
 */
namespace FibroscanSerialNumberRecovry.Tools.Helpers
{
    using MySql.Data.MySqlClient;
    using System;
    using Telvevan.Fibroscan.Log;
    using Telvevan.Fibroscan.Log.Enums;

    /// <summary>
    /// This class aims to retreive data from Fibroscan tablet database stored in MySql
    /// </summary>
    internal static class DataBaseExtractor
    {
        #region Private constants

        private const string SerialFromPatientIDCommand = "SELECT PatientUniqueId FROM patient";
        private const string SerialFromExamCommand = "SELECT ExamFileName FROM exam";
        private const string ConnectionString = "server=localhost;USER=root;DATABASE=fibroscan;Allow User Variables=true;charset=utf8;";

        #endregion

        #region Internal methods

        /// <summary>
        /// Expor data retreiving
        /// </summary>
        internal static string Extract()
        {
            string value;
            using (var connection = new MySqlConnection(ConnectionString))
            {
                // Both lookups share this open connection; each reader is closed by its using
                // block before the next command runs, since a connection carries one open reader
                // at a time.
                connection.Open();
                value = GetSerialFromPatientID(connection);
                // An empty result or the value f00000 (case ignored) sends the lookup to the exam
                // table, whose result is returned as is, even when empty.
                if (string.IsNullOrEmpty(value) || value.Equals("f00000", System.StringComparison.InvariantCultureIgnoreCase))
                    value = GetSerialFromExam(connection);
            }

            return value;
        }

        #endregion

        /// <summary>
        /// Scans PatientUniqueId rows in reader order and returns the first hit. For "XYF0123-99"
        /// the part before the hyphen is "XYF0123", the F sits at index 2, giving "F0123". Returns
        /// an empty string when no row has an F or f.
        /// </summary>
        static string GetSerialFromPatientID(MySqlConnection connection)
        {
            using (var command = new MySqlCommand(SerialFromPatientIDCommand, connection))
            {
                using (var reader = command.ExecuteReader())
                {
                    var recoverValue = string.Empty;
                    while (reader.Read())
                    {
                        string wholeValue = (string)reader[0];
                        var splitValue = wholeValue.Split('-');
                        int index = SerialFirstLetterIndex(splitValue[0]);
                        // A row with no 'F' or 'f' in that part is skipped.
                        if (index < 0)
                            continue;
                        // A substring taken from a found index is never empty, so the first
                        // matching row ends the loop.
                        recoverValue = splitValue[0].Substring(index);
                        if (!string.IsNullOrEmpty(recoverValue))
                            break;
                    }

                    return recoverValue;
                }
            }
        }

        /// <summary>
        /// Same scan over ExamFileName, cut at the first underscore instead: "aF777_scan" gives
        /// "aF777", then "F777".
        /// </summary>
        static string GetSerialFromExam(MySqlConnection connection)
        {
            using (var command = new MySqlCommand(SerialFromExamCommand, connection))
            {
                using (var reader = command.ExecuteReader())
                {
                    var recoverValue = string.Empty;
                    while (reader.Read())
                    {
                        string wholeValue = (string)reader[0];
                        var splitValue = wholeValue.Split('_');
                        int index = SerialFirstLetterIndex(splitValue[0]);
                        if (index < 0)
                            continue;
                        recoverValue = splitValue[0].Substring(index);
                        if (!string.IsNullOrEmpty(recoverValue))
                            break;
                    }

                    return recoverValue;
                }
            }
        }

        /// <summary>
        /// Returns the position of the first F or f, or -1 when neither appears; IndexOf of that
        /// first matching character finds the same position.
        /// </summary>
        static int SerialFirstLetterIndex(string value)
        {
            foreach (var ch in value)
            {
                if(ch.Equals('F') || ch.Equals('f'))
                {
                    return value.IndexOf(ch);
                }
            }

            return -1;
        }
    }
}
