namespace velnovio.Infrastructure.Common.Standard.Resources {
    public partial class VelnovioResource {

        public static string Error_ItemAlreadyScanned {
            get {
                return ResourceManager.GetString("Error_ItemAlreadyScanned", resourceCulture);
            }
        }

        public static string Error_ItemStatusChanged {
            get {
                return ResourceManager.GetString("Error_ItemStatusChanged", resourceCulture);
            }
        }

        public static string Error_ItemWithoutOrderlineReference {
            get {
                return ResourceManager.GetString("Error_ItemWithoutOrderlineReference", resourceCulture);
            }
        }

        public static string Error_LocationDoesNotExist {
            get {
                return ResourceManager.GetString("Error_LocationDoesNotExist", resourceCulture);
            }
        }

        public static string Error_MultipleItemsForCode {
            get {
                return ResourceManager.GetString("Error_MultipleItemsForCode", resourceCulture);
            }
        }

        public static string Error_NoDescription {
            get {
                return ResourceManager.GetString("Error_NoDescription", resourceCulture);
            }
        }

        public static string Error_NoEntities {
            get {
                return ResourceManager.GetString("Error_NoEntities", resourceCulture);
            }
        }

        public static string Error_NoFreeBoxAvailable {
            get {
                return ResourceManager.GetString("Error_NoFreeBoxAvailable", resourceCulture);
            }
        }

        public static string Error_NoResultFound {
            get {
                return ResourceManager.GetString("Error_NoResultFound", resourceCulture);
            }
        }

        public static string Error_NoRowSelected {
            get {
                return ResourceManager.GetString("Error_NoRowSelected", resourceCulture);
            }
        }

        public static string Error_PageNotFoundDescription {
            get {
                return ResourceManager.GetString("Error_PageNotFoundDescription", resourceCulture);
            }
        }

        public static string Error_PageNotFoundHeader {
            get {
                return ResourceManager.GetString("Error_PageNotFoundHeader", resourceCulture);
            }
        }

        public static string Error_PageNotFoundTitle {
            get {
                return ResourceManager.GetString("Error_PageNotFoundTitle", resourceCulture);
            }
        }

        public static string Error_PersonalistedItemsNotActivated {
            get {
                return ResourceManager.GetString("Error_PersonalistedItemsNotActivated", resourceCulture);
            }
        }

        public static string Error_PicklistOrItemRemoved {
            get {
                return ResourceManager.GetString("Error_PicklistOrItemRemoved", resourceCulture);
            }
        }

        public static string Error_PutToStockUnsuccessful {
            get {
                return ResourceManager.GetString("Error_PutToStockUnsuccessful", resourceCulture);
            }
        }

        public static string Error_RelocateUnsuccessful {
            get {
                return ResourceManager.GetString("Error_RelocateUnsuccessful", resourceCulture);
            }
        }

        public static string Error_Reports_DefaultTemplateNotFound {
            get {
                return ResourceManager.GetString("Error_Reports_DefaultTemplateNotFound", resourceCulture);
            }
        }

        public static string Error_Reports_InvalidConfiguration {
            get {
                return ResourceManager.GetString("Error_Reports_InvalidConfiguration", resourceCulture);
            }
        }

        public static string Error_Reports_TemplateCouldNotBeLoaded {
            get {
                return ResourceManager.GetString("Error_Reports_TemplateCouldNotBeLoaded", resourceCulture);
            }
        }

        public static string Error_SaveOfferChangesFirst {
            get {
                return ResourceManager.GetString("Error_SaveOfferChangesFirst", resourceCulture);
            }
        }

        public static string Error_SaveOrderChangesFirst {
            get {
                return ResourceManager.GetString("Error_SaveOrderChangesFirst", resourceCulture);
            }
        }

        public static string Error_ScanIn_Boxrange_BoxNotExists {
            get {
                return ResourceManager.GetString("Error_ScanIn_Boxrange_BoxNotExists", resourceCulture);
            }
        }

        public static string Error_ScanIn_Boxrange_Express_boxes {
            get {
                return ResourceManager.GetString("Error_ScanIn_Boxrange_Express_boxes", resourceCulture);
            }
        }

