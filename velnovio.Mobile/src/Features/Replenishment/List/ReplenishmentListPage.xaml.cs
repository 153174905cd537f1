/*
 * Gives the shared replenishment list base page the List program type and a localized title from
 * the app's resources.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using velnovio.Mobile.Features.Replenishment.Shared;
using velnovio.MobileShared.Enums;
using velnovio.MobileShared.Resources;

namespace velnovio.Mobile.Features.Replenishment.List
{
    /// <summary>
    /// Replenishment list page configured for the Velnovio program type.
    /// </summary>
    public class ReplenishmentListPage : ReplenishmentListPageBase
    {
        /// <summary>
        /// List is the same program type the list view model passes when it builds the process
        /// model for the detail page.
        /// </summary>
        public ReplenishmentListPage() : base(ReplenishmentProgramTypeEnum.List)
        {
            Title = VelnovioMobileResource.Replenishment_List_Title;
        }
    }
}
