/*
 * Exposes the device's settings under HKEY_LOCAL_MACHINE\SOFTWARE\Telvevan as static properties,
 * each a thin call into RegistryKeyHelper. Nothing is cached: every get opens, reads and closes
 * the key again. A value changed elsewhere is therefore seen on the next read, and each read costs
 * a registry access. Most getters pass true and throw RegistryKeyErrorsException when their subkey
 * cannot be opened. A value missing from an existing subkey comes back as the type's default
 * instead. Setters write straight through, with booleans stored as integers.
 */
using System;
using Telvevan.Fibroscan.Core.Enums;
using Telvevan.Fibroscan.Registry.Helpers;

namespace Telvevan.Fibroscan.Registry
{
    public static class RegistryKeyManager
    {
        /// <summary>
        /// Paths are relative to HKEY_LOCAL_MACHINE, and the other constants name subkeys nested
        /// beneath this one.
        /// </summary>
        private const string TelvevanRegistryKeyName = @"SOFTWARE\Telvevan";
        private const string PushRegistrySubKeyName = @"SOFTWARE\Telvevan\Connectivity\Push";
        private const string FibroscanRegistryKeyName = @"SOFTWARE\Telvevan\Fibroscan";
        private const string PathRegistrySubKeyName = @"SOFTWARE\Telvevan\Path";
        private const string ReportRegistryKeyName = @"SOFTWARE\Telvevan\Fibroscan\Report";

        #region Read-only parameters

        #region Telvevan

        public static string SoftwareReleaseNumber
        {
            get { return RegistryKeyHelper.GetKeyValue<string>(TelvevanRegistryKeyName, "SoftwareReleaseNumber", true); }
        }

        public static DeviceType DeviceType
        {
            // The stored value is read as a char and its character code picks the enum member. So
            // a one-letter string "A" or the number 65 both give the member whose value is 65.
            get { return (DeviceType)RegistryKeyHelper.GetKeyValue<char>(TelvevanRegistryKeyName, "DeviceType", true); }
        }

        public static string ImageVersion
        {
            get { return RegistryKeyHelper.GetKeyValue<string>(TelvevanRegistryKeyName, "ImageVersion", true); }
        }

        #endregion

        #region Push

        public static string TempPushPath
        {
            get { return RegistryKeyHelper.GetKeyValue<string>(PushRegistrySubKeyName, "FolderTmpPush", true); }
        }

        #endregion

        #region Path

        /// <summary>
        /// Property names and stored value names differ throughout this region; the value name
        /// passed in each call is what must match the registry.
        /// </summary>
        public static string FATTApplicationPath
        {
            get { return RegistryKeyHelper.GetKeyValue<string>(PathRegistrySubKeyName, "ExeAcquisition", true); }
        }

        public static string USBoardManagementApplicationPath
        {
            get { return RegistryKeyHelper.GetKeyValue<string>(PathRegistrySubKeyName, "ExeUSBoardMgt", true); }
        }

        public static string ConfigFilePath
        {
            get { return RegistryKeyHelper.GetKeyValue<string>(PathRegistrySubKeyName, "FileConfig", true); }
        }

        public static string HourCountFilePath
        {
            get { return RegistryKeyHelper.GetKeyValue<string>(PathRegistrySubKeyName, "FileHourCount", true); }
        }

        public static string FolderConfigPath
        {
            get { return RegistryKeyHelper.GetKeyValue<string>(PathRegistrySubKeyName, "FolderConfig", true); }
        }

        public static string FolderDataPath
        {
            get { return RegistryKeyHelper.GetKeyValue<string>(PathRegistrySubKeyName, "FolderData", true); }
        }

        public static string FolderTestPath
        {
            get { return RegistryKeyHelper.GetKeyValue<string>(PathRegistrySubKeyName, "FolderTest", true); }
        }

        public static string FibroscanLogFilePath
        {
            get { return RegistryKeyHelper.GetKeyValue<string>(PathRegistrySubKeyName, "LogFileFibroscan", true); }
        }

        public static string StarterLogFilePath
        {
            get { return RegistryKeyHelper.GetKeyValue<string>(PathRegistrySubKeyName, "StarterLogFileFibroscan", true); }
        }

        public static string ImportErrosPath
        {
            // Built from FolderDataPath on each read, so it throws as that does. With FolderData
            // set to D:\Data the result is D:\Data\IMPORT_ERRORS.
            get { return FolderDataPath + @"\IMPORT_ERRORS"; }
        }

        public static string TestAndMaintenanceApplicationPath
        {
            get { return RegistryKeyHelper.GetKeyValue<string>(PathRegistrySubKeyName, "TestAndMaintenance", true); }
        }

        public static string TouchScreenCalibrationApplicationPath
        {
            get { return RegistryKeyHelper.GetKeyValue<string>(PathRegistrySubKeyName, "TouchScreenCalibration", true); }
        }

