using velnovio.Infrastructure.Common.Standard.Enums;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Bins
{
    /// <summary>
    /// A transport bin connected to a stock document.
    /// </summary>
    public class TransportBinDocumentMatchDto
    {
        public BinDto Bin { get; set; }
        public BinDocumentTypeEnum DocumentType { get; set; }
        public int DocumentId { get; set; }
    }
}