        public static string Error_ScanIn_Boxrange_Normal_boxes {
            get {
                return ResourceManager.GetString("Error_ScanIn_Boxrange_Normal_boxes", resourceCulture);
            }
        }

        public static string Error_ScanIn_Boxrange_NotChanged_DefaultDescription {
            get {
                return ResourceManager.GetString("Error_ScanIn_Boxrange_NotChanged_DefaultDescription", resourceCulture);
            }
        }

        public static string Error_ScanIn_Boxrange_WrongValues {
            get {
                return ResourceManager.GetString("Error_ScanIn_Boxrange_WrongValues", resourceCulture);
            }
        }

        public static string Error_SendMail {
            get {
                return ResourceManager.GetString("Error_SendMail", resourceCulture);
            }
        }

        public static string Error_SessionExpired {
            get {
                return ResourceManager.GetString("Error_SessionExpired", resourceCulture);
            }
        }

        public static string Error_SetSentToCustomerDate {
            get {
                return ResourceManager.GetString("Error_SetSentToCustomerDate", resourceCulture);
            }
        }

        public static string Error_SetSentToSupplierDate {
            get {
                return ResourceManager.GetString("Error_SetSentToSupplierDate", resourceCulture);
            }
        }

        public static string Error_ShipOut_BoxNoInvoice {
            get {
                return ResourceManager.GetString("Error_ShipOut_BoxNoInvoice", resourceCulture);
            }
        }

        public static string Error_ShipOut_ErrorActionDescription_NotTranslated {
            get {
                return ResourceManager.GetString("Error_ShipOut_ErrorActionDescription_NotTranslated", resourceCulture);
            }
        }

        public static string Error_ShipOut_InvoiceNotPaid {
            get {
                return ResourceManager.GetString("Error_ShipOut_InvoiceNotPaid", resourceCulture);
            }
        }

        public static string Error_ShipOut_NoBox {
            get {
                return ResourceManager.GetString("Error_ShipOut_NoBox", resourceCulture);
            }
        }

        public static string Error_ShipOut_NoInvoice_WaitForSend {
            get {
                return ResourceManager.GetString("Error_ShipOut_NoInvoice_WaitForSend", resourceCulture);
            }
        }

        public static string Error_ShipOut_OrderShippingLock {
            get {
                return ResourceManager.GetString("Error_ShipOut_OrderShippingLock", resourceCulture);
            }
        }

        public static string Error_ShipOut_ShippingLock {
            get {
                return ResourceManager.GetString("Error_ShipOut_ShippingLock", resourceCulture);
            }
        }

        public static string Error_ShipOut_SqlException {
            get {
                return ResourceManager.GetString("Error_ShipOut_SqlException", resourceCulture);
            }
        }

        public static string Error_SupplierDoesNotExist {
            get {
                return ResourceManager.GetString("Error_SupplierDoesNotExist", resourceCulture);
            }
        }

        public static string Error_TakeFromStockUnsuccessful {
            get {
                return ResourceManager.GetString("Error_TakeFromStockUnsuccessful", resourceCulture);
            }
        }

        public static string Error_TooMuchDiscount {
            get {
                return ResourceManager.GetString("Error_TooMuchDiscount", resourceCulture);
            }
        }

        public static string Error_UnauthorizedAccessDescription {
            get {
                return ResourceManager.GetString("Error_UnauthorizedAccessDescription", resourceCulture);
            }
        }

        public static string Error_UnauthorizedAccessHeader {
            get {
                return ResourceManager.GetString("Error_UnauthorizedAccessHeader", resourceCulture);
            }
        }

        public static string Error_UnauthorizedAccessTitle {
            get {
                return ResourceManager.GetString("Error_UnauthorizedAccessTitle", resourceCulture);
            }
        }

        public static string Error_UnknownShopItemCode {
            get {
                return ResourceManager.GetString("Error_UnknownShopItemCode", resourceCulture);
            }
        }

        public static string Error_UnknownSupplierItemCode {
            get {
                return ResourceManager.GetString("Error_UnknownSupplierItemCode", resourceCulture);
            }
        }