        #endregion

        #endregion

        #region Writable Parameters

        #region Fibroscan

        public static string FibroscanSerialNumber
        {
            get
            {
                return RegistryKeyHelper.GetKeyValue<string>(FibroscanRegistryKeyName,
                    "DeviceSerialNumber", true);
            }

            set
            {
                // This read runs before any write and throws if the Fibroscan subkey cannot be
                // opened; an unchanged serial number is not written again.
                if (FibroscanSerialNumber == value)
                    return;

                RegistryKeyHelper.SetKeyValue(FibroscanRegistryKeyName,
                    "DeviceSerialNumber", value);
            }
        }

        public static int AutoPrintCount
        {
            get
            {
                return RegistryKeyHelper.GetKeyValue<int>(FibroscanRegistryKeyName,
                    "AutoPrintCount", true);
            }

            set
            {
                // An int is stored as a DWORD, which the getter turns back into an int; a value
                // missing from the subkey reads as 0.
                RegistryKeyHelper.SetKeyValue(FibroscanRegistryKeyName,
                    "AutoPrintCount", value);
            }
        }

        public static int Language
        {
            get
            {
                return RegistryKeyHelper.GetKeyValue<int>(FibroscanRegistryKeyName,
                    "Language", true);
            }

            set { RegistryKeyHelper.SetKeyValue(FibroscanRegistryKeyName, "Language", value); }
        }

        public static bool Updated
        {
            get { return RegistryKeyHelper.GetKeyValue<bool>(FibroscanRegistryKeyName, "Updated", true); }
            set
            {
                // Convert.ToInt16 maps true to 1 and false to 0, and widening to int makes the
                // stored value a DWORD. The getter converts that number back to bool, so any
                // non-zero DWORD reads as true.
                int val = Convert.ToInt16(value);
                RegistryKeyHelper.SetKeyValue(FibroscanRegistryKeyName, "Updated", val);
            }
        }

        public static bool TestMode
        {
            get { return RegistryKeyHelper.GetKeyValue<bool>(FibroscanRegistryKeyName, "TestMode", true); }
            set
            {
                // Same 1/0 encoding as Updated.
                int val = Convert.ToInt16(value);
                RegistryKeyHelper.SetKeyValue(FibroscanRegistryKeyName, "TestMode", val);
            }
        }

        /// <summary>
        /// Only a getter is given here, so this class never writes Step; a missing value reads as
        /// 0.
        /// </summary>
        public static int Step
        {
            get { return RegistryKeyHelper.GetKeyValue<int>(FibroscanRegistryKeyName, "Step", true); }
        }

        public static bool Running
        {
            get { return RegistryKeyHelper.GetKeyValue<bool>(FibroscanRegistryKeyName, "Running", true); }
            set
            {
                int val = Convert.ToInt16(value);
                RegistryKeyHelper.SetKeyValue(FibroscanRegistryKeyName, "Running", val);
            }
        }

        public static string FibroscanExePath
        {
            get { return RegistryKeyHelper.GetKeyValue<string>(FibroscanRegistryKeyName, "FibroscanExePath", true); }
        }

        public static bool? Locked
        {
            // Passing false means a missing Fibroscan subkey yields false instead of an exception,
            // so this getter never returns null.
            get { return RegistryKeyHelper.GetKeyValue<bool>(FibroscanRegistryKeyName, "Locked", false); }
            set
            {
                // A null value boxes to null and Convert.ToInt16 returns 0 for it, so setting null
                // stores the same 0 as false.
                int val = Convert.ToInt16(value);
                RegistryKeyHelper.SetKeyValue(FibroscanRegistryKeyName, "Locked", val);
            }
        }

        #endregion

        #region Report

        /// <summary>
        /// The Report getters all read from the Fibroscan\Report subkey and throw if it cannot be
        /// opened.
        /// </summary>
        public static string FibroscanLogoPath
        {
            get { return RegistryKeyHelper.GetKeyValue<string>(ReportRegistryKeyName, "FibroscanLogoPath", true); }
        }

        public static string GhostScriptApplicationPath
        {
            get
            {
                return RegistryKeyHelper.GetKeyValue<string>(ReportRegistryKeyName, "GhostscriptExePath", true);
            }
        }

        public static string LogoFilePath
        {
            get { return RegistryKeyHelper.GetKeyValue<string>(ReportRegistryKeyName, "LogoPath", true); }
        }

        public static string XmlFilePath
        {
            get { return RegistryKeyHelper.GetKeyValue<string>(ReportRegistryKeyName, "XmlFieldsPath", true); }
        }

        public static string XsltFilePath
        {
            get { return RegistryKeyHelper.GetKeyValue<string>(ReportRegistryKeyName, "XsltPdfFilePath", true); }
        }

        #endregion

        #endregion
    }
}
