// ReSharper disable InconsistentNaming
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    /// <summary>
    /// Maps permission names to short code strings; only the string is seen at runtime, so two
    /// names with the same value stand for one permission.
    /// </summary>
    public static class UserPermissions
    {
        /// <summary>
        /// The next constant's code is this one with "_V" appended, the only code here built that
        /// way.
        /// </summary>
        public const string ViewSupplierPrice = "EK";
        public const string ViewSupplierPrice_V = "EK_V";
        public const string EditBundleInItemInfo = "BUNDL";
        public const string ViewAllInvoicesInPOS = "POSAI"; 
        public const string ViewAndPrintReportForPOS = "POSRP";
        /// <summary>
        /// Most codes for using an application or terminal end in "LO", as POSLO, PAYLO, CCLO and
        /// PITLO do.
        /// </summary>
        public const string UsePOS = "POSLO";
        public const string UsePayments = "PAYLO";
        public const string UseAppControlCenter = "CCLO";      
        public const string UseAppCustomerClient = "CUSLO";
        public const string UseCustomerMerge = "CUSMR";
        public const string UseAppInvoices = "INVLO";
        public const string UseAppShipping = "SHILO";
        public const string UseAppBuying = "BUYLO";
        public const string UseAppRepairs = "RETLO";
        public const string UseAppInventory = "IVLO";
        public const string UseAppAdminClient = "SHOLO";
        public const string UseAppReports = "REPLO";
        public const string EnabledReportProfileEditing = "REPAD";
        /// <summary>
        /// Same value as UsePiccoServer further down, so either name checks the same permission.
        /// </summary>
        public const string UseAppPiccoServer = "PICLO";
        public const string UseAppAfterConnection = "AFBLO";
        public const string EnabledDisabledApplicatonSettings = "APSET";
        /// <summary>
        /// The six item-info tab codes all begin with "IIT".
        /// </summary>
        public const string EnabledDisabledItemInfoOrdersTab = "IITOR";
        public const string EnabledDisabledItemInfoReservationTab = "IITRE";
        public const string EnabledDisabledItemInfoBuyingTab = "IITBU";
        public const string EnabledDisabledItemInfoSupplierOrdersTab = "IITSO";
        public const string EnabledDisabledItemInfoSuppliersTab = "IITSU";
        public const string EnabledDisabledItemInfoStatisticsTab = "IITST";
        public const string UsePiccoTerminal = "PITLO";
        public const string UsePiccoServer = "PICLO";
        public const string UseDashboardAsManager = "RDBMA";
        public const string EnabledDisabledCustomerAppAccountTab = "CUSTA";
        public const string UseVelnovioDashboard = "RDBLO";

        /// <summary>
        /// EKCLE begins with EK, the supplier-price code above.
        /// </summary>
        public const string EditSupplierPriceOnClosedDeliveries = "EKCLE";
        public const string ReopenClosedDeliveryDocument = "RCDD";

        /// <summary>
        /// Picco codes run from PP1 to PP16, not in order and without PP10 or PP13; reusing a code
        /// already listed would merge two permissions.
        /// </summary>
        public const string UsePiccoInventory = "PP2";
        public const string UsePiccoPicklist = "PP3";
        public const string UsePiccoPutToStock = "PP4";
        public const string UsePiccoRelocateItem = "PP5";
        public const string UsePiccoScanIn = "PP6";
        public const string UsePiccoScanner = "PP7";
        public const string UsePiccoUsedBins = "PP8";
        public const string UsePiccoTakeOut = "PP9";
        public const string UsePiccoBinInfo = "PP1";
        public const string UsePiccoPutToStockWithDelivery = "PP11";
        public const string UserPiccoBinInventory = "PP12";
        public const string UsePiccoPickToBox = "PP14";
        public const string UsePiccoReturns = "PP15";
        public const string UseReplenishment = "PP16";
        public const string ScanInLockedOrdersAndCustomers = "SHILC";

        public const string UseVelnovioUpdates = "CCUT";
        /// <summary>
        /// Web feature codes begin with "W", except UseWebAccountingExport, whose code is REACC.
        /// </summary>
        public const string UseWebOffers = "WOFFR";
        public const string UseWebBuying = "WBUY";
        public const string UseWebItemManagement = "WITEM";
        public const string DeleteErrorXmlDescription = "CCDX";
        public const string CustomerServiceImgOnReturnsDesc = "CUSRI";
        public const string UserCanAddNewItem = "ITEMA";
        public const string DeletePicklists = "SHIPD";
        public const string AllowBatchScanning = "PBSCN";
        public const string RemoveItemsFromPicklist = "RMPIC";
        public const string TemplateEditor = "TEMPL";
        public const string BoxConfirmationNeeded = "BCN";
        public const string UseWebTagManagment = "WTAG";
        public const string AllowRelocateEntireBin = "REBIN";
        public const string UseWebTemplateManagement = "WTEMP";
        public const string UserCanViewLicensesPage = "WLCNS";
        public const string UseWebAccountingExport = "REACC";
        public const string BulkItemMovement = "BIM";
        public const string UserAdministration = "UADM";
        public const string Bins = "BINS";
        public const string UserCanChangeBinWhilePicking = "BNPCK";
        public const string PreselectStockMovementType = "PSTMT";
        public const string SkipPicklistTransportBin = "SPLTB";
        public const string EnableBinConfirmationPrompt = "EBCP";
        public const string TemplateAdministration = "TEMAD";
    }
}
