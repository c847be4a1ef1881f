/*
 * Exposes parsed log entries both through ReadAll and through direct enumeration.
 */
using System.Collections.Generic;

namespace Telvevan.Fibroscan.Log.Interfaces
{
    public interface ILogReader : IEnumerable<LogInfo>
    {
        IEnumerable<LogInfo> ReadAll();  
    }
}
