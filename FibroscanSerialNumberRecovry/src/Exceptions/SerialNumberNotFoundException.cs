namespace FibroscanSerialNumberRecovry.Tools.Exceptions
{
    using System;

    /// <summary>
    /// This class aims to manage exceptions
    /// </summary>
    public class SerialNumberNotFoundException : Exception
    {
        /// <summary>
        /// Expor exeption message
        /// </summary>
        public new string Message 
        {
            get 
            {
                // This hides Exception.Message with "new", so the text is seen only through this
                // type, not through an Exception reference.
                return "The Fibroscan serial number has not be found into the logFile or the database"; 
            }
        }
    }
}
