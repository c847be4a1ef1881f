/*
 * Device models; each nonzero value is a character code from 'A' to 'F'.
 */
namespace Telvevan.Fibroscan.Core.Enums
{
    public enum DeviceType
    {
        Unknown = 0,
        FS502 = 'A',
        FS402 = 'B',
        FS502Touch = 'C',
        DeskSolution = 'D',
        FSEcho = 'E',
        FSStandAlone = 'F',
    }
}
