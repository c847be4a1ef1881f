using System.ComponentModel;
using Telvevan.Fibroscan.Registry.Exceptions;
using Microsoft.Win32;

namespace Telvevan.Fibroscan.Registry.Helpers
{
    /// <summary>
    /// Reads and writes values under HKEY_LOCAL_MACHINE. Opened keys are never disposed, so each
    /// call holds a handle until finalization.
    /// </summary>
    public static class RegistryKeyHelper
    {
        internal static void SetKeyValue<T>(string subKeyName, string keyName, T value)
        {
            var subKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(subKeyName, true);

            // The message names the value, not the missing subkey path.
            if (subKey == null)
                throw new RegistryKeyErrorsException(string.Format("Cannot find '{0}' in Registry.", keyName));

            // The value's kind follows the .NET type, for example int becomes DWORD and string
            // becomes String.
            subKey.SetValue(keyName, value);
        }

        internal static T GetKeyValue<T>(string subKeyName, string keyName, bool throwExceptionIfNotExist)
        {
            // A missing subkey yields null here, but a missing value inside an existing subkey
            // does not: it falls through to the default below.
            var subKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(subKeyName, false);

            if (subKey != null)
            {
                var converter = TypeDescriptor.GetConverter(typeof(T));
                // When the value is absent, default(T) is passed to ConvertFrom. For string that
                // is null, which typically makes the converter throw NotSupportedException rather
                // than RegistryKeyErrorsException.
                return (T)converter.ConvertFrom(subKey.GetValue(keyName, default(T)));
            }

            if (throwExceptionIfNotExist)
                throw new RegistryKeyErrorsException(string.Format("Cannot find '{0}' in Registry.", keyName));

            return default(T);
        }
    }
}
