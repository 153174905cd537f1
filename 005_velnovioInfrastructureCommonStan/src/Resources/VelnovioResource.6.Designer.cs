#pragma warning disable 1591

namespace velnovio.Infrastructure.Common.Standard.Resources {
    public partial class VelnovioResource {
        public static string Shop_CardNr {
            get {
                return ResourceManager.GetString("Shop_CardNr", resourceCulture);
            }
        }
        public static string Shop_CardType {
            get {
                return ResourceManager.GetString("Shop_CardType", resourceCulture);
            }
        }
        public static string Shop_City {
            get {
                return ResourceManager.GetString("Shop_City", resourceCulture);
            }
        }
        public static string Shop_Code {
            get {
                return ResourceManager.GetString("Shop_Code", resourceCulture);
            }
        }
        public static string Shop_Contact {
            get {
                return ResourceManager.GetString("Shop_Contact", resourceCulture);
            }
        }
        public static string Shop_CostCenter {
            get {
                return ResourceManager.GetString("Shop_CostCenter", resourceCulture);
            }
        }
        public static string Shop_Country {
            get {
                return ResourceManager.GetString("Shop_Country", resourceCulture);
            }
        }
        public static string Shop_Created {
            get {
                return ResourceManager.GetString("Shop_Created", resourceCulture);
            }
        }
        public static string Shop_CreatedBy {
            get {
                return ResourceManager.GetString("Shop_CreatedBy", resourceCulture);
            }
        }
        public static string Shop_CreditorId {
            get {
                return ResourceManager.GetString("Shop_CreditorId", resourceCulture);
            }
        }
        public static string Shop_CurrencyId {
            get {
                return ResourceManager.GetString("Shop_CurrencyId", resourceCulture);
            }
        }
        public static string Shop_DBFulfillment {
            get {
                return ResourceManager.GetString("Shop_DBFulfillment", resourceCulture);
            }
        }
        public static string Shop_DebitType {
            get {
                return ResourceManager.GetString("Shop_DebitType", resourceCulture);
            }
        }
        public static string Shop_DTAUSAccountName {
            get {
                return ResourceManager.GetString("Shop_DTAUSAccountName", resourceCulture);
            }
        }
        public static string Shop_DTAUSAccountNr {
            get {
                return ResourceManager.GetString("Shop_DTAUSAccountNr", resourceCulture);
            }
        }
        public static string Shop_DTAUSBLZ {
            get {
                return ResourceManager.GetString("Shop_DTAUSBLZ", resourceCulture);
            }
        }
        public static string Shop_DTAUSCity {
            get {
                return ResourceManager.GetString("Shop_DTAUSCity", resourceCulture);
            }
        }
        public static string Shop_DTAUSReason {
            get {
                return ResourceManager.GetString("Shop_DTAUSReason", resourceCulture);
            }
        }
        public static string Shop_EasyLogSenderRef {
            get {
                return ResourceManager.GetString("Shop_EasyLogSenderRef", resourceCulture);
            }
        }
        public static string Shop_EMail {
            get {
                return ResourceManager.GetString("Shop_EMail", resourceCulture);
            }
        }
        public static string Shop_Email2 {
            get {
                return ResourceManager.GetString("Shop_Email2", resourceCulture);
            }
        }
        public static string Shop_EmailAUS {
            get {
                return ResourceManager.GetString("Shop_EmailAUS", resourceCulture);
            }
        }
        public static string Shop_EmailBCC {
            get {
                return ResourceManager.GetString("Shop_EmailBCC", resourceCulture);
            }
        }
        public static string Shop_EmailCCExp {
            get {
                return ResourceManager.GetString("Shop_EmailCCExp", resourceCulture);
            }
        }
        public static string Shop_EmailCCReq {
            get {
                return ResourceManager.GetString("Shop_EmailCCReq", resourceCulture);
            }
        }
        public static string Shop_EmailConfirmation {
            get {
                return ResourceManager.GetString("Shop_EmailConfirmation", resourceCulture);
            }
        }
        public static string Shop_EmailDLY {
            get {
                return ResourceManager.GetString("Shop_EmailDLY", resourceCulture);
            }
        }
        public static string Shop_EmailDLYFol {
            get {
                return ResourceManager.GetString("Shop_EmailDLYFol", resourceCulture);
            }
        }
        public static string Shop_EmailErrors {
            get {
                return ResourceManager.GetString("Shop_EmailErrors", resourceCulture);
            }
        }
        public static string Shop_EmailHAL {
            get {
                return ResourceManager.GetString("Shop_EmailHAL", resourceCulture);
            }
        }
        public static string Shop_EmailNLB {
            get {
                return ResourceManager.GetString("Shop_EmailNLB", resourceCulture);
            }
        }
        public static string Shop_EmailNot {
            get {
                return ResourceManager.GetString("Shop_EmailNot", resourceCulture);
            }
        }
        public static string Shop_EmailSTO {
            get {
                return ResourceManager.GetString("Shop_EmailSTO", resourceCulture);
            }
        }
        public static string Shop_EnableCCP {
            get {
                return ResourceManager.GetString("Shop_EnableCCP", resourceCulture);
            }
        }
        public static string Shop_EncDecryptData {
            get {
                return ResourceManager.GetString("Shop_EncDecryptData", resourceCulture);
            }
        }
        public static string Shop_ESRId {
            get {
                return ResourceManager.GetString("Shop_ESRId", resourceCulture);
            }
        }
        public static string Shop_ExpiryDate {
            get {
                return ResourceManager.GetString("Shop_ExpiryDate", resourceCulture);
            }
        }
        public static string Shop_ExtCustomerId {
            get {
                return ResourceManager.GetString("Shop_ExtCustomerId", resourceCulture);
            }
        }
        public static string Shop_ExtOrderNr {
            get {
                return ResourceManager.GetString("Shop_ExtOrderNr", resourceCulture);
            }
        }
        public static string Shop_Fax {
            get {
                return ResourceManager.GetString("Shop_Fax", resourceCulture);
            }
        }
        public static string Shop_Fax2 {
            get {
                return ResourceManager.GetString("Shop_Fax2", resourceCulture);
            }
        }
        public static string Shop_Footline1 {
            get {
                return ResourceManager.GetString("Shop_Footline1", resourceCulture);
            }
        }
        public static string Shop_Footline2 {
            get {
                return ResourceManager.GetString("Shop_Footline2", resourceCulture);
            }
        }
        public static string Shop_Footline3 {
            get {
                return ResourceManager.GetString("Shop_Footline3", resourceCulture);
            }
        }
        public static string Shop_Footline4 {
            get {
                return ResourceManager.GetString("Shop_Footline4", resourceCulture);
            }
        }
        public static string Shop_FTP {
            get {
                return ResourceManager.GetString("Shop_FTP", resourceCulture);
            }
        }
        public static string Shop_General {
            get {
                return ResourceManager.GetString("Shop_General", resourceCulture);
            }
        }
        public static string Shop_Headline {
            get {
                return ResourceManager.GetString("Shop_Headline", resourceCulture);
            }
        }
        public static string Shop_HouseNr {
            get {
                return ResourceManager.GetString("Shop_HouseNr", resourceCulture);
            }
        }
        public static string Shop_IBAN {
            get {
                return ResourceManager.GetString("Shop_IBAN", resourceCulture);
            }
        }
        public static string Shop_InvNrEndChars {
            get {
                return ResourceManager.GetString("Shop_InvNrEndChars", resourceCulture);
            }
        }
        public static string Shop_InvNrLeadingZeros {
            get {
                return ResourceManager.GetString("Shop_InvNrLeadingZeros", resourceCulture);
            }
        }
        public static string Shop_InvNrLength {
            get {
                return ResourceManager.GetString("Shop_InvNrLength", resourceCulture);
            }
        }
        public static string Shop_InvNrSeqStartValue {
            get {
                return ResourceManager.GetString("Shop_InvNrSeqStartValue", resourceCulture);
            }
        }
        public static string Shop_InvNrStartChars {
            get {
                return ResourceManager.GetString("Shop_InvNrStartChars", resourceCulture);
            }
        }
        public static string Shop_Invoice {
            get {
                return ResourceManager.GetString("Shop_Invoice", resourceCulture);
            }
        }
        public static string Shop_LogoHeight {
            get {
                return ResourceManager.GetString("Shop_LogoHeight", resourceCulture);
            }
        }
        public static string Shop_LogoLeft {
            get {
                return ResourceManager.GetString("Shop_LogoLeft", resourceCulture);
            }
        }
        public static string Shop_LogoName {
            get {
                return ResourceManager.GetString("Shop_LogoName", resourceCulture);
            }
        }
        public static string Shop_LogoTop {
            get {
                return ResourceManager.GetString("Shop_LogoTop", resourceCulture);
            }
        }
        public static string Shop_LogoWidth {
            get {
                return ResourceManager.GetString("Shop_LogoWidth", resourceCulture);
            }
        }
        public static string Shop_MailServer {
            get {
                return ResourceManager.GetString("Shop_MailServer", resourceCulture);
            }
        }
        public static string Shop_MaxMonthlyOrders {
            get {
                return ResourceManager.GetString("Shop_MaxMonthlyOrders", resourceCulture);
            }
        }
        public static string Shop_Name {
            get {
                return ResourceManager.GetString("Shop_Name", resourceCulture);
            }
        }
        public static string Shop_Note {
            get {
                return ResourceManager.GetString("Shop_Note", resourceCulture);
            }
        }
        public static string Shop_Orders {
            get {
                return ResourceManager.GetString("Shop_Orders", resourceCulture);
            }
        }
        public static string Shop_OrdersPassword {
            get {
                return ResourceManager.GetString("Shop_OrdersPassword", resourceCulture);
            }
        }
        public static string Shop_OrdersUsername {
            get {
                return ResourceManager.GetString("Shop_OrdersUsername", resourceCulture);
            }
        }
        public static string Shop_PaymentExecutionTime {
            get {
                return ResourceManager.GetString("Shop_PaymentExecutionTime", resourceCulture);
            }
        }
        public static string Shop_Phone {
            get {
                return ResourceManager.GetString("Shop_Phone", resourceCulture);
            }
        }
        public static string Shop_Phone2 {
            get {
                return ResourceManager.GetString("Shop_Phone2", resourceCulture);
            }
        }
        public static string Shop_PortNumber {
            get {
                return ResourceManager.GetString("Shop_PortNumber", resourceCulture);
            }
        }
        public static string Shop_QRIBAN {
            get {
                return ResourceManager.GetString("Shop_QRIBAN", resourceCulture);
            }
        }
        public static string Shop_ReplyEmail {
            get {
                return ResourceManager.GetString("Shop_ReplyEmail", resourceCulture);
            }
        }
        public static string Shop_Reports {
            get {
                return ResourceManager.GetString("Shop_Reports", resourceCulture);
            }
        }
        public static string Shop_ReportsPassword {
            get {
                return ResourceManager.GetString("Shop_ReportsPassword", resourceCulture);
            }
        }
        public static string Shop_ReportsUsername {
            get {
                return ResourceManager.GetString("Shop_ReportsUsername", resourceCulture);
            }
        }
        public static string Shop_SenderEmail {
            get {
                return ResourceManager.GetString("Shop_SenderEmail", resourceCulture);
            }
        }
        public static string Shop_SenderName {
            get {
                return ResourceManager.GetString("Shop_SenderName", resourceCulture);
            }
        }
        public static string Shop_ShopFilter {
            get {
                return ResourceManager.GetString("Shop_ShopFilter", resourceCulture);
            }
        }
        public static string Shop_ShopInfo {
            get {
                return ResourceManager.GetString("Shop_ShopInfo", resourceCulture);
            }
        }
        public static string Shop_ShopURL {
            get {
                return ResourceManager.GetString("Shop_ShopURL", resourceCulture);
            }
        }
        public static string Shop_Short {
            get {
                return ResourceManager.GetString("Shop_Short", resourceCulture);
            }
        }
        public static string Shop_SMTP {
            get {
                return ResourceManager.GetString("Shop_SMTP", resourceCulture);
            }
        }
        public static string Shop_SMTPEnabled {
            get {
                return ResourceManager.GetString("Shop_SMTPEnabled", resourceCulture);
            }
        }
        public static string Shop_SourceIdForExchangeRate {
            get {
                return ResourceManager.GetString("Shop_SourceIdForExchangeRate", resourceCulture);
            }
        }
        public static string Shop_SSLEnabled {
            get {
                return ResourceManager.GetString("Shop_SSLEnabled", resourceCulture);
            }
        }
        public static string Shop_State {
            get {
                return ResourceManager.GetString("Shop_State", resourceCulture);
            }
        }
        public static string Shop_StreetGeneral {
            get {
                return ResourceManager.GetString("Shop_StreetGeneral", resourceCulture);
            }
        }
        public static string Shop_StreetInfo {
            get {
                return ResourceManager.GetString("Shop_StreetInfo", resourceCulture);
            }
        }
        public static string Shop_Updated {
            get {
                return ResourceManager.GetString("Shop_Updated", resourceCulture);
            }
        }
        public static string Shop_UpdatedBy {
            get {
                return ResourceManager.GetString("Shop_UpdatedBy", resourceCulture);
            }
        }
        public static string Shop_URLForImport {
            get {
                return ResourceManager.GetString("Shop_URLForImport", resourceCulture);
            }
        }
        public static string Shop_URLForLogo {
            get {
                return ResourceManager.GetString("Shop_URLForLogo", resourceCulture);
            }
        }
        public static string Shop_URLForTermsAndConditions {
            get {
                return ResourceManager.GetString("Shop_URLForTermsAndConditions", resourceCulture);
            }
        }
        public static string Shop_VATCountry {
            get {
                return ResourceManager.GetString("Shop_VATCountry", resourceCulture);
            }
        }
        public static string Shop_WebAddress {
            get {
                return ResourceManager.GetString("Shop_WebAddress", resourceCulture);
            }
        }
        public static string Shop_ZIP {
            get {
                return ResourceManager.GetString("Shop_ZIP", resourceCulture);
            }
        }
        public static string ShopItemNumber {
            get {
                return ResourceManager.GetString("ShopItemNumber", resourceCulture);
            }
        }
        public static string Shops {
            get {
                return ResourceManager.GetString("Shops", resourceCulture);
            }
        }
        public static string ShowDetailPane {
            get {
                return ResourceManager.GetString("ShowDetailPane", resourceCulture);
            }
        }
        public static string Sort_Nr {
            get {
                return ResourceManager.GetString("Sort_Nr", resourceCulture);
            }
        }
        public static string SOS_Header {
            get {
                return ResourceManager.GetString("SOS_Header", resourceCulture);
            }
        }
        public static string SOS_Items_IncludeOversold {
            get {
                return ResourceManager.GetString("SOS_Items_IncludeOversold", resourceCulture);
            }
        }
        public static string SOSAddSuggestedItemsAnyway {
            get {
                return ResourceManager.GetString("SOSAddSuggestedItemsAnyway", resourceCulture);
            }
        }
        public static string SOSApplyRoundingOnRequiredQty {
            get {
                return ResourceManager.GetString("SOSApplyRoundingOnRequiredQty", resourceCulture);
            }
        }
        public static string SOSApplyRoundingOnRequiredQtyHelpTxt {
            get {
                return ResourceManager.GetString("SOSApplyRoundingOnRequiredQtyHelpTxt", resourceCulture);
            }
        }
        public static string SOSConsiderReorderLevel {
            get {
                return ResourceManager.GetString("SOSConsiderReorderLevel", resourceCulture);
            }
        }
        public static string SOSContinue {
            get {
                return ResourceManager.GetString("SOSContinue", resourceCulture);
            }
        }
        public static string SOSCreateOnlyNew_Option {
            get {
                return ResourceManager.GetString("SOSCreateOnlyNew_Option", resourceCulture);
            }
        }
        public static string SOSDeliveryLocation_OptionGroup {
            get {
                return ResourceManager.GetString("SOSDeliveryLocation_OptionGroup", resourceCulture);
            }
        }
        public static string SOSExcludeSuppliersWithZeroPrice {
            get {
                return ResourceManager.GetString("SOSExcludeSuppliersWithZeroPrice", resourceCulture);
            }
        }
        public static string SOSHasExpired {
            get {
                return ResourceManager.GetString("SOSHasExpired", resourceCulture);
            }
        }
        public static string SOSOrderIf_Option {
            get {
                return ResourceManager.GetString("SOSOrderIf_Option", resourceCulture);
            }
        }
        public static string SOSParameters_DeliveryAddressTipId {
            get {
                return ResourceManager.GetString("SOSParameters_DeliveryAddressTipId", resourceCulture);
            }
        }
        public static string SOSParameters_Header {
            get {
                return ResourceManager.GetString("SOSParameters_Header", resourceCulture);
            }
        }
        public static string SOSParameters_ListCaption {
            get {
                return ResourceManager.GetString("SOSParameters_ListCaption", resourceCulture);
            }
        }
        public static string SOSParameters_OrderLocationTipId {
            get {
                return ResourceManager.GetString("SOSParameters_OrderLocationTipId", resourceCulture);
            }
        }
        public static string SOSParameters_OrderOnlyTipId {
            get {
                return ResourceManager.GetString("SOSParameters_OrderOnlyTipId", resourceCulture);
            }
        }
        public static string SOSParameters_OrderSeparatelyTipId {
            get {
                return ResourceManager.GetString("SOSParameters_OrderSeparatelyTipId", resourceCulture);
            }
        }
        public static string SOSParameters_SummarizeLocationsTipId {
            get {
                return ResourceManager.GetString("SOSParameters_SummarizeLocationsTipId", resourceCulture);
            }
        }
        public static string SOSProfiles_Header {
            get {
                return ResourceManager.GetString("SOSProfiles_Header", resourceCulture);
            }
        }
        public static string SOSProfiles_ListCaption {
            get {
                return ResourceManager.GetString("SOSProfiles_ListCaption", resourceCulture);
            }
        }
        public static string SOSProfiles_SelectProfile {
            get {
                return ResourceManager.GetString("SOSProfiles_SelectProfile", resourceCulture);
            }
        }
        public static string SOSRecalculate {
            get {
                return ResourceManager.GetString("SOSRecalculate", resourceCulture);
            }
        }
        public static string SOSResults_Header {
            get {
                return ResourceManager.GetString("SOSResults_Header", resourceCulture);
            }
        }
        public static string SOSResults_ListCaption {
            get {
                return ResourceManager.GetString("SOSResults_ListCaption", resourceCulture);
            }
        }
        public static string SOSSalesForLastXDays {
            get {
                return ResourceManager.GetString("SOSSalesForLastXDays", resourceCulture);
            }
        }
        public static string SOSSalesPerDay_Label {
            get {
                return ResourceManager.GetString("SOSSalesPerDay_Label", resourceCulture);
            }
        }
        public static string SOSSalesPerDayForLast {
            get {
                return ResourceManager.GetString("SOSSalesPerDayForLast", resourceCulture);
            }
        }
        public static string SOSSalesPerDayStartDate {
            get {
                return ResourceManager.GetString("SOSSalesPerDayStartDate", resourceCulture);
            }
        }
        public static string SOSSelectLocations_OptionGroup {
            get {
                return ResourceManager.GetString("SOSSelectLocations_OptionGroup", resourceCulture);
            }
        }
        public static string SOSSelectSuppliers_OptionGroup {
            get {
                return ResourceManager.GetString("SOSSelectSuppliers_OptionGroup", resourceCulture);
            }
        }
        public static string SOSSeparateLocations_Option {
            get {
                return ResourceManager.GetString("SOSSeparateLocations_Option", resourceCulture);
            }
        }
        public static string SOSSpecifyParameters_Option {
            get {
                return ResourceManager.GetString("SOSSpecifyParameters_Option", resourceCulture);
            }
        }
        public static string SOSStep1_HelpPopupUri {
            get {
                return ResourceManager.GetString("SOSStep1_HelpPopupUri", resourceCulture);
            }
        }
        public static string SOSStep2_HelpPopupUri {
            get {
                return ResourceManager.GetString("SOSStep2_HelpPopupUri", resourceCulture);
            }
        }
        public static string SOSStep3_HelpPopupUri {
            get {
                return ResourceManager.GetString("SOSStep3_HelpPopupUri", resourceCulture);
            }
        }
        public static string SOSStockTurnoverDays_Description {
            get {
                return ResourceManager.GetString("SOSStockTurnoverDays_Description", resourceCulture);
            }
        }
        public static string SOSStockTurnoverSalesForLast {
            get {
                return ResourceManager.GetString("SOSStockTurnoverSalesForLast", resourceCulture);
            }
        }
        public static string SOSSummarizedLocations_Option {
            get {
                return ResourceManager.GetString("SOSSummarizedLocations_Option", resourceCulture);
            }
        }
        public static string SOSUseExistingProfile_Option {
            get {
                return ResourceManager.GetString("SOSUseExistingProfile_Option", resourceCulture);
            }
        }
        public static string SOSViewProfileParameters_Option {
            get {
                return ResourceManager.GetString("SOSViewProfileParameters_Option", resourceCulture);
            }
        }
        public static string SourceForExchangeRate_API {
            get {
                return ResourceManager.GetString("SourceForExchangeRate_API", resourceCulture);
            }
        }
        public static string SourceForExchangeRate_ECB {
            get {
                return ResourceManager.GetString("SourceForExchangeRate_ECB", resourceCulture);
            }
        }
        public static string Start {
            get {
                return ResourceManager.GetString("Start", resourceCulture);
            }
        }
        public static string State {
            get {
                return ResourceManager.GetString("State", resourceCulture);
            }
        }
        public static string Statistics {
            get {
                return ResourceManager.GetString("Statistics", resourceCulture);
            }
        }
        public static string Status {
            get {
                return ResourceManager.GetString("Status", resourceCulture);
            }
        }
        public static string Stock {
            get {
                return ResourceManager.GetString("Stock", resourceCulture);
            }
        }
        public static string StockInformation_Header {
            get {
                return ResourceManager.GetString("StockInformation_Header", resourceCulture);
            }
        }
        public static string StockLevelsMovement_Header {
            get {
                return ResourceManager.GetString("StockLevelsMovement_Header", resourceCulture);
            }
        }
        public static string StockMovementDate {
            get {
                return ResourceManager.GetString("StockMovementDate", resourceCulture);
            }
        }
        public static string StockQ {
            get {
                return ResourceManager.GetString("StockQ", resourceCulture);
            }
        }
        public static string StockQAllLocations_Header {
            get {
                return ResourceManager.GetString("StockQAllLocations_Header", resourceCulture);
            }
        }
        public static string StockStatus_OptionGroup {
            get {
                return ResourceManager.GetString("StockStatus_OptionGroup", resourceCulture);
            }
        }
        public static string StockStatusInStock {
            get {
                return ResourceManager.GetString("StockStatusInStock", resourceCulture);
            }
        }
        public static string StockStatusOutOfStock {
            get {
                return ResourceManager.GetString("StockStatusOutOfStock", resourceCulture);
            }
        }
        public static string StockStatusReorderLevel {
            get {
                return ResourceManager.GetString("StockStatusReorderLevel", resourceCulture);
            }
        }
        public static string StockTurnoverInDays_Label {
            get {
                return ResourceManager.GetString("StockTurnoverInDays_Label", resourceCulture);
            }
        }
        public static string Street {
            get {
                return ResourceManager.GetString("Street", resourceCulture);
            }
        }
        public static string StreetName {
            get {
                return ResourceManager.GetString("StreetName", resourceCulture);
            }
        }
        public static string Sunday {
            get {
                return ResourceManager.GetString("Sunday", resourceCulture);
            }
        }
        public static string Supplier {
            get {
                return ResourceManager.GetString("Supplier", resourceCulture);
            }
        }
        public static string Supplier_AmountDelivered {
            get {
                return ResourceManager.GetString("Supplier_AmountDelivered", resourceCulture);
            }
        }
        public static string Supplier_AmountOrdered {
            get {
                return ResourceManager.GetString("Supplier_AmountOrdered", resourceCulture);
            }
        }
        public static string Supplier_EmailOrders {
            get {
                return ResourceManager.GetString("Supplier_EmailOrders", resourceCulture);
            }
        }
        public static string Supplier_ListCaption {
            get {
                return ResourceManager.GetString("Supplier_ListCaption", resourceCulture);
            }
        }
        public static string Supplier_NumberOfItemsDelivered {
            get {
                return ResourceManager.GetString("Supplier_NumberOfItemsDelivered", resourceCulture);
            }
        }
        public static string Supplier_NumberOfItemsOrdered {
            get {
                return ResourceManager.GetString("Supplier_NumberOfItemsOrdered", resourceCulture);
            }
        }
        public static string SupplierID {
            get {
                return ResourceManager.GetString("SupplierID", resourceCulture);
            }
        }
        public static string SupplierID_Change {
            get {
                return ResourceManager.GetString("SupplierID_Change", resourceCulture);
            }
        }
        public static string SupplierID_Short {
            get {
                return ResourceManager.GetString("SupplierID_Short", resourceCulture);
            }
        }
        public static string SupplierInfo_Header {
            get {
                return ResourceManager.GetString("SupplierInfo_Header", resourceCulture);
            }
        }
        public static string SupplierName {
            get {
                return ResourceManager.GetString("SupplierName", resourceCulture);
            }
        }
        public static string SupplierName_Header {
            get {
                return ResourceManager.GetString("SupplierName_Header", resourceCulture);
            }
        }
        public static string SupplierOrder {
            get {
                return ResourceManager.GetString("SupplierOrder", resourceCulture);
            }
        }
        public static string SupplierOrder_ExportFileName {
            get {
                return ResourceManager.GetString("SupplierOrder_ExportFileName", resourceCulture);
            }
        }
        public static string SupplierOrder_IgnoreBlockPricesFromSupplier {
            get {
                return ResourceManager.GetString("SupplierOrder_IgnoreBlockPricesFromSupplier", resourceCulture);
            }
        }
        public static string SupplierOrder_ListCaption {
            get {
                return ResourceManager.GetString("SupplierOrder_ListCaption", resourceCulture);
            }
        }
        public static string SupplierOrder_SetDiscount {
            get {
                return ResourceManager.GetString("SupplierOrder_SetDiscount", resourceCulture);
            }
        }
        public static string SupplierOrderOptimizationStatus_NotOptimal {
            get {
                return ResourceManager.GetString("SupplierOrderOptimizationStatus_NotOptimal", resourceCulture);
            }
        }
        public static string SupplierOrderOptimizationStatus_Optimal {
            get {
                return ResourceManager.GetString("SupplierOrderOptimizationStatus_Optimal", resourceCulture);
            }
        }
        public static string SupplierOrders {
            get {
                return ResourceManager.GetString("SupplierOrders", resourceCulture);
            }
        }
        public static string SupplierPrice_Header {
            get {
                return ResourceManager.GetString("SupplierPrice_Header", resourceCulture);
            }
        }
        public static string SupplierPrice_Label {
            get {
                return ResourceManager.GetString("SupplierPrice_Label", resourceCulture);
            }
        }
        public static string SupplierPrice_Short_Header {
            get {
                return ResourceManager.GetString("SupplierPrice_Short_Header", resourceCulture);
            }
        }
        public static string SupplierPrice_Short_Label {
            get {
                return ResourceManager.GetString("SupplierPrice_Short_Label", resourceCulture);
            }
        }
        public static string SupplierPriceMatchingDescription_Header {
            get {
                return ResourceManager.GetString("SupplierPriceMatchingDescription_Header", resourceCulture);
            }
        }
        public static string SupplierPriceSource {
            get {
                return ResourceManager.GetString("SupplierPriceSource", resourceCulture);
            }
        }
        public static string SupplierQuality_Header {
            get {
                return ResourceManager.GetString("SupplierQuality_Header", resourceCulture);
            }
        }
        public static string Suppliers {
            get {
                return ResourceManager.GetString("Suppliers", resourceCulture);
            }
        }
        public static string Suppliers_OptionGroup {
            get {
                return ResourceManager.GetString("Suppliers_OptionGroup", resourceCulture);
            }
        }
        public static string Surcharge {
            get {
                return ResourceManager.GetString("Surcharge", resourceCulture);
            }
        }
        public static string Surcharge_Long {
            get {
                return ResourceManager.GetString("Surcharge_Long", resourceCulture);
            }
        }
        public static string System {
            get {
                return ResourceManager.GetString("System", resourceCulture);
            }
        }
        public static string SystemReport_BuyingVolumeBySupplier {
            get {
                return ResourceManager.GetString("SystemReport_BuyingVolumeBySupplier", resourceCulture);
            }
        }
        public static string SystemReport_TurnoverByCategory {
            get {
                return ResourceManager.GetString("SystemReport_TurnoverByCategory", resourceCulture);
            }
        }
        public static string SystemReport_TurnoverByItem {
            get {
                return ResourceManager.GetString("SystemReport_TurnoverByItem", resourceCulture);
            }
        }
        public static string SystemReport_TurnoverByPaymentType {
            get {
                return ResourceManager.GetString("SystemReport_TurnoverByPaymentType", resourceCulture);
            }
        }
        public static string SystemReport_TurnoverBySalesChannel {
            get {
                return ResourceManager.GetString("SystemReport_TurnoverBySalesChannel", resourceCulture);
            }
        }
        public static string SystemReport_TurnoverByShippingCountry {
            get {
                return ResourceManager.GetString("SystemReport_TurnoverByShippingCountry", resourceCulture);
            }
        }
        public static string SystemReport_TurnoverBySupplier {
            get {
                return ResourceManager.GetString("SystemReport_TurnoverBySupplier", resourceCulture);
            }
        }
        public static string SystemReport_TurnoverOverview {
            get {
                return ResourceManager.GetString("SystemReport_TurnoverOverview", resourceCulture);
            }
        }
        public static string SystemReport_TurnoverOverviewBySuppliers {
            get {
                return ResourceManager.GetString("SystemReport_TurnoverOverviewBySuppliers", resourceCulture);
            }
        }
        public static string Tables {
            get {
                return ResourceManager.GetString("Tables", resourceCulture);
            }
        }
        public static string TagManagement {
            get {
                return ResourceManager.GetString("TagManagement", resourceCulture);
            }
        }
        public static string Tags {
            get {
                return ResourceManager.GetString("Tags", resourceCulture);
            }
        }
        public static string Tags_DeleteTagHeader {
            get {
                return ResourceManager.GetString("Tags_DeleteTagHeader", resourceCulture);
            }
        }
        public static string Tags_ListCaption {
            get {
                return ResourceManager.GetString("Tags_ListCaption", resourceCulture);
            }
        }
        public static string TagsAND_Option {
            get {
                return ResourceManager.GetString("TagsAND_Option", resourceCulture);
            }
        }
        public static string TagsNOT_Option {
            get {
                return ResourceManager.GetString("TagsNOT_Option", resourceCulture);
            }
        }
        public static string TagsOR_Option {
            get {
                return ResourceManager.GetString("TagsOR_Option", resourceCulture);
            }
        }
        public static string TakeFromStock {
            get {
                return ResourceManager.GetString("TakeFromStock", resourceCulture);
            }
        }
        public static string TakeoutFromTransportBinForPicklist {
            get {
                return ResourceManager.GetString("TakeoutFromTransportBinForPicklist", resourceCulture);
            }
        }
        public static string TargetStock_Header {
            get {
                return ResourceManager.GetString("TargetStock_Header", resourceCulture);
            }
        }
        public static string TargetStock_LY {
            get {
                return ResourceManager.GetString("TargetStock_LY", resourceCulture);
            }
        }
        public static string TargetStock_TY {
            get {
                return ResourceManager.GetString("TargetStock_TY", resourceCulture);
            }
        }
        public static string Technical_Diagnostics_OFF {
            get {
                return ResourceManager.GetString("Technical_Diagnostics_OFF", resourceCulture);
            }
        }
        public static string Technical_Diagnostics_ON {
            get {
                return ResourceManager.GetString("Technical_Diagnostics_ON", resourceCulture);
            }
        }
        public static string Template {
            get {
                return ResourceManager.GetString("Template", resourceCulture);
            }
        }
        public static string Template_Administration {
            get {
                return ResourceManager.GetString("Template_Administration", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
