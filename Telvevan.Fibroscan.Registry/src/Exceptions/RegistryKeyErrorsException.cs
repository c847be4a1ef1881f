/*
 * Signals a registry subkey that could not be opened, keeping the given message in its own
 * property.
 */
using System;

namespace Telvevan.Fibroscan.Registry.Exceptions
{
    public class RegistryKeyErrorsException : Exception
    {
        public string Message { get; private set; }

        public RegistryKeyErrorsException(string message) : base(message)
        {
            Message = message;
        }
    }
}