        public static string Error_WrongFileType {
            get {
                return ResourceManager.GetString("Error_WrongFileType", resourceCulture);
            }
        }

        public static string EstimatedDeliveryDate_Header {
            get {
                return ResourceManager.GetString("EstimatedDeliveryDate_Header", resourceCulture);
            }
        }

        public static string EstimatedDeliveryDate_Label {
            get {
                return ResourceManager.GetString("EstimatedDeliveryDate_Label", resourceCulture);
            }
        }

        public static string Example {
            get {
                return ResourceManager.GetString("Example", resourceCulture);
            }
        }

        public static string ExcludePreOrders_Option {
            get {
                return ResourceManager.GetString("ExcludePreOrders_Option", resourceCulture);
            }
        }

        public static string Export {
            get {
                return ResourceManager.GetString("Export", resourceCulture);
            }
        }

        public static string ExportItems_Header {
            get {
                return ResourceManager.GetString("ExportItems_Header", resourceCulture);
            }
        }

        public static string ExportItems_ProgressDescription {
            get {
                return ResourceManager.GetString("ExportItems_ProgressDescription", resourceCulture);
            }
        }

        public static string ExportTemplates {
            get {
                return ResourceManager.GetString("ExportTemplates", resourceCulture);
            }
        }

        public static string ExportToCsv {
            get {
                return ResourceManager.GetString("ExportToCsv", resourceCulture);
            }
        }

        public static string ExportToHtml {
            get {
                return ResourceManager.GetString("ExportToHtml", resourceCulture);
            }
        }

        public static string ExportToMht {
            get {
                return ResourceManager.GetString("ExportToMht", resourceCulture);
            }
        }

        public static string ExportToPdf {
            get {
                return ResourceManager.GetString("ExportToPdf", resourceCulture);
            }
        }

        public static string ExportToRtf {
            get {
                return ResourceManager.GetString("ExportToRtf", resourceCulture);
            }
        }

        public static string ExportToText {
            get {
                return ResourceManager.GetString("ExportToText", resourceCulture);
            }
        }

        public static string ExportToXls {
            get {
                return ResourceManager.GetString("ExportToXls", resourceCulture);
            }
        }

        public static string ExportToXlsx {
            get {
                return ResourceManager.GetString("ExportToXlsx", resourceCulture);
            }
        }

        public static string ExternalOrderNumber_Header {
            get {
                return ResourceManager.GetString("ExternalOrderNumber_Header", resourceCulture);
            }
        }

        public static string ExternalOrderNumber_Label {
            get {
                return ResourceManager.GetString("ExternalOrderNumber_Label", resourceCulture);
            }
        }

        public static string FastestDelivery {
            get {
                return ResourceManager.GetString("FastestDelivery", resourceCulture);
            }
        }

        public static string FavouriteSupplier_Header {
            get {
                return ResourceManager.GetString("FavouriteSupplier_Header", resourceCulture);
            }
        }

        public static string Fax {
            get {
                return ResourceManager.GetString("Fax", resourceCulture);
            }
        }

        public static string Field {
            get {
                return ResourceManager.GetString("Field", resourceCulture);
            }
        }

        public static string FileTypeExcel {
            get {
                return ResourceManager.GetString("FileTypeExcel", resourceCulture);
            }
        }

        public static string Filter {
            get {
                return ResourceManager.GetString("Filter", resourceCulture);
            }
        }

        public static string FilterBuilder_Header {
            get {
                return ResourceManager.GetString("FilterBuilder_Header", resourceCulture);
            }
        }

        public static string Filtered {
            get {
                return ResourceManager.GetString("Filtered", resourceCulture);
            }
        }

        public static string Finish {
            get {
                return ResourceManager.GetString("Finish", resourceCulture);
            }
        }

        public static string FirstName {
            get {
                return ResourceManager.GetString("FirstName", resourceCulture);
            }
        }

        public static string For_Description {
            get {
                return ResourceManager.GetString("For_Description", resourceCulture);
            }
        }

        public static string FreeFreightLimit {
            get {
                return ResourceManager.GetString("FreeFreightLimit", resourceCulture);
            }
        }

