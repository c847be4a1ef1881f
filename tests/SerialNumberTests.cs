/*
 * Integration tests that seed the registry, the MySQL patient and exam tables and the log, then
 * check which source SerialNumberExtractor prefers. They also check how SerialNumberInjector
 * reports registry failures and which exit codes Program.Main returns.
 */
using System;
using FibroscanSerialNumberRecovry;
using FibroscanSerialNumberRecovry.Tools;
using Microsoft.Win32;
using Telvevan.Fibroscan.Log;
using Telvevan.Fibroscan.Log.Enums;
using Telvevan.Fibroscan.Registry;
using Telvevan.Fibroscan.Registry.Exceptions;
using Xunit;

namespace Telvevan.Tests
{
    public class SerialNumberTests
    {
        /// <summary>
        /// The log is initialized after the registry reset because LogManager takes its file path
        /// from the keys that Reset writes.
        /// </summary>
        private static void Start(string[] patientUniqueIds, string[] examFileNames)
        {
            Device.Reset();
            Device.SetRows(patientUniqueIds, examFileNames);
            LogManager.Instance.Initialize(LogApplication.ExternalApp);
        }

        [Fact]
        public void NewestLogSerialWins()
        {
            // A serial in the log beats a patient id, and of two "FS Serial:" lines the later one
            // wins.
            Start(new[] { "xxF99999-abc" }, new string[0]);
            LogManager.Instance.WriteSimpleTraceFibroscan(LogType.Info, "FS Serial: F11111");
            LogManager.Instance.WriteSimpleTraceFibroscan(LogType.Info, "FS Serial: F22222");

            Assert.Equal("F22222", new SerialNumberExtractor().Extract());
        }

        [Fact]
        public void SerialFromPatientIdWhenLogHasNone()
        {
            // The serial is taken from inside a patient id, as in "xxF12345-abc"; "abc-1" yields
            // nothing, and the exam file name is not used once a patient id gives a serial.
            Start(new[] { "abc-1", "xxF12345-abc" }, new[] { "F54321_2026.xml" });

            Assert.Equal("F12345", new SerialNumberExtractor().Extract());
        }

        [Fact]
        public void SerialFromExamWhenPatientIdGivesF00000()
        {
            // A patient id holding lowercase "f00000" is rejected, so the serial falls back to the
            // prefix of the exam file name "F54321_2026.xml".
            Start(new[] { "xxf00000-abc" }, new[] { "abc_1.xml", "F54321_2026.xml" });

            Assert.Equal("F54321", new SerialNumberExtractor().Extract());
        }

        [Fact]
        public void NothingFoundGivesEmpty()
        {
            // With no source, the result is an empty string rather than null.
            Start(new string[0], new string[0]);

            Assert.Equal(string.Empty, new SerialNumberExtractor().Extract());
        }

        [Fact]
        public void InjectorWritesSerialOrWrapsRegistryError()
        {
            Device.Reset();
            new SerialNumberInjector().InjectSerialNumber("F12345");
            Assert.Equal("F12345", RegistryKeyManager.FibroscanSerialNumber);

            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Telvevan\Fibroscan");
            // A registry failure is rethrown as a plain Exception with the message "Injection
            // Fail", and the registry error is kept as its InnerException.
            var error = Assert.Throws<Exception>(() => new SerialNumberInjector().InjectSerialNumber("F12345"));
            Assert.Equal("Injection Fail", error.Message);
            Assert.IsType<RegistryKeyErrorsException>(error.InnerException);
        }

        [Fact]
        public void ProgramInjectsFoundSerialElseFails()
        {
            Start(new string[0], new string[0]);
            // With nothing to find, Main returns 1; once a patient row is added, a second run
            // returns 0 and the serial is stored in the registry.
            Assert.Equal(1, Program.Main());

            Device.SetRows(new[] { "xxF12345-abc" }, new string[0]);
            Assert.Equal(0, Program.Main());
            Assert.Equal("F12345", RegistryKeyManager.FibroscanSerialNumber);
        }
    }
}
