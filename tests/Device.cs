using System.IO;
using Microsoft.Win32;
using MySql.Data.MySqlClient;
using Xunit;

// LogManager and the registry are process-wide, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Telvevan.Tests
{
    /// <summary>
    /// Sets the registry keys and database rows that the tests read.
    /// </summary>
    internal static class Device
    {
        /// <summary>
        /// Leaves only the Path key, naming log files in a new temporary folder, and an empty
        /// Fibroscan key. Returns the Fibroscan log file's path.
        /// </summary>
        internal static string Reset()
        {
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Telvevan", false);
            var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            var logFile = Path.Combine(folder, "fibroscan.log");
            using (var path = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Telvevan\Path"))
            {
                path.SetValue("LogFileFibroscan", logFile);
                path.SetValue("StarterLogFileFibroscan", Path.Combine(folder, "starter.log"));
            }
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Telvevan\Fibroscan").Close();
            return logFile;
        }

        internal static void SetRows(string[] patientUniqueIds, string[] examFileNames)
        {
            using (var connection = new MySqlConnection("server=localhost;USER=root;DATABASE=fibroscan;"))
            {
                connection.Open();
                new MySqlCommand("DELETE FROM patient; DELETE FROM exam", connection).ExecuteNonQuery();
                Insert(connection, "INSERT INTO patient (PatientUniqueId) VALUES (@value)", patientUniqueIds);
                Insert(connection, "INSERT INTO exam (ExamFileName) VALUES (@value)", examFileNames);
            }
        }

        private static void Insert(MySqlConnection connection, string sql, string[] values)
        {
            foreach (var value in values)
            {
                var command = new MySqlCommand(sql, connection);
                command.Parameters.AddWithValue("@value", value);
                command.ExecuteNonQuery();
            }
        }
    }
}