        public static string FreeOfShippingLimit {
            get {
                return ResourceManager.GetString("FreeOfShippingLimit", resourceCulture);
            }
        }

        public static string FreightCosts_Header {
            get {
                return ResourceManager.GetString("FreightCosts_Header", resourceCulture);
            }
        }

        public static string FreightCosts_Label {
            get {
                return ResourceManager.GetString("FreightCosts_Label", resourceCulture);
            }
        }

        public static string FreightCostsPerSupplierOrder {
            get {
                return ResourceManager.GetString("FreightCostsPerSupplierOrder", resourceCulture);
            }
        }

        public static string Friday {
            get {
                return ResourceManager.GetString("Friday", resourceCulture);
            }
        }

        public static string General {
            get {
                return ResourceManager.GetString("General", resourceCulture);
            }
        }

        public static string General_FileUpload_Error_Required {
            get {
                return ResourceManager.GetString("General_FileUpload_Error_Required", resourceCulture);
            }
        }

        public static string General_OptionGroup {
            get {
                return ResourceManager.GetString("General_OptionGroup", resourceCulture);
            }
        }

        public static string General_ViewModelAttribute_Error_OutOfRange {
            get {
                return ResourceManager.GetString("General_ViewModelAttribute_Error_OutOfRange", resourceCulture);
            }
        }

        public static string General_ViewModelAttribute_Error_Required {
            get {
                return ResourceManager.GetString("General_ViewModelAttribute_Error_Required", resourceCulture);
            }
        }

        public static string General_ViewModelAttribute_Error_StringLenghtOutOfRange {
            get {
                return ResourceManager.GetString("General_ViewModelAttribute_Error_StringLenghtOutOfRange", resourceCulture);
            }
        }

        public static string Generic_Error {
            get {
                return ResourceManager.GetString("Generic_Error", resourceCulture);
            }
        }

        public static string GoodsReceipt_CreateByTemplate_Header {
            get {
                return ResourceManager.GetString("GoodsReceipt_CreateByTemplate_Header", resourceCulture);
            }
        }

        public static string GrossPrice_Header {
            get {
                return ResourceManager.GetString("GrossPrice_Header", resourceCulture);
            }
        }

        public static string GrossSellingPrice_Header {
            get {
                return ResourceManager.GetString("GrossSellingPrice_Header", resourceCulture);
            }
        }

        public static string GrossSellingPrice_Label {
            get {
                return ResourceManager.GetString("GrossSellingPrice_Label", resourceCulture);
            }
        }

        public static string Header_TagDescription {
            get {
                return ResourceManager.GetString("Header_TagDescription", resourceCulture);
            }
        }

        public static string Header_TagIsSystem {
            get {
                return ResourceManager.GetString("Header_TagIsSystem", resourceCulture);
            }
        }

        public static string Header_TagName {
            get {
                return ResourceManager.GetString("Header_TagName", resourceCulture);
            }
        }

        public static string Header_TagNrItems {
            get {
                return ResourceManager.GetString("Header_TagNrItems", resourceCulture);
            }
        }

        public static string Heading_Stock {
            get {
                return ResourceManager.GetString("Heading_Stock", resourceCulture);
            }
        }

        public static string HelpBaseUri {
            get {
                return ResourceManager.GetString("HelpBaseUri", resourceCulture);
            }
        }

        public static string HideDetailPane {
            get {
                return ResourceManager.GetString("HideDetailPane", resourceCulture);
            }
        }

        public static string History {
            get {
                return ResourceManager.GetString("History", resourceCulture);
            }
        }

        public static string Home_ListCaption {
            get {
                return ResourceManager.GetString("Home_ListCaption", resourceCulture);
            }
        }

        public static string HomePageUrl {
            get {
                return ResourceManager.GetString("HomePageUrl", resourceCulture);
            }
        }

        public static string HouseNumber {
            get {
                return ResourceManager.GetString("HouseNumber", resourceCulture);
            }
        }

        public static string IBAN {
            get {
                return ResourceManager.GetString("IBAN", resourceCulture);
            }
        }

        public static string Import {
            get {
                return ResourceManager.GetString("Import", resourceCulture);
            }
        }

