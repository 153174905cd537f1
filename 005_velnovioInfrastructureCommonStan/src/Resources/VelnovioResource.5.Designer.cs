namespace velnovio.Infrastructure.Common.Standard.Resources {
    public partial class VelnovioResource {

        public static string Replenishment_TransportIdParamError {
            get {
                return ResourceManager.GetString("Replenishment_TransportIdParamError", resourceCulture);
            }
        }

        public static string Replenishment_UpdateApiParemetersNullError {
            get {
                return ResourceManager.GetString("Replenishment_UpdateApiParemetersNullError", resourceCulture);
            }
        }

        public static string Replenishment_UpdateLineQtyParametersNullError {
            get {
                return ResourceManager.GetString("Replenishment_UpdateLineQtyParametersNullError", resourceCulture);
            }
        }

        public static string Replenishment_UserDoesNotExist {
            get {
                return ResourceManager.GetString("Replenishment_UserDoesNotExist", resourceCulture);
            }
        }

        public static string Replenishment_UserIdNotValid {
            get {
                return ResourceManager.GetString("Replenishment_UserIdNotValid", resourceCulture);
            }
        }

        public static string Replenishments_BadLocParams {
            get {
                return ResourceManager.GetString("Replenishments_BadLocParams", resourceCulture);
            }
        }

        public static string Replenishments_FromLocError {
            get {
                return ResourceManager.GetString("Replenishments_FromLocError", resourceCulture);
            }
        }

        public static string Replenishments_InvalidTransportBin {
            get {
                return ResourceManager.GetString("Replenishments_InvalidTransportBin", resourceCulture);
            }
        }

        public static string Replenishments_MaxRowError {
            get {
                return ResourceManager.GetString("Replenishments_MaxRowError", resourceCulture);
            }
        }

        public static string Replenishments_MinDocNrError {
            get {
                return ResourceManager.GetString("Replenishments_MinDocNrError", resourceCulture);
            }
        }

        public static string Replenishments_MissingParameters {
            get {
                return ResourceManager.GetString("Replenishments_MissingParameters", resourceCulture);
            }
        }

        public static string Replenishments_NoDocCreated {
            get {
                return ResourceManager.GetString("Replenishments_NoDocCreated", resourceCulture);
            }
        }

        public static string Replenishments_NoLines {
            get {
                return ResourceManager.GetString("Replenishments_NoLines", resourceCulture);
            }
        }

        public static string Replenishments_ParallelDocCreation {
            get {
                return ResourceManager.GetString("Replenishments_ParallelDocCreation", resourceCulture);
            }
        }

        public static string Replenishments_QtyPerDoc {
            get {
                return ResourceManager.GetString("Replenishments_QtyPerDoc", resourceCulture);
            }
        }

        public static string Replenishments_SearchNoDocument {
            get {
                return ResourceManager.GetString("Replenishments_SearchNoDocument", resourceCulture);
            }
        }

        public static string Replenishments_StatusError {
            get {
                return ResourceManager.GetString("Replenishments_StatusError", resourceCulture);
            }
        }

        public static string Replenishments_ToLocError {
            get {
                return ResourceManager.GetString("Replenishments_ToLocError", resourceCulture);
            }
        }

        public static string ReportExportProfileOptions {
            get {
                return ResourceManager.GetString("ReportExportProfileOptions", resourceCulture);
            }
        }

        public static string Reporting {
            get {
                return ResourceManager.GetString("Reporting", resourceCulture);
            }
        }

        public static string Reporting_DefaultProfileName {
            get {
                return ResourceManager.GetString("Reporting_DefaultProfileName", resourceCulture);
            }
        }

        public static string Reporting_Profiles {
            get {
                return ResourceManager.GetString("Reporting_Profiles", resourceCulture);
            }
        }

        public static string Reporting_ReportData {
            get {
                return ResourceManager.GetString("Reporting_ReportData", resourceCulture);
            }
        }

        public static string Reporting_ReportLayout {
            get {
                return ResourceManager.GetString("Reporting_ReportLayout", resourceCulture);
            }
        }

        public static string Reporting_Reports {
            get {
                return ResourceManager.GetString("Reporting_Reports", resourceCulture);
            }
        }

        public static string Reporting_XLSX_DataSheet {
            get {
                return ResourceManager.GetString("Reporting_XLSX_DataSheet", resourceCulture);
            }
        }

        public static string Reports {
            get {
                return ResourceManager.GetString("Reports", resourceCulture);
            }
        }

        public static string Reports_BuyingVolumeReport_Text_Paragraph_1 {
            get {
                return ResourceManager.GetString("Reports_BuyingVolumeReport_Text_Paragraph_1", resourceCulture);
            }
        }

        public static string Reports_BuyingVolumeReport_Text_Paragraph_2 {
            get {
                return ResourceManager.GetString("Reports_BuyingVolumeReport_Text_Paragraph_2", resourceCulture);
            }
        }

        public static string Reports_BuyingVolumeReport_Text_Paragraph_2forTags {
            get {
                return ResourceManager.GetString("Reports_BuyingVolumeReport_Text_Paragraph_2forTags", resourceCulture);
            }
        }

        public static string Reports_BuyingVolumeReport_Text_Paragraph_3 {
            get {
                return ResourceManager.GetString("Reports_BuyingVolumeReport_Text_Paragraph_3", resourceCulture);
            }
        }

        public static string Reports_BuyingVolumeReport_Text_Paragraph_4 {
            get {
                return ResourceManager.GetString("Reports_BuyingVolumeReport_Text_Paragraph_4", resourceCulture);
            }
        }

        public static string Reports_NotDeliveredItemsReport_Text_Paragraph_1 {
            get {
                return ResourceManager.GetString("Reports_NotDeliveredItemsReport_Text_Paragraph_1", resourceCulture);
            }
        }

        public static string Reports_OversoldItemsReport_Text_Paragraph_1 {
            get {
                return ResourceManager.GetString("Reports_OversoldItemsReport_Text_Paragraph_1", resourceCulture);
            }
        }

        public static string Reports_TurnoverReport_Text_Paragraph_1 {
            get {
                return ResourceManager.GetString("Reports_TurnoverReport_Text_Paragraph_1", resourceCulture);
            }
        }

        public static string Reports_TurnoverReport_Text_Paragraph_2 {
            get {
                return ResourceManager.GetString("Reports_TurnoverReport_Text_Paragraph_2", resourceCulture);
            }
        }

        public static string Reports_TurnoverReport_Text_Paragraph_3 {
            get {
                return ResourceManager.GetString("Reports_TurnoverReport_Text_Paragraph_3", resourceCulture);
            }
        }

        public static string Reproting_XLSX_DatasetDescription {
            get {
                return ResourceManager.GetString("Reproting_XLSX_DatasetDescription", resourceCulture);
            }
        }

        public static string Reproting_XLSX_DatasetName {
            get {
                return ResourceManager.GetString("Reproting_XLSX_DatasetName", resourceCulture);
            }
        }

        public static string Reproting_XLSX_InfoSheet {
            get {
                return ResourceManager.GetString("Reproting_XLSX_InfoSheet", resourceCulture);
            }
        }

        public static string Reproting_XLSX_RecordCreatedOn {
            get {
                return ResourceManager.GetString("Reproting_XLSX_RecordCreatedOn", resourceCulture);
            }
        }

        public static string Reproting_XLSX_ReportGroupName {
            get {
                return ResourceManager.GetString("Reproting_XLSX_ReportGroupName", resourceCulture);
            }
        }

        public static string Reproting_XLSX_ReportName {
            get {
                return ResourceManager.GetString("Reproting_XLSX_ReportName", resourceCulture);
            }
        }

        public static string Reproting_XLSX_ReportOptions {
            get {
                return ResourceManager.GetString("Reproting_XLSX_ReportOptions", resourceCulture);
            }
        }

        public static string ReservationDate_Header {
            get {
                return ResourceManager.GetString("ReservationDate_Header", resourceCulture);
            }
        }

        public static string Reservations {
            get {
                return ResourceManager.GetString("Reservations", resourceCulture);
            }
        }

        public static string ResetGridLayout {
            get {
                return ResourceManager.GetString("ResetGridLayout", resourceCulture);
            }
        }

        public static string Return_NormalReturn {
            get {
                return ResourceManager.GetString("Return_NormalReturn", resourceCulture);
            }
        }

        public static string Return_SpecialCaseCompleteReturn {
            get {
                return ResourceManager.GetString("Return_SpecialCaseCompleteReturn", resourceCulture);
            }
        }

        public static string Return_SpecialCaseItem {
            get {
                return ResourceManager.GetString("Return_SpecialCaseItem", resourceCulture);
            }
        }

        public static string ReturnBatchJob_NotCompleted {
            get {
                return ResourceManager.GetString("ReturnBatchJob_NotCompleted", resourceCulture);
            }
        }

        public static string ReturnCreation_NotPerformed {
            get {
                return ResourceManager.GetString("ReturnCreation_NotPerformed", resourceCulture);
            }
        }

        public static string ReturnCurrency_Different {
            get {
                return ResourceManager.GetString("ReturnCurrency_Different", resourceCulture);
            }
        }

        public static string ReturnElement_RefundOptionInvalid {
            get {
                return ResourceManager.GetString("ReturnElement_RefundOptionInvalid", resourceCulture);
            }
        }

        public static string ReturnElement_ReturnCostsInvalid {
            get {
                return ResourceManager.GetString("ReturnElement_ReturnCostsInvalid", resourceCulture);
            }
        }

        public static string ReturnElement_ShippingCostsInvalid {
            get {
                return ResourceManager.GetString("ReturnElement_ShippingCostsInvalid", resourceCulture);
            }
        }

        public static string ReturnElement_VoucherInvalid {
            get {
                return ResourceManager.GetString("ReturnElement_VoucherInvalid", resourceCulture);
            }
        }

        public static string ReturnForm_ExportFileName {
            get {
                return ResourceManager.GetString("ReturnForm_ExportFileName", resourceCulture);
            }
        }

        public static string ReturnFormTemplate {
            get {
                return ResourceManager.GetString("ReturnFormTemplate", resourceCulture);
            }
        }

        public static string ReturnOptions_DoNotCreateSepa {
            get {
                return ResourceManager.GetString("ReturnOptions_DoNotCreateSepa", resourceCulture);
            }
        }

        public static string ReturnOptions_DoNotRefund {
            get {
                return ResourceManager.GetString("ReturnOptions_DoNotRefund", resourceCulture);
            }
        }

        public static string ReturnOptions_Normal {
            get {
                return ResourceManager.GetString("ReturnOptions_Normal", resourceCulture);
            }
        }

        public static string ReturnRate_Header {
            get {
                return ResourceManager.GetString("ReturnRate_Header", resourceCulture);
            }
        }

        public static string Returns {
            get {
                return ResourceManager.GetString("Returns", resourceCulture);
            }
        }

        public static string Returns_QuantityValidation {
            get {
                return ResourceManager.GetString("Returns_QuantityValidation", resourceCulture);
            }
        }

        public static string Returns_ReturnForInvoice {
            get {
                return ResourceManager.GetString("Returns_ReturnForInvoice", resourceCulture);
            }
        }

        public static string Returns_Wizard {
            get {
                return ResourceManager.GetString("Returns_Wizard", resourceCulture);
            }
        }

        public static string ReturnStatus_Code_Credited {
            get {
                return ResourceManager.GetString("ReturnStatus_Code_Credited", resourceCulture);
            }
        }

        public static string ReturnStatus_Code_New {
            get {
                return ResourceManager.GetString("ReturnStatus_Code_New", resourceCulture);
            }
        }

        public static string ReturnStatus_Code_Received {
            get {
                return ResourceManager.GetString("ReturnStatus_Code_Received", resourceCulture);
            }
        }

        public static string ReturnStatus_Code_Rejected {
            get {
                return ResourceManager.GetString("ReturnStatus_Code_Rejected", resourceCulture);
            }
        }

        public static string ReturnStatus_Code_Replaced {
            get {
                return ResourceManager.GetString("ReturnStatus_Code_Replaced", resourceCulture);
            }
        }

        public static string ReturnStatus_Credited {
            get {
                return ResourceManager.GetString("ReturnStatus_Credited", resourceCulture);
            }
        }

        public static string ReturnStatus_Crediting_Cannot_Perform {
            get {
                return ResourceManager.GetString("ReturnStatus_Crediting_Cannot_Perform", resourceCulture);
            }
        }

        public static string ReturnStatus_Crediting_Cannot_Perform_Credited {
            get {
                return ResourceManager.GetString("ReturnStatus_Crediting_Cannot_Perform_Credited", resourceCulture);
            }
        }

        public static string ReturnStatus_Crediting_Cannot_Perform_New {
            get {
                return ResourceManager.GetString("ReturnStatus_Crediting_Cannot_Perform_New", resourceCulture);
            }
        }

        public static string ReturnStatus_Crediting_Cannot_Perform_Rejected {
            get {
                return ResourceManager.GetString("ReturnStatus_Crediting_Cannot_Perform_Rejected", resourceCulture);
            }
        }

        public static string ReturnStatus_DefaultCosts {
            get {
                return ResourceManager.GetString("ReturnStatus_DefaultCosts", resourceCulture);
            }
        }

        public static string ReturnStatus_EffectuateReturn {
            get {
                return ResourceManager.GetString("ReturnStatus_EffectuateReturn", resourceCulture);
            }
        }

        public static string ReturnStatus_New {
            get {
                return ResourceManager.GetString("ReturnStatus_New", resourceCulture);
            }
        }

        public static string ReturnStatus_RecalculateTotals {
            get {
                return ResourceManager.GetString("ReturnStatus_RecalculateTotals", resourceCulture);
            }
        }

        public static string ReturnStatus_Received {
            get {
                return ResourceManager.GetString("ReturnStatus_Received", resourceCulture);
            }
        }

        public static string ReturnStatus_Rejected {
            get {
                return ResourceManager.GetString("ReturnStatus_Rejected", resourceCulture);
            }
        }

        public static string ReturnStatus_Replaced {
            get {
                return ResourceManager.GetString("ReturnStatus_Replaced", resourceCulture);
            }
        }

        public static string ReturnUpdateLine_NotCompleted {
            get {
                return ResourceManager.GetString("ReturnUpdateLine_NotCompleted", resourceCulture);
            }
        }

        public static string SafetyStock_Header {
            get {
                return ResourceManager.GetString("SafetyStock_Header", resourceCulture);
            }
        }

        public static string SafetyStock_LY {
            get {
                return ResourceManager.GetString("SafetyStock_LY", resourceCulture);
            }
        }

        public static string SafetyStock_TY {
            get {
                return ResourceManager.GetString("SafetyStock_TY", resourceCulture);
            }
        }

        public static string SalesStatistics_Header {
            get {
                return ResourceManager.GetString("SalesStatistics_Header", resourceCulture);
            }
        }

        public static string Salutation {
            get {
                return ResourceManager.GetString("Salutation", resourceCulture);
            }
        }

        public static string Saturday {
            get {
                return ResourceManager.GetString("Saturday", resourceCulture);
            }
        }

        public static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }

        public static string SaveAndProceed {
            get {
                return ResourceManager.GetString("SaveAndProceed", resourceCulture);
            }
        }

        public static string SaveAs {
            get {
                return ResourceManager.GetString("SaveAs", resourceCulture);
            }
        }

        public static string SaveProfile_Header {
            get {
                return ResourceManager.GetString("SaveProfile_Header", resourceCulture);
            }
        }

        public static string Scan_In {
            get {
                return ResourceManager.GetString("Scan_In", resourceCulture);
            }
        }

        public static string Scan_In_InBoxAction {
            get {
                return ResourceManager.GetString("Scan_In_InBoxAction", resourceCulture);
            }
        }

        public static string ScanIn_BarcodeNotFound {
            get {
                return ResourceManager.GetString("ScanIn_BarcodeNotFound", resourceCulture);
            }
        }

        public static string ScanIn_Item_Already_Processed {
            get {
                return ResourceManager.GetString("ScanIn_Item_Already_Processed", resourceCulture);
            }
        }

        public static string ScanIn_MissingLocation {
            get {
                return ResourceManager.GetString("ScanIn_MissingLocation", resourceCulture);
            }
        }

        public static string ScanIn_NoOrderFound {
            get {
                return ResourceManager.GetString("ScanIn_NoOrderFound", resourceCulture);
            }
        }

        public static string ScanIn_NotAllowed {
            get {
                return ResourceManager.GetString("ScanIn_NotAllowed", resourceCulture);
            }
        }

        public static string ScanIn_PicklistNotFound {
            get {
                return ResourceManager.GetString("ScanIn_PicklistNotFound", resourceCulture);
            }
        }

        public static string ScanIn_TransportBinNoPicklist {
            get {
                return ResourceManager.GetString("ScanIn_TransportBinNoPicklist", resourceCulture);
            }
        }

        public static string ScanIn_TransportBinNotFound {
            get {
                return ResourceManager.GetString("ScanIn_TransportBinNotFound", resourceCulture);
            }
        }

        public static string ScanIn_TransportBinOnExpiredPicklist {
            get {
                return ResourceManager.GetString("ScanIn_TransportBinOnExpiredPicklist", resourceCulture);
            }
        }

        public static string ScanIn_WentWrong {
            get {
                return ResourceManager.GetString("ScanIn_WentWrong", resourceCulture);
            }
        }

        public static string Search {
            get {
                return ResourceManager.GetString("Search", resourceCulture);
            }
        }

        public static string SecondPhone {
            get {
                return ResourceManager.GetString("SecondPhone", resourceCulture);
            }
        }

        public static string SelectColumns_Header {
            get {
                return ResourceManager.GetString("SelectColumns_Header", resourceCulture);
            }
        }

        public static string Selected_Items {
            get {
                return ResourceManager.GetString("Selected_Items", resourceCulture);
            }
        }

        public static string SelectRow {
            get {
                return ResourceManager.GetString("SelectRow", resourceCulture);
            }
        }

        public static string SellingConditions_Header {
            get {
                return ResourceManager.GetString("SellingConditions_Header", resourceCulture);
            }
        }

        public static string Send {
            get {
                return ResourceManager.GetString("Send", resourceCulture);
            }
        }

        public static string SentToSupplierDate {
            get {
                return ResourceManager.GetString("SentToSupplierDate", resourceCulture);
            }
        }

        public static string Set_NotDeliveredItemsSetQuantity_Description {
            get {
                return ResourceManager.GetString("Set_NotDeliveredItemsSetQuantity_Description", resourceCulture);
            }
        }

        public static string Set_NotDeliveredItemsSetQuantity_DialogTitle {
            get {
                return ResourceManager.GetString("Set_NotDeliveredItemsSetQuantity_DialogTitle", resourceCulture);
            }
        }

        public static string SetBuyingConditions_Header {
            get {
                return ResourceManager.GetString("SetBuyingConditions_Header", resourceCulture);
            }
        }

        public static string SetDeliveryDate_Description {
            get {
                return ResourceManager.GetString("SetDeliveryDate_Description", resourceCulture);
            }
        }

        public static string SetDeliveryDate_Header {
            get {
                return ResourceManager.GetString("SetDeliveryDate_Header", resourceCulture);
            }
        }

        public static string SetOfferStatus_Header {
            get {
                return ResourceManager.GetString("SetOfferStatus_Header", resourceCulture);
            }
        }

        public static string SetOrderLineToNotAvailable {
            get {
                return ResourceManager.GetString("SetOrderLineToNotAvailable", resourceCulture);
            }
        }

        public static string SetOrderStatus_Header {
            get {
                return ResourceManager.GetString("SetOrderStatus_Header", resourceCulture);
            }
        }

        public static string Setting_MaxStockOperationLimit_Exceeded {
            get {
                return ResourceManager.GetString("Setting_MaxStockOperationLimit_Exceeded", resourceCulture);
            }
        }

        public static string ShipmentTranslator_ProvideTarrifTextAndWeight {
            get {
                return ResourceManager.GetString("ShipmentTranslator_ProvideTarrifTextAndWeight", resourceCulture);
            }
        }

        public static string ShipmentTrnaslator_InternationalServiceSendingNotInternational {
            get {
                return ResourceManager.GetString("ShipmentTrnaslator_InternationalServiceSendingNotInternational", resourceCulture);
            }
        }

        public static string ShipmentTrnaslator_MissmatchBetweenCustomsAndShipmentInvoiceLines {
            get {
                return ResourceManager.GetString("ShipmentTrnaslator_MissmatchBetweenCustomsAndShipmentInvoiceLines", resourceCulture);
            }
        }

        public static string ShipOut {
            get {
                return ResourceManager.GetString("ShipOut", resourceCulture);
            }
        }

        public static string ShipOut_CarrierProvider_LabelNotGenerated {
            get {
                return ResourceManager.GetString("ShipOut_CarrierProvider_LabelNotGenerated", resourceCulture);
            }
        }

        public static string ShipOut_ComposeShipment_PackageObligatory {
            get {
                return ResourceManager.GetString("ShipOut_ComposeShipment_PackageObligatory", resourceCulture);
            }
        }

        public static string ShipOut_DirectScanOut {
            get {
                return ResourceManager.GetString("ShipOut_DirectScanOut", resourceCulture);
            }
        }

        public static string ShipOut_MultiplePackages_InvoicePackageInvalid {
            get {
                return ResourceManager.GetString("ShipOut_MultiplePackages_InvoicePackageInvalid", resourceCulture);
            }
        }

        public static string ShipOut_MultiplePackages_LabelCreationFailed {
            get {
                return ResourceManager.GetString("ShipOut_MultiplePackages_LabelCreationFailed", resourceCulture);
            }
        }

        public static string ShipOut_MultiplePackages_MaxWeightExceeded {
            get {
                return ResourceManager.GetString("ShipOut_MultiplePackages_MaxWeightExceeded", resourceCulture);
            }
        }

        public static string ShipOut_NoBox {
            get {
                return ResourceManager.GetString("ShipOut_NoBox", resourceCulture);
            }
        }

        public static string ShipOut_NoSuchInvoice {
            get {
                return ResourceManager.GetString("ShipOut_NoSuchInvoice", resourceCulture);
            }
        }

        public static string ShipOut_PackageTypeMissing {
            get {
                return ResourceManager.GetString("ShipOut_PackageTypeMissing", resourceCulture);
            }
        }

        public static string ShipOut_ShippingLock {
            get {
                return ResourceManager.GetString("ShipOut_ShippingLock", resourceCulture);
            }
        }

        public static string ShipOut_ShipVendorNotExist {
            get {
                return ResourceManager.GetString("ShipOut_ShipVendorNotExist", resourceCulture);
            }
        }

        public static string ShipOut_TemporaryBoxNotRemoved {
            get {
                return ResourceManager.GetString("ShipOut_TemporaryBoxNotRemoved", resourceCulture);
            }
        }

        public static string Shipping {
            get {
                return ResourceManager.GetString("Shipping", resourceCulture);
            }
        }

        public static string ShippingAddress_Header {
            get {
                return ResourceManager.GetString("ShippingAddress_Header", resourceCulture);
            }
        }

        public static string ShippingCosts {
            get {
                return ResourceManager.GetString("ShippingCosts", resourceCulture);
            }
        }

        public static string ShippingCostVatType {
            get {
                return ResourceManager.GetString("ShippingCostVatType", resourceCulture);
            }
        }

        public static string ShippingCostVatType_Average {
            get {
                return ResourceManager.GetString("ShippingCostVatType_Average", resourceCulture);
            }
        }

        public static string ShippingInformatiln_Header {
            get {
                return ResourceManager.GetString("ShippingInformatiln_Header", resourceCulture);
            }
        }

        public static string ShippingStations {
            get {
                return ResourceManager.GetString("ShippingStations", resourceCulture);
            }
        }

        public static string ShippingVendor {
            get {
                return ResourceManager.GetString("ShippingVendor", resourceCulture);
            }
        }

        public static string ShippingVendors {
            get {
                return ResourceManager.GetString("ShippingVendors", resourceCulture);
            }
        }

        public static string ShipRush_ConnectionTesting_MissingTokens {
            get {
                return ResourceManager.GetString("ShipRush_ConnectionTesting_MissingTokens", resourceCulture);
            }
        }

        public static string ShipRush_ConnectionTesting_MissingUrl {
            get {
                return ResourceManager.GetString("ShipRush_ConnectionTesting_MissingUrl", resourceCulture);
            }
        }

        public static string ShipRush_ConnectionTesting_NoErrorReturned {
            get {
                return ResourceManager.GetString("ShipRush_ConnectionTesting_NoErrorReturned", resourceCulture);
            }
        }

        public static string ShipRush_ConnectionTesting_Success {
            get {
                return ResourceManager.GetString("ShipRush_ConnectionTesting_Success", resourceCulture);
            }
        }

        public static string ShipToLocation {
            get {
                return ResourceManager.GetString("ShipToLocation", resourceCulture);
            }
        }

        public static string ShipToLocation_Header {
            get {
                return ResourceManager.GetString("ShipToLocation_Header", resourceCulture);
            }
        }

        public static string ShipVendor_AskPackageType {
            get {
                return ResourceManager.GetString("ShipVendor_AskPackageType", resourceCulture);
            }
        }

        public static string ShipVendor_AutoGenerateReturnTrackingId {
            get {
                return ResourceManager.GetString("ShipVendor_AutoGenerateReturnTrackingId", resourceCulture);
            }
        }

        public static string ShipVendor_AutomationRuleId {
            get {
                return ResourceManager.GetString("ShipVendor_AutomationRuleId", resourceCulture);
            }
        }

        public static string ShipVendor_CarrierCode {
            get {
                return ResourceManager.GetString("ShipVendor_CarrierCode", resourceCulture);
            }
        }

        public static string ShipVendor_CarrierServiceCode {
            get {
                return ResourceManager.GetString("ShipVendor_CarrierServiceCode", resourceCulture);
            }
        }

        public static string ShipVendor_CheckedForPickList {
            get {
                return ResourceManager.GetString("ShipVendor_CheckedForPickList", resourceCulture);
            }
        }

        public static string ShipVendor_Code {
            get {
                return ResourceManager.GetString("ShipVendor_Code", resourceCulture);
            }
        }

        public static string ShipVendor_ConnectedChannelId {
            get {
                return ResourceManager.GetString("ShipVendor_ConnectedChannelId", resourceCulture);
            }
        }

        public static string ShipVendor_ConnectedChannelIdDescription {
            get {
                return ResourceManager.GetString("ShipVendor_ConnectedChannelIdDescription", resourceCulture);
            }
        }

        public static string ShipVendor_Disabled {
            get {
                return ResourceManager.GetString("ShipVendor_Disabled", resourceCulture);
            }
        }

        public static string ShipVendor_DisabledDescription {
            get {
                return ResourceManager.GetString("ShipVendor_DisabledDescription", resourceCulture);
            }
        }

        public static string ShipVendor_DoScanOutOnInvoiceCreate {
            get {
                return ResourceManager.GetString("ShipVendor_DoScanOutOnInvoiceCreate", resourceCulture);
            }
        }

        public static string ShipVendor_ExportFileExtension {
            get {
                return ResourceManager.GetString("ShipVendor_ExportFileExtension", resourceCulture);
            }
        }

        public static string ShipVendor_ExportFolder {
            get {
                return ResourceManager.GetString("ShipVendor_ExportFolder", resourceCulture);
            }
        }

        public static string ShipVendor_FunctinalityVersion {
            get {
                return ResourceManager.GetString("ShipVendor_FunctinalityVersion", resourceCulture);
            }
        }

        public static string ShipVendor_ImportFolder {
            get {
                return ResourceManager.GetString("ShipVendor_ImportFolder", resourceCulture);
            }
        }

        public static string ShipVendor_LabelTitle {
            get {
                return ResourceManager.GetString("ShipVendor_LabelTitle", resourceCulture);
            }
        }

        public static string ShipVendor_Name {
            get {
                return ResourceManager.GetString("ShipVendor_Name", resourceCulture);
            }
        }

        public static string ShipVendor_PollingFileEncoding {
            get {
                return ResourceManager.GetString("ShipVendor_PollingFileEncoding", resourceCulture);
            }
        }

        public static string ShipVendor_PollLabelTemplate {
            get {
                return ResourceManager.GetString("ShipVendor_PollLabelTemplate", resourceCulture);
            }
        }

        public static string ShipVendor_PrintReturnLabel {
            get {
                return ResourceManager.GetString("ShipVendor_PrintReturnLabel", resourceCulture);
            }
        }

        public static string ShipVendor_RetTrackIDdynLen {
            get {
                return ResourceManager.GetString("ShipVendor_RetTrackIDdynLen", resourceCulture);
            }
        }

        public static string ShipVendor_RetTrackIDprefix {
            get {
                return ResourceManager.GetString("ShipVendor_RetTrackIDprefix", resourceCulture);
            }
        }

        public static string ShipVendor_SQLproc {
            get {
                return ResourceManager.GetString("ShipVendor_SQLproc", resourceCulture);
            }
        }

        public static string ShipVendor_SQLprocDetail1 {
            get {
                return ResourceManager.GetString("ShipVendor_SQLprocDetail1", resourceCulture);
            }
        }

        public static string ShipVendor_SQLprocDetail2 {
            get {
                return ResourceManager.GetString("ShipVendor_SQLprocDetail2", resourceCulture);
            }
        }

        public static string ShipVendor_Tracking {
            get {
                return ResourceManager.GetString("ShipVendor_Tracking", resourceCulture);
            }
        }

        public static string ShipVendor_TrackingTitle {
            get {
                return ResourceManager.GetString("ShipVendor_TrackingTitle", resourceCulture);
            }
        }

        public static string ShipVendor_TrackingURL {
            get {
                return ResourceManager.GetString("ShipVendor_TrackingURL", resourceCulture);
            }
        }

        public static string ShipVendor_UseOnlyInvoiceNrInFilename {
            get {
                return ResourceManager.GetString("ShipVendor_UseOnlyInvoiceNrInFilename", resourceCulture);
            }
        }

        public static string ShipVendor_WeightInputOnReprint {
            get {
                return ResourceManager.GetString("ShipVendor_WeightInputOnReprint", resourceCulture);
            }
        }

        public static string Shop {
            get {
                return ResourceManager.GetString("Shop", resourceCulture);
            }
        }

        public static string Shop_Address {
            get {
                return ResourceManager.GetString("Shop_Address", resourceCulture);
            }
        }

        public static string Shop_AddressOrOrderNr {
            get {
                return ResourceManager.GetString("Shop_AddressOrOrderNr", resourceCulture);
            }
        }

        public static string Shop_AffiliateCode {
            get {
                return ResourceManager.GetString("Shop_AffiliateCode", resourceCulture);
            }
        }

        public static string Shop_AutoBoxShipLock {
            get {
                return ResourceManager.GetString("Shop_AutoBoxShipLock", resourceCulture);
            }
        }

        public static string Shop_BankInfo {
            get {
                return ResourceManager.GetString("Shop_BankInfo", resourceCulture);
            }
        }

        public static string Shop_BankName {
            get {
                return ResourceManager.GetString("Shop_BankName", resourceCulture);
            }
        }

        public static string Shop_BCCEmail {
            get {
                return ResourceManager.GetString("Shop_BCCEmail", resourceCulture);
            }
        }

        public static string Shop_BIC {
            get {
                return ResourceManager.GetString("Shop_BIC", resourceCulture);
            }
        }

        public static string Shop_BillingAddress {
            get {
                return ResourceManager.GetString("Shop_BillingAddress", resourceCulture);
            }
        }

        public static string Shop_BillingCity {
            get {
                return ResourceManager.GetString("Shop_BillingCity", resourceCulture);
            }
        }

        public static string Shop_BillingCountry {
            get {
                return ResourceManager.GetString("Shop_BillingCountry", resourceCulture);
            }
        }

        public static string Shop_BillingZIP {
            get {
                return ResourceManager.GetString("Shop_BillingZIP", resourceCulture);
            }
        }

        public static string Shop_CardName {
            get {
                return ResourceManager.GetString("Shop_CardName", resourceCulture);
            }
        }
    }
}
