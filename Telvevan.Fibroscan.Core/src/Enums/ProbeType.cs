/*
 * Probe sizes as bit flags, so one value can hold several sizes.
 */
using System;

namespace Telvevan.Fibroscan.Core.Enums
{
    [Flags]
    public enum ProbeType
    {
        None = 0,
        Medium = 0x0001,
        Small = 0x0002,
        XL = 0x0004,
    }
}