        public static string ImportItemData_Description1 {
            get {
                return ResourceManager.GetString("ImportItemData_Description1", resourceCulture);
            }
        }

        public static string ImportItemData_Description2 {
            get {
                return ResourceManager.GetString("ImportItemData_Description2", resourceCulture);
            }
        }

        public static string ImportItemData_Description3 {
            get {
                return ResourceManager.GetString("ImportItemData_Description3", resourceCulture);
            }
        }

        public static string ImportItemData_ExelRow {
            get {
                return ResourceManager.GetString("ImportItemData_ExelRow", resourceCulture);
            }
        }

        public static string ImportItemData_ImportProgress {
            get {
                return ResourceManager.GetString("ImportItemData_ImportProgress", resourceCulture);
            }
        }

        public static string ImportItemData_SelectResults {
            get {
                return ResourceManager.GetString("ImportItemData_SelectResults", resourceCulture);
            }
        }

        public static string ImportItems_Header {
            get {
                return ResourceManager.GetString("ImportItems_Header", resourceCulture);
            }
        }

        public static string ImputedSupplierPrice_Label {
            get {
                return ResourceManager.GetString("ImputedSupplierPrice_Label", resourceCulture);
            }
        }

        public static string Inactive {
            get {
                return ResourceManager.GetString("Inactive", resourceCulture);
            }
        }

        public static string Inactive_Value {
            get {
                return ResourceManager.GetString("Inactive_Value", resourceCulture);
            }
        }

        public static string InternalOrderNumber_Header {
            get {
                return ResourceManager.GetString("InternalOrderNumber_Header", resourceCulture);
            }
        }

        public static string InternalOrderNumber_Label {
            get {
                return ResourceManager.GetString("InternalOrderNumber_Label", resourceCulture);
            }
        }

        public static string Inventory {
            get {
                return ResourceManager.GetString("Inventory", resourceCulture);
            }
        }

        public static string InventoryBinItemLogTitle {
            get {
                return ResourceManager.GetString("InventoryBinItemLogTitle", resourceCulture);
            }
        }

        public static string InvLog_Reason {
            get {
                return ResourceManager.GetString("InvLog_Reason", resourceCulture);
            }
        }

        public static string InvLog_SMOName {
            get {
                return ResourceManager.GetString("InvLog_SMOName", resourceCulture);
            }
        }

        public static string InvLog_SMTName {
            get {
                return ResourceManager.GetString("InvLog_SMTName", resourceCulture);
            }
        }

        public static string InvLog_UpdateDate {
            get {
                return ResourceManager.GetString("InvLog_UpdateDate", resourceCulture);
            }
        }

        public static string InvLog_UpdateEmp {
            get {
                return ResourceManager.GetString("InvLog_UpdateEmp", resourceCulture);
            }
        }

        public static string Invoice {
            get {
                return ResourceManager.GetString("Invoice", resourceCulture);
            }
        }

        public static string Invoice_ExportFileName {
            get {
                return ResourceManager.GetString("Invoice_ExportFileName", resourceCulture);
            }
        }

        public static string InvoicePackage_ReturnTrackingIdHist {
            get {
                return ResourceManager.GetString("InvoicePackage_ReturnTrackingIdHist", resourceCulture);
            }
        }

        public static string InvoicePackage_TrackingIdHist {
            get {
                return ResourceManager.GetString("InvoicePackage_TrackingIdHist", resourceCulture);
            }
        }

        public static string Invoices {
            get {
                return ResourceManager.GetString("Invoices", resourceCulture);
            }
        }

        public static string Invoices_LY {
            get {
                return ResourceManager.GetString("Invoices_LY", resourceCulture);
            }
        }

        public static string Invoices_TY {
            get {
                return ResourceManager.GetString("Invoices_TY", resourceCulture);
            }
        }

        public static string InvoicesAndCredits {
            get {
                return ResourceManager.GetString("InvoicesAndCredits", resourceCulture);
            }
        }

        public static string InvoiceTemplate {
            get {
                return ResourceManager.GetString("InvoiceTemplate", resourceCulture);
            }
        }

        public static string Item {
            get {
                return ResourceManager.GetString("Item", resourceCulture);
            }
        }

