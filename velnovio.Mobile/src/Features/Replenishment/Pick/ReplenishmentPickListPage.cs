/*
 * Shows the pick replenishment list by setting up the shared replenishment list page for the pick
 * program type, with its localized title.
 */
using velnovio.Mobile.Features.Replenishment.Shared;
using velnovio.MobileShared.Enums;
using velnovio.MobileShared.Resources;

namespace velnovio.Mobile.Features.Replenishment.Pick;

public class ReplenishmentPickListPage : ReplenishmentListPageBase
{
    public ReplenishmentPickListPage() : base(ReplenishmentProgramTypeEnum.Pick)
    {
        Title = VelnovioMobileResource.Replenishment_Pick_Title;
    }
}
