/*
 * Maps a device type to its key container name and its key file name. Both methods cover the same
 * four devices: FS402, FS502, FS502Touch and FSEcho. Any other type, including Unknown,
 * DeskSolution and FSStandAlone, gets an empty string from both methods. A caller can test for
 * that empty result to find devices with no key. To add a device, give it a case in both switches
 * so that its two names stay paired.
 */
using Telvevan.Fibroscan.Core.Enums;

namespace Telvevan.Fibroscan.Core.Helpers
{
    public static class KeyForDeviceHelper
    {
        public static string GetSoftwareKeyContainerName(DeviceType deviceType)
        {
            // This empty value is returned when no case below matches.
            var name = string.Empty;

            switch (deviceType)
            {
                case DeviceType.FS402:
                    name = "FS402_Telvevan";
                  break;

                case DeviceType.FS502:
                    name = "FS502_Telvevan";
                  break;

                case DeviceType.FS502Touch:
                    name = "FS502Touch_Telvevan";
                  break;

                case DeviceType.FSEcho:
                    name = "FSEcho_Telvevan";
                  break;

            }

            return name;
        }

        /// <summary>
        /// The switch here matches the container name switch above case for case, so a device gets
        /// both names or neither.
        /// </summary>
        public static string GetKeyContainerFileName(DeviceType deviceType)
        {
            var name = string.Empty;

            switch (deviceType)
            {
                case DeviceType.FS402:
                    name = "FS402.dat";
                    break;

                case DeviceType.FS502:
                    name = "FS502.dat";
                    break;

                case DeviceType.FS502Touch:
                    name = "FS502Touch.dat";
                    break;

                case DeviceType.FSEcho:
                    name = "FSEcho.dat";
                    break;

            }

            return name;
        }
    }
}