        public static string Item_Add {
            get {
                return ResourceManager.GetString("Item_Add", resourceCulture);
            }
        }

        public static string Item_BatchNumber {
            get {
                return ResourceManager.GetString("Item_BatchNumber", resourceCulture);
            }
        }

        public static string Item_BBD {
            get {
                return ResourceManager.GetString("Item_BBD", resourceCulture);
            }
        }

        public static string Item_Bin {
            get {
                return ResourceManager.GetString("Item_Bin", resourceCulture);
            }
        }

        public static string Item_BinName {
            get {
                return ResourceManager.GetString("Item_BinName", resourceCulture);
            }
        }

        public static string Item_BinWithThisItem {
            get {
                return ResourceManager.GetString("Item_BinWithThisItem", resourceCulture);
            }
        }

        public static string Item_BnBbd {
            get {
                return ResourceManager.GetString("Item_BnBbd", resourceCulture);
            }
        }

        public static string Item_BundleIsAlreadyOnStock {
            get {
                return ResourceManager.GetString("Item_BundleIsAlreadyOnStock", resourceCulture);
            }
        }

        public static string Item_DeleteConfirmation {
            get {
                return ResourceManager.GetString("Item_DeleteConfirmation", resourceCulture);
            }
        }

        public static string Item_DeletionFailure {
            get {
                return ResourceManager.GetString("Item_DeletionFailure", resourceCulture);
            }
        }

        public static string Item_DeletionSuccess {
            get {
                return ResourceManager.GetString("Item_DeletionSuccess", resourceCulture);
            }
        }

        public static string Item_EAN {
            get {
                return ResourceManager.GetString("Item_EAN", resourceCulture);
            }
        }

        public static string Item_ExportToChannels {
            get {
                return ResourceManager.GetString("Item_ExportToChannels", resourceCulture);
            }
        }

        public static string Item_ExportToChannels_Error {
            get {
                return ResourceManager.GetString("Item_ExportToChannels_Error", resourceCulture);
            }
        }

        public static string Item_ExportToChannels_Success {
            get {
                return ResourceManager.GetString("Item_ExportToChannels_Success", resourceCulture);
            }
        }

        public static string Item_Image {
            get {
                return ResourceManager.GetString("Item_Image", resourceCulture);
            }
        }

        public static string Item_ListCaption {
            get {
                return ResourceManager.GetString("Item_ListCaption", resourceCulture);
            }
        }

        public static string Item_OpenPurchaseOrders {
            get {
                return ResourceManager.GetString("Item_OpenPurchaseOrders", resourceCulture);
            }
        }

        public static string Item_Quantity {
            get {
                return ResourceManager.GetString("Item_Quantity", resourceCulture);
            }
        }

        public static string Item_SelfReferenceError {
            get {
                return ResourceManager.GetString("Item_SelfReferenceError", resourceCulture);
            }
        }

        public static string Item_SetToBundle {
            get {
                return ResourceManager.GetString("Item_SetToBundle", resourceCulture);
            }
        }

        public static string Item_ShipRushPrinterTipId {
            get {
                return ResourceManager.GetString("Item_ShipRushPrinterTipId", resourceCulture);
            }
        }

        public static string ItemBaseUnitMeasurementType {
            get {
                return ResourceManager.GetString("ItemBaseUnitMeasurementType", resourceCulture);
            }
        }

        public static string ItemBatchChangeData_ItemObjectSaveMessage {
            get {
                return ResourceManager.GetString("ItemBatchChangeData_ItemObjectSaveMessage", resourceCulture);
            }
        }

        public static string ItemBatchChangeData_Location {
            get {
                return ResourceManager.GetString("ItemBatchChangeData_Location", resourceCulture);
            }
        }

        public static string ItemBatchChangeData_PackingUnit {
            get {
                return ResourceManager.GetString("ItemBatchChangeData_PackingUnit", resourceCulture);
            }
        }

        public static string ItemBatchChangeData_ReorderLevel {
            get {
                return ResourceManager.GetString("ItemBatchChangeData_ReorderLevel", resourceCulture);
            }
        }

