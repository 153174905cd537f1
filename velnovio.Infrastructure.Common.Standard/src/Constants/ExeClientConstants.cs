/*
 * Holds the dotted names of the web, REST API, reporting, mobile and connector clients, plus an
 * enum of desktop clients carrying localized descriptions.
 */
using velnovio.Infrastructure.Common.Standard.Core;
using velnovio.Infrastructure.Common.Standard.Enums.Core;
using velnovio.Infrastructure.Common.Standard.Resources;

namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public static class ExeClientConstants
    {
        public const string Presentation = "velnovio.Presentation.Web";
        public const string RestApi = "velnovio.ApiServices.Rest";
        public const string Reporting = "velnovio.Presentation.Report.Web";
        public const string Mobile = "velnovio.Mobile";
        public const string Connector = "velnovio.Connector";

        /// <summary>
        /// Values are explicit, 0 to 9, so reordering members does not change them; the enum points
        /// at VelnovioResource and each member but the last has a LocalizedDescription.
        /// </summary>
        [LocalizedResource(typeof(VelnovioResource))]
        public enum DesktopClientNameEnum
        {
            [LocalizedDescription("Inventory", LocalizedDescriptionType.Default)]
            BinClient_A = 0,

            [LocalizedDescription("Invoices", LocalizedDescriptionType.Default)]
            InvoicesClient_A = 1,

            [LocalizedDescription("Payments", LocalizedDescriptionType.Default)]
            PaymentsClient_A = 2,

            [LocalizedDescription("CustomerServices", LocalizedDescriptionType.Default)]
            CustomerClient_A = 3,

            [LocalizedDescription("Reports", LocalizedDescriptionType.Default)]
            ReportClientA = 4,

            [LocalizedDescription("Shipping", LocalizedDescriptionType.Default)]
            ShippingClient_A = 5,

            [LocalizedDescription("ControlCenter", LocalizedDescriptionType.Default)]
            ControlCenter = 6,

            /// <summary>
            /// Its description is POS although the member is named PPOS2.
            /// </summary>
            [LocalizedDescription("POS", LocalizedDescriptionType.Default)]
            PPOS2 = 7,

            [LocalizedDescription("Repairs", LocalizedDescriptionType.Default)]
            Repairs = 8,

            /// <summary>
            /// The only member with no LocalizedDescription.
            /// </summary>
            velnovioDesktopLauncher = 9
        }
    }
}
