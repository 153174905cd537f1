/*
 * Describes a file to write out: its content as a string, the file name, a target export folder
 * and an optional encoding choice.
 */
using velnovio.Infrastructure.Common.Standard.Enums.ToolboxStation;

namespace velnovio.Infrastructure.Common.Standard.Dtos.ShipOut {
    public class FileJobDto {
        public string ContentMimeEncoded { get; set; }        
        public string Filename { get; set; }

        public string ExportFolder { get; set; }
        public FileJobEncodingEnum? Encoding { get; set; }
    }
}
