/*
 * What happens with a print, numbered implicitly from DontPrint at 0 to PrintOverDesktop at 4.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums.ToolboxStation
{
    /// <summary>
    /// PrintActionEnum
    /// </summary>
    public enum PrintActionEnum
    {
        DontPrint,
        PrintToPrinter,
        PrintAndSaveToFile,
        SaveToFile,
        PrintOverDesktop
    }
}
