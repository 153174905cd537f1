using velnovio.Infrastructure.Common.Standard.Enums.Replenishment;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Put.ReleaseTransportBin
{
    /// <summary>
    /// contains the neccessary params to drop a TransportBin
    /// </summary>
    public class ReleaseTransportBinParamsDto
    {
        /// <summary>
        /// User who is dropping the transport bin, the target bin and the kind of put operation.
        /// </summary>
        public int UserId { get; set; }
        public int TransportBinId { get; set; }
        public int ToBinId { get; set; }
        public PutOperationTypeEnum PutOperationType { get; set; }
    }
}
