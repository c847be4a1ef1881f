using System.ComponentModel;
using Telvevan.Fibroscan.Registry.Exceptions;
using Microsoft.Win32;

namespace Telvevan.Fibroscan.Registry.Helpers
{
    /// <summary>
    /// Reads and writes values under HKEY_LOCAL_MACHINE. Each call closes the key it opens.
    /// </summary>
    public static class RegistryKeyHelper
    {
        internal static void SetKeyValue<T>(string subKeyName, string keyName, T value)
        {
            using (var subKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(subKeyName, true))
            {
                // The message names the value, not the missing subkey path.
                if (subKey == null)
                    throw new RegistryKeyErrorsException(string.Format("Cannot find '{0}' in Registry.", keyName));

                // The value's kind follows the .NET type, for example int becomes DWORD and string
                // becomes String.
                subKey.SetValue(keyName, value);
            }
        }

        internal static T GetKeyValue<T>(string subKeyName, string keyName, bool throwExceptionIfNotExist)
        {
            // A missing subkey yields null here, but a missing value inside an existing subkey
            // does not: it falls through to the default below.
            using (var subKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(subKeyName, false))
            {
                if (subKey != null)
                {
                    var converter = TypeDescriptor.GetConverter(typeof(T));
                    // When the value is absent, default(T) stands in for it. The converters only
                    // convert from strings, so DWORDs and that default are changed to T directly.
                    var value = subKey.GetValue(keyName, default(T));
                    if (value != null && !(value is string))
                        return (T)System.Convert.ChangeType(value, typeof(T));
                    return (T)converter.ConvertFrom(value);
                }
            }

            if (throwExceptionIfNotExist)
                throw new RegistryKeyErrorsException(string.Format("Cannot find '{0}' in Registry.", keyName));

            return default(T);
        }
    }
}
