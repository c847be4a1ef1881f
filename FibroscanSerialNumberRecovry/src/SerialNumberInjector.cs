namespace FibroscanSerialNumberRecovry.Tools
{
    using Telvevan.Fibroscan.Registry;
    using System;

    /// <summary>
    /// This class aims to inject Fibroscan serial number in Windows registry
    /// The Softwsar use this serial number to read data for Registry system location
    /// </summary>
    public class SerialNumberInjector
    {
        /// <summary>
        /// Injection Fibroscan serial number in the registry
        /// </summary>
        public void InjectSerialNumber(string serialNumber) 
        {
            try
            {
                // Any failure from the registry write is wrapped so callers see one exception
                // type, with the original kept as the inner exception.
                RegistryKeyManager.FibroscanSerialNumber = serialNumber;
            }
            catch (Exception inner)
            {
                throw new Exception("Injection Fail", inner);
            }
        }
    }
}
