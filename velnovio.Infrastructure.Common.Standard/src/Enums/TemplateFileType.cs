/*
 * Template file formats: ZPL is 0 and the default, REPX is 1.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums
{
    public enum TemplateFileType
    {
        ZPL = 0,
        REPX = 1
    }
}
