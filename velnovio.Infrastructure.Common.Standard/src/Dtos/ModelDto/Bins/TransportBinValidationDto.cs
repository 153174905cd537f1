/*
 * Input that pairs an optional transport bin id with an optional document type, id and number.
 * Every property is nullable, and DocumentNumber is a long while DocumentId is an int.
 */
using velnovio.Infrastructure.Common.Standard.Enums;

namespace velnovio.Infrastructure.Common.Standard.Dtos.ModelDto.Bins
{
    public class TransportBinValidationDto
    {
        public int? TransportBinId { get; set; }
        public BinDocumentTypeEnum? DocumentType { get; set; }
        public int? DocumentId { get; set; }
        public long? DocumentNumber { get; set; }
    }
}
