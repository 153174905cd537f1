/*
 * Transport bin scan page for replenishment picking, reusing the shared transport bin page in Pick
 * mode with the pick title.
 */
using velnovio.Mobile.Features.Replenishment.Shared;
using velnovio.MobileShared.Enums;
using velnovio.MobileShared.Resources;

namespace velnovio.Mobile.Features.Replenishment.Pick;

public class ReplenishmentPickScanTransportBinPage : ReplenishmentScanTransportBinPage
{
    public ReplenishmentPickScanTransportBinPage() : base(ReplenishmentProgramTypeEnum.Pick)
    {
        Title = VelnovioMobileResource.Replenishment_Pick_Title;
    }
}
