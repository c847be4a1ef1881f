/*
 * Tests for RegistryKeyManager's static properties, using values that Device.Reset and the tests
 * write directly under HKLM\SOFTWARE\Telvevan.
 */
using Microsoft.Win32;
using Telvevan.Fibroscan.Core.Enums;
using Telvevan.Fibroscan.Registry;
using Telvevan.Fibroscan.Registry.Exceptions;
using Xunit;

namespace Telvevan.Tests
{
    public class RegistryTests
    {
        [Fact]
        public void GettersReadStoredStrings()
        {
            var logFile = Device.Reset();
            using (var telvevan = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Telvevan", true))
            {
                telvevan.SetValue("SoftwareReleaseNumber", "1.2.3");
                // A stored DeviceType of "C" is expected to read back as FS502Touch.
                telvevan.SetValue("DeviceType", "C");
            }
            using (var path = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Telvevan\Path", true))
                path.SetValue("FolderData", @"D:\Data");

            Assert.Equal(logFile, RegistryKeyManager.FibroscanLogFilePath);
            Assert.Equal("1.2.3", RegistryKeyManager.SoftwareReleaseNumber);
            Assert.Equal(DeviceType.FS502Touch, RegistryKeyManager.DeviceType);
            // The import-errors path is FolderData with "IMPORT_ERRORS" appended as a subfolder.
            Assert.Equal(@"D:\Data\IMPORT_ERRORS", RegistryKeyManager.ImportErrosPath);
        }

        [Fact]
        public void SettingsSetAreReadBack()
        {
            Device.Reset();

            // These setters write into the Fibroscan key that Reset leaves empty, and the integer
            // and boolean values read back with their types intact.
            RegistryKeyManager.FibroscanSerialNumber = "F12345";
            RegistryKeyManager.AutoPrintCount = 3;
            RegistryKeyManager.Updated = true;
            RegistryKeyManager.Running = false;

            Assert.Equal("F12345", RegistryKeyManager.FibroscanSerialNumber);
            Assert.Equal(3, RegistryKeyManager.AutoPrintCount);
            Assert.True(RegistryKeyManager.Updated);
            Assert.False(RegistryKeyManager.Running);
            // Locked is never set here, yet it reads false from the empty key.
            Assert.False(RegistryKeyManager.Locked);
        }

        [Fact]
        public void MissingKeyThrowsExceptForLocked()
        {
            Device.Reset();
            // Once the Fibroscan key is gone, both reading and writing throw
            // RegistryKeyErrorsException, while Locked still returns false instead of throwing.
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Telvevan\Fibroscan");

            Assert.Throws<RegistryKeyErrorsException>(() => RegistryKeyManager.FibroscanSerialNumber);
            Assert.Throws<RegistryKeyErrorsException>(() => RegistryKeyManager.AutoPrintCount = 1);
            Assert.False(RegistryKeyManager.Locked);
        }
    }
}