        public static string ItemBatchChangeData_SaveMessage {
            get {
                return ResourceManager.GetString("ItemBatchChangeData_SaveMessage", resourceCulture);
            }
        }

        public static string ItemBatchChangeData_Status {
            get {
                return ResourceManager.GetString("ItemBatchChangeData_Status", resourceCulture);
            }
        }

        public static string ItemBatchChangeData_TargetStock {
            get {
                return ResourceManager.GetString("ItemBatchChangeData_TargetStock", resourceCulture);
            }
        }

        public static string ItemCategory {
            get {
                return ResourceManager.GetString("ItemCategory", resourceCulture);
            }
        }

        public static string ItemCode {
            get {
                return ResourceManager.GetString("ItemCode", resourceCulture);
            }
        }

        public static string ItemCode_Add {
            get {
                return ResourceManager.GetString("ItemCode_Add", resourceCulture);
            }
        }

        public static string ItemCode_Add_NotAllowed {
            get {
                return ResourceManager.GetString("ItemCode_Add_NotAllowed", resourceCulture);
            }
        }

        public static string ItemCode_Edit {
            get {
                return ResourceManager.GetString("ItemCode_Edit", resourceCulture);
            }
        }

        public static string ItemCodeInternal_Header {
            get {
                return ResourceManager.GetString("ItemCodeInternal_Header", resourceCulture);
            }
        }

        public static string ItemCodeInternal_Short_Header {
            get {
                return ResourceManager.GetString("ItemCodeInternal_Short_Header", resourceCulture);
            }
        }

        public static string ItemCodes_Header {
            get {
                return ResourceManager.GetString("ItemCodes_Header", resourceCulture);
            }
        }

        public static string ItemCodeScannable {
            get {
                return ResourceManager.GetString("ItemCodeScannable", resourceCulture);
            }
        }

        public static string ItemCodeShop_Header {
            get {
                return ResourceManager.GetString("ItemCodeShop_Header", resourceCulture);
            }
        }

        public static string ItemCodeShop_Short_Header {
            get {
                return ResourceManager.GetString("ItemCodeShop_Short_Header", resourceCulture);
            }
        }

        public static string ItemCodeSupplier_Header {
            get {
                return ResourceManager.GetString("ItemCodeSupplier_Header", resourceCulture);
            }
        }

        public static string ItemCodeSupplier_Label {
            get {
                return ResourceManager.GetString("ItemCodeSupplier_Label", resourceCulture);
            }
        }

        public static string ItemCodeSupplier_Short_Header {
            get {
                return ResourceManager.GetString("ItemCodeSupplier_Short_Header", resourceCulture);
            }
        }

        public static string ItemCodeSupplier_Short_Label {
            get {
                return ResourceManager.GetString("ItemCodeSupplier_Short_Label", resourceCulture);
            }
        }

        public static string ItemCodeType {
            get {
                return ResourceManager.GetString("ItemCodeType", resourceCulture);
            }
        }

        public static string ItemCustoms {
            get {
                return ResourceManager.GetString("ItemCustoms", resourceCulture);
            }
        }

        public static string ItemCustomsCountryOfOrigin {
            get {
                return ResourceManager.GetString("ItemCustomsCountryOfOrigin", resourceCulture);
            }
        }

        public static string ItemCustomsTariffNumber {
            get {
                return ResourceManager.GetString("ItemCustomsTariffNumber", resourceCulture);
            }
        }

        public static string ItemCustomsTariffText {
            get {
                return ResourceManager.GetString("ItemCustomsTariffText", resourceCulture);
            }
        }

        public static string ItemDescription {
            get {
                return ResourceManager.GetString("ItemDescription", resourceCulture);
            }
        }

        public static string ItemDimensions {
            get {
                return ResourceManager.GetString("ItemDimensions", resourceCulture);
            }
        }

        public static string ItemExport_ConfirmationMessage {
            get {
                return ResourceManager.GetString("ItemExport_ConfirmationMessage", resourceCulture);
            }
        }

        public static string ItemExport_LimitMessage {
            get {
                return ResourceManager.GetString("ItemExport_LimitMessage", resourceCulture);
            }
        }

