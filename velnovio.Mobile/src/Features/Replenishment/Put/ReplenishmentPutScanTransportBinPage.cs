/*
 * Put variant of the shared transport-bin scan page: it passes the Put program type to the base
 * and sets the Put title.
 */
using velnovio.Mobile.Features.Replenishment.Shared;
using velnovio.MobileShared.Enums;
using velnovio.MobileShared.Resources;

namespace velnovio.Mobile.Features.Replenishment.Put
{
    public class ReplenishmentPutScanTransportBinPage: ReplenishmentScanTransportBinPage
    {
        public ReplenishmentPutScanTransportBinPage() : base(ReplenishmentProgramTypeEnum.Put)
        {
            Title = VelnovioMobileResource.Replenishment_Put_Title;
        }
    }
}
