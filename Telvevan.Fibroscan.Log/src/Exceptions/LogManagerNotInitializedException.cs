/*
 * Thrown when LogManager is used before Initialize, or when a writer has no log file path; Message
 * repeats the base text.
 */
using System;

namespace Telvevan.Fibroscan.Log.Exceptions
{
    public class LogManagerNotInitializedException : Exception
    {
        public LogManagerNotInitializedException()
            : base("LogManager must be initialize before call methods")
        {
        }

        public new string Message
        {
            get { return "LogManager must be initialize before call methods"; }
        }
    }
}