        public static string ItemHeight {
            get {
                return ResourceManager.GetString("ItemHeight", resourceCulture);
            }
        }

        public static string ItemId_NotFound {
            get {
                return ResourceManager.GetString("ItemId_NotFound", resourceCulture);
            }
        }

        public static string ItemInfo_Header {
            get {
                return ResourceManager.GetString("ItemInfo_Header", resourceCulture);
            }
        }

        public static string ItemInfo_ItemNotCarriedBySupplier {
            get {
                return ResourceManager.GetString("ItemInfo_ItemNotCarriedBySupplier", resourceCulture);
            }
        }

        public static string ItemInfo_ItemNotFoundForBarcode {
            get {
                return ResourceManager.GetString("ItemInfo_ItemNotFoundForBarcode", resourceCulture);
            }
        }

        public static string ItemLabel {
            get {
                return ResourceManager.GetString("ItemLabel", resourceCulture);
            }
        }

        public static string ItemLength {
            get {
                return ResourceManager.GetString("ItemLength", resourceCulture);
            }
        }

        public static string ItemListBatchChangeDataDialog_Title {
            get {
                return ResourceManager.GetString("ItemListBatchChangeDataDialog_Title", resourceCulture);
            }
        }

        public static string ItemManagement {
            get {
                return ResourceManager.GetString("ItemManagement", resourceCulture);
            }
        }

        public static string ItemName_Header {
            get {
                return ResourceManager.GetString("ItemName_Header", resourceCulture);
            }
        }

        public static string ItemName_Label {
            get {
                return ResourceManager.GetString("ItemName_Label", resourceCulture);
            }
        }

        public static string ItemNote_Header {
            get {
                return ResourceManager.GetString("ItemNote_Header", resourceCulture);
            }
        }

        public static string ItemPrices {
            get {
                return ResourceManager.GetString("ItemPrices", resourceCulture);
            }
        }

        public static string ItemPrices_Header {
            get {
                return ResourceManager.GetString("ItemPrices_Header", resourceCulture);
            }
        }

        public static string ItemReservation_Quantity_Header {
            get {
                return ResourceManager.GetString("ItemReservation_Quantity_Header", resourceCulture);
            }
        }

        public static string Items {
            get {
                return ResourceManager.GetString("Items", resourceCulture);
            }
        }

        public static string Items_LY {
            get {
                return ResourceManager.GetString("Items_LY", resourceCulture);
            }
        }

        public static string Items_TY {
            get {
                return ResourceManager.GetString("Items_TY", resourceCulture);
            }
        }

        public static string ItemsSold {
            get {
                return ResourceManager.GetString("ItemsSold", resourceCulture);
            }
        }

        public static string ItemStatus_OptionGroup {
            get {
                return ResourceManager.GetString("ItemStatus_OptionGroup", resourceCulture);
            }
        }

        public static string ItemsToolbarIconBatchUpdate {
            get {
                return ResourceManager.GetString("ItemsToolbarIconBatchUpdate", resourceCulture);
            }
        }

        public static string ItemSupplierCode_LastUpdated {
            get {
                return ResourceManager.GetString("ItemSupplierCode_LastUpdated", resourceCulture);
            }
        }

        public static string ItemSupplierName_LastUpdated {
            get {
                return ResourceManager.GetString("ItemSupplierName_LastUpdated", resourceCulture);
            }
        }

        public static string ItemSupplierPrice_LastUpdated {
            get {
                return ResourceManager.GetString("ItemSupplierPrice_LastUpdated", resourceCulture);
            }
        }

        public static string ItemSupplierPriceMatch_Delivery {
            get {
                return ResourceManager.GetString("ItemSupplierPriceMatch_Delivery", resourceCulture);
            }
        }

        public static string ItemSupplierPriceMatch_ManuallyUpdate_API {
            get {
                return ResourceManager.GetString("ItemSupplierPriceMatch_ManuallyUpdate_API", resourceCulture);
            }
        }

        public static string ItemSupplierPriceMatch_ManuallyUpdate_WEB {
            get {
                return ResourceManager.GetString("ItemSupplierPriceMatch_ManuallyUpdate_WEB", resourceCulture);
            }
        }
    }
}
