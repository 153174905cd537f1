namespace velnovio.Infrastructure.Common.Standard.Dtos.ReportingExport
{
    /// <summary>
    /// Gets Excel report as a base 64 encoded string
    /// </summary>
    public class ReportExcelContent
    {
        public string FileName { get; set; }
        public string FileContentBase64 { get; set; }
    }
}
