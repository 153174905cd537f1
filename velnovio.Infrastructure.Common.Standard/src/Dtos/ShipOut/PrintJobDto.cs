/*
 * Describes a print job: file name and content as a string, printer name, computer id, file type
 * and a copy count that defaults to one.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.ShipOut {
    public class PrintJobDto {
        public string FileName { get; set; }
        public string FileInBytes { get; set; }
        public string PrinterName { get; set; }
        public string ComputerId { get; set; }
        public string FileType { get; set; }
        public int NrOfCopies { get; set; } = 1;
    }
}
