/*
 * Pairs an order line key with a quantity, as held in ScanInItemOrderlineDto.ConnectedOrderlines.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.ScanIn {
    public class ScanInConnectedOrderlinesDto {
        public int OrderlineKey { get; set; }
        public int Qty { get; set; }
    }
}
