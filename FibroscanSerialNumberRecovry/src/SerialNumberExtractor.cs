namespace FibroscanSerialNumberRecovry.Tools
{
    using FibroscanSerialNumberRecovry.Tools.Helpers;

    /// <summary>
    /// This class aims to extract Fibroscan serial number from two asources
    /// 1- Log files
    /// 2- MySql database
    /// </summary>
    public class SerialNumberExtractor
    {
        /// <summary>
        /// Extract Fibroscan serial number
        /// </summary>
        public string Extract()
        {
            // Log entries are tried first; the database is opened only when no non-empty value
            // comes from the log.
            string serialNumber = FileExtractor.Extract();
            if (!string.IsNullOrEmpty(serialNumber))
            {
                return serialNumber;
            }
            serialNumber = DataBaseExtractor.Extract();
            // "f00000" counts as not found here, matching the check in DataBaseExtractor, so
            // callers get an empty string rather than that value.
            return string.IsNullOrEmpty(serialNumber) || serialNumber.Equals("f00000", System.StringComparison.InvariantCultureIgnoreCase)
                ? string.Empty
                : serialNumber;
        }
    }
}
