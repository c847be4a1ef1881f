/*
 * Recovers a serial number and stores it: Main starts logging as an external app, asks
 * SerialNumberExtractor for a serial and, when one is found, writes it with SerialNumberInjector
 * and prints it, returning 0. A null or empty serial is turned into SerialNumberNotFoundException,
 * whose message is printed with exit code 1.
 */
namespace FibroscanSerialNumberRecovry
{
    using System;
    using FibroscanSerialNumberRecovry.Tools;
    using FibroscanSerialNumberRecovry.Tools.Exceptions;
    using Telvevan.Fibroscan.Log;
    using Telvevan.Fibroscan.Log.Enums;

    /// <summary>
    /// This class aims to recover the Fibroscan serial number and inject it in the registry
    /// </summary>
    public static class Program
    {
        public static int Main()
        {
            LogManager.Instance.Initialize(LogApplication.ExternalApp);
            try
            {
                string serialNumber = new SerialNumberExtractor().Extract();
                // Null and empty are both treated as "not found", so an extractor that returns
                // string.Empty still leads to exit code 1.
                if (string.IsNullOrEmpty(serialNumber))
                    throw new SerialNumberNotFoundException();

                new SerialNumberInjector().InjectSerialNumber(serialNumber);
                Console.WriteLine(serialNumber);
                return 0;
            }
            catch (SerialNumberNotFoundException e)
            {
                Console.WriteLine(e.Message);
                return 1;
            }
        }
    }
}
