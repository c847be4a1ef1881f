/*
 * None and Default share the value zero, so Default compares equal to None and both converters
 * treat it as None.
 */
namespace Telvevan.Fibroscan.Core.Enums
{
  public enum Language
  {
    None = 0x00000000,
    Default = 0x00000000,
    EnglishUS = 0x00000409,
    EnglishUK = 0x00000809,
    Chinese = 0x00000804,
    French = 0x0000040c,
    German = 0x00000407,
    Italian = 0x00000410,
    Japanese = 0x00000011,
    Russian = 0x00000419,
    Portuguese = 0x00000816,
    PortugueseBrazil = 0x00000416,
    Spanish = 0x00000C0A,
  }
}
