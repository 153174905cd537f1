/*
 * Toolbox print job kinds with Description texts; SaveToFile is described as LocalFile, the others
 * by their format: PDF, ZPL or PNG.
 */
using System.ComponentModel;

namespace velnovio.Infrastructure.Common.Standard.Enums.ToolboxStation
{
    /// <summary>
    /// ToolboxPrintJobEnum.
    /// </summary>
    public enum ToolboxPrintJobEnum
    {
        [Description("LocalFile")]
        SaveToFile,
        [Description("PDF")]
        PrintPDF,
        [Description("ZPL")]
        PrintZPL,
        [Description("PNG")]
        PrintPNG
    }
}
