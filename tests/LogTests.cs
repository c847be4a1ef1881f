/*
 * Integration tests for LogManager that use the log paths Device.Reset stores in the registry.
 * LogManager.Instance is shared and is re-initialized in each test, so every test resets the
 * registry first. The tests cover the banner written at start-up, reading entries back through
 * GetReader, the starter log, log-type tags, and the error raised when no log path is set.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Win32;
using Telvevan.Fibroscan.Log;
using Telvevan.Fibroscan.Log.Converters;
using Telvevan.Fibroscan.Log.Enums;
using Telvevan.Fibroscan.Log.Exceptions;
using Xunit;

namespace Telvevan.Tests
{
    public class LogTests
    {
        [Fact]
        public void FibroscanLogWritesBannerAndEntriesThatReadBack()
        {
            var logFile = Device.Reset();
            var log = LogManager.Instance;

            // Initializing as Fibroscan writes a "Device Power ON" banner to the file named by
            // LogFileFibroscan, which LogFilePath then reports.
            log.Initialize(LogApplication.Fibroscan);
            log.WriteSimpleTraceFibroscan(LogType.Info, "simple");
            // The code 0x2A is written at the end of the entry as eight hex digits ("0x0000002A"),
            // and the entry also names the calling method after "FUNCTION:".
            log.WriteTraceFibroscan(LogType.Error, "traced", 0x2A);
            log.WriteTraceConfiguration(LogType.Warning, "configured", null);
            log.WriteBlockTrace("Block");

            Assert.Equal(logFile, log.LogFilePath);
            Assert.Contains("----- Device Power ON -----", File.ReadAllText(logFile));
            // Banner and block lines read back with no date, so filtering on Date leaves only the
            // three typed entries, in the order they were written.
            var entries = log.GetReader().Where(e => e.Date.HasValue).ToList();
            Assert.Equal(new[] { LogType.Info, LogType.Error, LogType.Warning }, entries.Select(e => e.LogType).ToArray());
            Assert.Equal("simple", entries[0].Info);
            Assert.StartsWith("traced", entries[1].Info);
            Assert.EndsWith("Error: 0x0000002A", entries[1].Info);
            Assert.Contains("FUNCTION: Telvevan.Tests.LogTests.FibroscanLogWritesBannerAndEntriesThatReadBack", entries[1].Info);
            Assert.StartsWith("configured", entries[2].Info);
            Assert.InRange(entries[0].Date.Value, DateTime.Now.AddMinutes(-1), DateTime.Now);
            // A block trace reads back as an undated entry whose text is the block name wrapped in
            // "--- ".
            Assert.Contains(log.GetReader(), e => e.Date == null && e.Info == "--- Block ---");
        }

        [Fact]
        public void ExternalAppNamesEntryAssemblyAndCaller()
        {
            var logFile = Device.Reset();

            LogManager.Instance.Initialize(LogApplication.ExternalApp);
            LogManager.Instance.WriteTraceConfiguration(LogType.Info, "traced", null);

            var name = Assembly.GetEntryAssembly().GetName().Name;
            // The external-app banner uses the entry assembly's name, which is looked up at run
            // time because under a test runner it is the runner's assembly.
            Assert.Contains(string.Format("----- {0} Start -----", name), File.ReadAllText(logFile));
            Assert.Contains("FUNCTION: Telvevan.Tests.LogTests.ExternalAppNamesEntryAssemblyAndCaller", File.ReadAllText(logFile));
        }

        [Fact]
        public void StarterReaderReadsStarterLog()
        {
            var starterLog = Path.Combine(Path.GetDirectoryName(Device.Reset()), "starter.log");
            // A starter line is a date, a time with milliseconds, ": ", a tab, a three-letter tag,
            // a tab and the message; the Starter application reads the file named by
            // StarterLogFileFibroscan.
            File.WriteAllText(starterLog, "12/13/26 10:00:00.000: \tNFO\tstarted\n");

            LogManager.Instance.Initialize(LogApplication.Starter);

            Assert.Equal("started", LogManager.Instance.GetReader().Single().Info);
        }

        [Theory]
        [InlineData(LogType.Info, "NFO")]
        [InlineData(LogType.Warning, "WRN")]
        [InlineData(LogType.Error, "ERR")]
        [InlineData(LogType.Success, "SCS")]
        [InlineData(LogType.None, "")]
        public void LogTypeTagsConvertBothWays(LogType logType, string tag)
        {
            Assert.Equal(tag, LogTypeConverter.ConvertTo(logType));
            Assert.Equal(logType, LogTypeConverter.ConvertFrom(tag));
            // Any unknown tag maps to None, and None round-trips through an empty tag.
            Assert.Equal(LogType.None, LogTypeConverter.ConvertFrom("XYZ"));
        }

        [Fact]
        public void EmptyLogPathThrowsNotInitialized()
        {
            Device.Reset();
            // An empty LogFileFibroscan value counts as unset, so Initialize throws instead of
            // creating a log.
            using (var path = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Telvevan\Path", true))
                path.SetValue("LogFileFibroscan", string.Empty);

            Assert.Throws<LogManagerNotInitializedException>(() => LogManager.Instance.Initialize(LogApplication.Fibroscan));
        }
    }
}
