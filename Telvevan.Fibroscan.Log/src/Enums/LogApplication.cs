/*
 * Identifies the program that is logging; numbering starts at 1, so default(LogApplication)
 * matches no case.
 */
namespace Telvevan.Fibroscan.Log.Enums
{
    public enum LogApplication
    {
        Fibroscan = 1,
        Starter,
        Configuration,
        ExternalApp
    }
}
