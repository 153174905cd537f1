namespace velnovio.Infrastructure.Common.Standard.Resources {
    public partial class VelnovioResource {
        
        public static string Offer_TextForOfferDocument_Header {
            get {
                return ResourceManager.GetString("Offer_TextForOfferDocument_Header", resourceCulture);
            }
        }
        
        public static string Offer_TextForOfferDocument1 {
            get {
                return ResourceManager.GetString("Offer_TextForOfferDocument1", resourceCulture);
            }
        }
        
        public static string Offer_TextForOfferDocument2 {
            get {
                return ResourceManager.GetString("Offer_TextForOfferDocument2", resourceCulture);
            }
        }
        
        public static string Offer_TextForOfferDocument3 {
            get {
                return ResourceManager.GetString("Offer_TextForOfferDocument3", resourceCulture);
            }
        }
        
        public static string OfferCompletedByUser {
            get {
                return ResourceManager.GetString("OfferCompletedByUser", resourceCulture);
            }
        }
        
        public static string OfferCompletedDate {
            get {
                return ResourceManager.GetString("OfferCompletedDate", resourceCulture);
            }
        }
        
        public static string OfferCustomerNameOrEmail {
            get {
                return ResourceManager.GetString("OfferCustomerNameOrEmail", resourceCulture);
            }
        }
        
        public static string Offered {
            get {
                return ResourceManager.GetString("Offered", resourceCulture);
            }
        }
        
        public static string OfferFinalPriceGrosse {
            get {
                return ResourceManager.GetString("OfferFinalPriceGrosse", resourceCulture);
            }
        }
        
        public static string OfferFinalPriceNet {
            get {
                return ResourceManager.GetString("OfferFinalPriceNet", resourceCulture);
            }
        }
        
        public static string OfferFollowUpDate {
            get {
                return ResourceManager.GetString("OfferFollowUpDate", resourceCulture);
            }
        }
        
        public static string OfferFollowUpDate_Header {
            get {
                return ResourceManager.GetString("OfferFollowUpDate_Header", resourceCulture);
            }
        }
        
        public static string OfferGrossAmountToPay {
            get {
                return ResourceManager.GetString("OfferGrossAmountToPay", resourceCulture);
            }
        }
        
        public static string OfferGrossAmountToPay_Header {
            get {
                return ResourceManager.GetString("OfferGrossAmountToPay_Header", resourceCulture);
            }
        }
        
        public static string OfferGrossTotal {
            get {
                return ResourceManager.GetString("OfferGrossTotal", resourceCulture);
            }
        }
        
        public static string OfferInfo_GridIconHeader {
            get {
                return ResourceManager.GetString("OfferInfo_GridIconHeader", resourceCulture);
            }
        }
        
        public static string OfferInfo_Header {
            get {
                return ResourceManager.GetString("OfferInfo_Header", resourceCulture);
            }
        }
        
        public static string OfferLine_DiscountPercent {
            get {
                return ResourceManager.GetString("OfferLine_DiscountPercent", resourceCulture);
            }
        }
        
        public static string OfferLines {
            get {
                return ResourceManager.GetString("OfferLines", resourceCulture);
            }
        }
        
        public static string OfferLocation {
            get {
                return ResourceManager.GetString("OfferLocation", resourceCulture);
            }
        }
        
        public static string OfferManagment {
            get {
                return ResourceManager.GetString("OfferManagment", resourceCulture);
            }
        }
        
        public static string OfferMarginImputedPrice {
            get {
                return ResourceManager.GetString("OfferMarginImputedPrice", resourceCulture);
            }
        }
        
        public static string OfferMarginInCurrency {
            get {
                return ResourceManager.GetString("OfferMarginInCurrency", resourceCulture);
            }
        }
        
        public static string OfferMarginInPercent {
            get {
                return ResourceManager.GetString("OfferMarginInPercent", resourceCulture);
            }
        }
        
        public static string OfferNetAmountToPay {
            get {
                return ResourceManager.GetString("OfferNetAmountToPay", resourceCulture);
            }
        }
        
        public static string OfferNetAmountToPay_Header {
            get {
                return ResourceManager.GetString("OfferNetAmountToPay_Header", resourceCulture);
            }
        }
        
        public static string OfferNetTotal {
            get {
                return ResourceManager.GetString("OfferNetTotal", resourceCulture);
            }
        }
        
        public static string OfferNumber {
            get {
                return ResourceManager.GetString("OfferNumber", resourceCulture);
            }
        }
        
        public static string OfferNumber_short {
            get {
                return ResourceManager.GetString("OfferNumber_short", resourceCulture);
            }
        }
        
        public static string OfferOfferedByUser {
            get {
                return ResourceManager.GetString("OfferOfferedByUser", resourceCulture);
            }
        }
        
        public static string OfferOfferedDate {
            get {
                return ResourceManager.GetString("OfferOfferedDate", resourceCulture);
            }
        }
        
        public static string Offers {
            get {
                return ResourceManager.GetString("Offers", resourceCulture);
            }
        }
        
        public static string OfferShippingDate {
            get {
                return ResourceManager.GetString("OfferShippingDate", resourceCulture);
            }
        }
        
        public static string OfferShippingLocation {
            get {
                return ResourceManager.GetString("OfferShippingLocation", resourceCulture);
            }
        }
        
        public static string OfferStatus_Lost {
            get {
                return ResourceManager.GetString("OfferStatus_Lost", resourceCulture);
            }
        }
        
        public static string OfferStatus_New {
            get {
                return ResourceManager.GetString("OfferStatus_New", resourceCulture);
            }
        }
        
        public static string OfferStatus_Off {
            get {
                return ResourceManager.GetString("OfferStatus_Off", resourceCulture);
            }
        }
        
        public static string OfferStatus_Won {
            get {
                return ResourceManager.GetString("OfferStatus_Won", resourceCulture);
            }
        }
        
        public static string OfferTitle {
            get {
                return ResourceManager.GetString("OfferTitle", resourceCulture);
            }
        }
        
        public static string OfferType {
            get {
                return ResourceManager.GetString("OfferType", resourceCulture);
            }
        }
        
        public static string OfferType_B2B {
            get {
                return ResourceManager.GetString("OfferType_B2B", resourceCulture);
            }
        }
        
        public static string OfferType_B2C {
            get {
                return ResourceManager.GetString("OfferType_B2C", resourceCulture);
            }
        }
        
        public static string OfferValidUntil {
            get {
                return ResourceManager.GetString("OfferValidUntil", resourceCulture);
            }
        }
        
        public static string OfferValidUntil_Header {
            get {
                return ResourceManager.GetString("OfferValidUntil_Header", resourceCulture);
            }
        }
        
        public static string OfferVatAmount {
            get {
                return ResourceManager.GetString("OfferVatAmount", resourceCulture);
            }
        }
        
        public static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        
        public static string OneSS_Not_Allowed {
            get {
                return ResourceManager.GetString("OneSS_Not_Allowed", resourceCulture);
            }
        }
        
        public static string OnlyPU_Long_Label {
            get {
                return ResourceManager.GetString("OnlyPU_Long_Label", resourceCulture);
            }
        }
        
        public static string OnlyPU_Short_Header {
            get {
                return ResourceManager.GetString("OnlyPU_Short_Header", resourceCulture);
            }
        }
        
        public static string OnPicklist_All {
            get {
                return ResourceManager.GetString("OnPicklist_All", resourceCulture);
            }
        }
        
        public static string OnPicklist_Header {
            get {
                return ResourceManager.GetString("OnPicklist_Header", resourceCulture);
            }
        }
        
        public static string OnPicklist_None {
            get {
                return ResourceManager.GetString("OnPicklist_None", resourceCulture);
            }
        }
        
        public static string OnPicklist_Partially {
            get {
                return ResourceManager.GetString("OnPicklist_Partially", resourceCulture);
            }
        }
        
        public static string Open {
            get {
                return ResourceManager.GetString("Open", resourceCulture);
            }
        }
        
        public static string OpenAmountDiscountExcl_Header {
            get {
                return ResourceManager.GetString("OpenAmountDiscountExcl_Header", resourceCulture);
            }
        }
        
        public static string OpenAmountDiscountIncl_Header {
            get {
                return ResourceManager.GetString("OpenAmountDiscountIncl_Header", resourceCulture);
            }
        }
        
        public static string OpenAngCustomerOrdersQty {
            get {
                return ResourceManager.GetString("OpenAngCustomerOrdersQty", resourceCulture);
            }
        }
        
        public static string OpenCustomerOrders_Header {
            get {
                return ResourceManager.GetString("OpenCustomerOrders_Header", resourceCulture);
            }
        }
        
        public static string OpenCustomerOrders_Short_Header {
            get {
                return ResourceManager.GetString("OpenCustomerOrders_Short_Header", resourceCulture);
            }
        }
        
        public static string OpenHALCustomerOrdersQty {
            get {
                return ResourceManager.GetString("OpenHALCustomerOrdersQty", resourceCulture);
            }
        }
        
        public static string OpenHelpForTopic {
            get {
                return ResourceManager.GetString("OpenHelpForTopic", resourceCulture);
            }
        }
        
        public static string OpenNormalSupplierOrders_Short_Header {
            get {
                return ResourceManager.GetString("OpenNormalSupplierOrders_Short_Header", resourceCulture);
            }
        }
        
        public static string OpenpixiHelp {
            get {
                return ResourceManager.GetString("OpenpixiHelp", resourceCulture);
            }
        }
        
        public static string OpenPreOrderSupplierOrders_Short_Header {
            get {
                return ResourceManager.GetString("OpenPreOrderSupplierOrders_Short_Header", resourceCulture);
            }
        }
        
        public static string OpenQty_Header {
            get {
                return ResourceManager.GetString("OpenQty_Header", resourceCulture);
            }
        }
        
        public static string OpenSupplierOrders_Header {
            get {
                return ResourceManager.GetString("OpenSupplierOrders_Header", resourceCulture);
            }
        }
        
        public static string OpenSupplierOrders_Label {
            get {
                return ResourceManager.GetString("OpenSupplierOrders_Label", resourceCulture);
            }
        }
        
        public static string OpenSupplierOrders_Short_Header {
            get {
                return ResourceManager.GetString("OpenSupplierOrders_Short_Header", resourceCulture);
            }
        }
        
        public static string OpenSupplierOrdersGroup_Short_Header {
            get {
                return ResourceManager.GetString("OpenSupplierOrdersGroup_Short_Header", resourceCulture);
            }
        }
        
        public static string Order {
            get {
                return ResourceManager.GetString("Order", resourceCulture);
            }
        }
        
        public static string OrderCharacteristics {
            get {
                return ResourceManager.GetString("OrderCharacteristics", resourceCulture);
            }
        }
        
        public static string OrderDate {
            get {
                return ResourceManager.GetString("OrderDate", resourceCulture);
            }
        }
        
        public static string OrderDate_Header {
            get {
                return ResourceManager.GetString("OrderDate_Header", resourceCulture);
            }
        }
        
        public static string OrderedBy_Header {
            get {
                return ResourceManager.GetString("OrderedBy_Header", resourceCulture);
            }
        }
        
        public static string OrderedBy_Label {
            get {
                return ResourceManager.GetString("OrderedBy_Label", resourceCulture);
            }
        }
        
        public static string OrderedItems {
            get {
                return ResourceManager.GetString("OrderedItems", resourceCulture);
            }
        }
        
        public static string OrderedQ {
            get {
                return ResourceManager.GetString("OrderedQ", resourceCulture);
            }
        }
        
        public static string OrderedQPU {
            get {
                return ResourceManager.GetString("OrderedQPU", resourceCulture);
            }
        }
        
        public static string OrderForStockTurnover_Description {
            get {
                return ResourceManager.GetString("OrderForStockTurnover_Description", resourceCulture);
            }
        }
        
        public static string OrderForStockTurnover_Label {
            get {
                return ResourceManager.GetString("OrderForStockTurnover_Label", resourceCulture);
            }
        }
        
        public static string OrderForTargetStock_Description {
            get {
                return ResourceManager.GetString("OrderForTargetStock_Description", resourceCulture);
            }
        }
        
        public static string OrderForTargetStock_Label {
            get {
                return ResourceManager.GetString("OrderForTargetStock_Label", resourceCulture);
            }
        }
        
        public static string OrderInfo_Header {
            get {
                return ResourceManager.GetString("OrderInfo_Header", resourceCulture);
            }
        }
        
        public static string OrderInfo_Short {
            get {
                return ResourceManager.GetString("OrderInfo_Short", resourceCulture);
            }
        }
        
        public static string OrderLimits_Header {
            get {
                return ResourceManager.GetString("OrderLimits_Header", resourceCulture);
            }
        }
        
        public static string OrderLines {
            get {
                return ResourceManager.GetString("OrderLines", resourceCulture);
            }
        }
        
        public static string OrderLineTotal_Label {
            get {
                return ResourceManager.GetString("OrderLineTotal_Label", resourceCulture);
            }
        }
        
        public static string OrderLocation_Label {
            get {
                return ResourceManager.GetString("OrderLocation_Label", resourceCulture);
            }
        }
        
        public static string OrderMethod_OptionGroup {
            get {
                return ResourceManager.GetString("OrderMethod_OptionGroup", resourceCulture);
            }
        }
        
        public static string OrderNumber_Header {
            get {
                return ResourceManager.GetString("OrderNumber_Header", resourceCulture);
            }
        }
        
        public static string OrderOnDemand_Description {
            get {
                return ResourceManager.GetString("OrderOnDemand_Description", resourceCulture);
            }
        }
        
        public static string OrderOnDemand_Label {
            get {
                return ResourceManager.GetString("OrderOnDemand_Label", resourceCulture);
            }
        }
        
        public static string OrderOptions_Header {
            get {
                return ResourceManager.GetString("OrderOptions_Header", resourceCulture);
            }
        }
        
        public static string OrderOptions_OptionGroup {
            get {
                return ResourceManager.GetString("OrderOptions_OptionGroup", resourceCulture);
            }
        }
        
        public static string Orders {
            get {
                return ResourceManager.GetString("Orders", resourceCulture);
            }
        }
        
        public static string OrderStatus_Closed {
            get {
                return ResourceManager.GetString("OrderStatus_Closed", resourceCulture);
            }
        }
        
        public static string OrderStatus_Confirmed {
            get {
                return ResourceManager.GetString("OrderStatus_Confirmed", resourceCulture);
            }
        }
        
        public static string OrderStatus_New {
            get {
                return ResourceManager.GetString("OrderStatus_New", resourceCulture);
            }
        }
        
        public static string OrderStatus_Ordered {
            get {
                return ResourceManager.GetString("OrderStatus_Ordered", resourceCulture);
            }
        }
        
        public static string OrdersWithFreeOfFreight_Label {
            get {
                return ResourceManager.GetString("OrdersWithFreeOfFreight_Label", resourceCulture);
            }
        }
        
        public static string OrdersWithMinOrderAmount_Label {
            get {
                return ResourceManager.GetString("OrdersWithMinOrderAmount_Label", resourceCulture);
            }
        }
        
        public static string OrderType_Header {
            get {
                return ResourceManager.GetString("OrderType_Header", resourceCulture);
            }
        }
        
        public static string OrderType_Label {
            get {
                return ResourceManager.GetString("OrderType_Label", resourceCulture);
            }
        }
        
        public static string OrderType_PreOrder {
            get {
                return ResourceManager.GetString("OrderType_PreOrder", resourceCulture);
            }
        }
        
        public static string OriginalValue_Header {
            get {
                return ResourceManager.GetString("OriginalValue_Header", resourceCulture);
            }
        }
        
        public static string Owner {
            get {
                return ResourceManager.GetString("Owner", resourceCulture);
            }
        }
        
        public static string PackageDeliveryNote_ExportFileName {
            get {
                return ResourceManager.GetString("PackageDeliveryNote_ExportFileName", resourceCulture);
            }
        }
        
        public static string PackingUnit {
            get {
                return ResourceManager.GetString("PackingUnit", resourceCulture);
            }
        }
        
        public static string PackingUnit_Short {
            get {
                return ResourceManager.GetString("PackingUnit_Short", resourceCulture);
            }
        }
        
        public static string PaidFreightCosts_Label {
            get {
                return ResourceManager.GetString("PaidFreightCosts_Label", resourceCulture);
            }
        }
        
        public static string PaidSurcharge_Label {
            get {
                return ResourceManager.GetString("PaidSurcharge_Label", resourceCulture);
            }
        }
        
        public static string ParametersForStockTurnover_Header {
            get {
                return ResourceManager.GetString("ParametersForStockTurnover_Header", resourceCulture);
            }
        }
        
        public static string Payments {
            get {
                return ResourceManager.GetString("Payments", resourceCulture);
            }
        }
        
        public static string PaymentType {
            get {
                return ResourceManager.GetString("PaymentType", resourceCulture);
            }
        }
        
        public static string PaymentType_Header {
            get {
                return ResourceManager.GetString("PaymentType_Header", resourceCulture);
            }
        }
        
        public static string Phone {
            get {
                return ResourceManager.GetString("Phone", resourceCulture);
            }
        }
        
        public static string Physical_Q_LY {
            get {
                return ResourceManager.GetString("Physical_Q_LY", resourceCulture);
            }
        }
        
        public static string Physical_Q_TY {
            get {
                return ResourceManager.GetString("Physical_Q_TY", resourceCulture);
            }
        }
        
        public static string Picklist_ErrorAssignNonEmptyBoxes {
            get {
                return ResourceManager.GetString("Picklist_ErrorAssignNonEmptyBoxes", resourceCulture);
            }
        }
        
        public static string Picklist_ErrorBoxesAlreadyAssignedToDifferentPicklist {
            get {
                return ResourceManager.GetString("Picklist_ErrorBoxesAlreadyAssignedToDifferentPicklist", resourceCulture);
            }
        }
        
        public static string Picklist_ErrorBoxesNotExisting {
            get {
                return ResourceManager.GetString("Picklist_ErrorBoxesNotExisting", resourceCulture);
            }
        }
        
        public static string Picklist_ErrorCouldNotAssignBoxes {
            get {
                return ResourceManager.GetString("Picklist_ErrorCouldNotAssignBoxes", resourceCulture);
            }
        }
        
        public static string Picklist_ErrorDeletingBoxes {
            get {
                return ResourceManager.GetString("Picklist_ErrorDeletingBoxes", resourceCulture);
            }
        }
        
        public static string Picklist_ErrorDeletingNonEmptyBoxes {
            get {
                return ResourceManager.GetString("Picklist_ErrorDeletingNonEmptyBoxes", resourceCulture);
            }
        }
        
        public static string Picklist_ExportFileName {
            get {
                return ResourceManager.GetString("Picklist_ExportFileName", resourceCulture);
            }
        }
        
        public static string Picklist_TransportBinInUse {
            get {
                return ResourceManager.GetString("Picklist_TransportBinInUse", resourceCulture);
            }
        }
        
        public static string PicklistNumber_Header {
            get {
                return ResourceManager.GetString("PicklistNumber_Header", resourceCulture);
            }
        }
        
        public static string PicklistQuantity_Header {
            get {
                return ResourceManager.GetString("PicklistQuantity_Header", resourceCulture);
            }
        }
        
        public static string Picklists {
            get {
                return ResourceManager.GetString("Picklists", resourceCulture);
            }
        }
        
        public static string velnovioHelpCurrentReleaseNotes {
            get {
                return ResourceManager.GetString("velnovioHelpCurrentReleaseNotes", resourceCulture);
            }
        }
        
        public static string velnovioHelpLatestReleaseNotes {
            get {
                return ResourceManager.GetString("velnovioHelpLatestReleaseNotes", resourceCulture);
            }
        }
        
        public static string VelnovioSessionRefreshed {
            get {
                return ResourceManager.GetString("VelnovioSessionRefreshed", resourceCulture);
            }
        }
        
        public static string POS {
            get {
                return ResourceManager.GetString("POS", resourceCulture);
            }
        }
        
        public static string PositionIndex_Header {
            get {
                return ResourceManager.GetString("PositionIndex_Header", resourceCulture);
            }
        }
        
        public static string Print {
            get {
                return ResourceManager.GetString("Print", resourceCulture);
            }
        }
        
        public static string PrintActionDontPrint {
            get {
                return ResourceManager.GetString("PrintActionDontPrint", resourceCulture);
            }
        }
        
        public static string PrintActionPrintAndSave {
            get {
                return ResourceManager.GetString("PrintActionPrintAndSave", resourceCulture);
            }
        }
        
        public static string PrintActionPrintToPrinter {
            get {
                return ResourceManager.GetString("PrintActionPrintToPrinter", resourceCulture);
            }
        }
        
        public static string PrintActionPrintToPrinterDesktop {
            get {
                return ResourceManager.GetString("PrintActionPrintToPrinterDesktop", resourceCulture);
            }
        }
        
        public static string PrintActionSaveToFile {
            get {
                return ResourceManager.GetString("PrintActionSaveToFile", resourceCulture);
            }
        }
        
        public static string Printer {
            get {
                return ResourceManager.GetString("Printer", resourceCulture);
            }
        }
        
        public static string PrintItemLabel_Header {
            get {
                return ResourceManager.GetString("PrintItemLabel_Header", resourceCulture);
            }
        }
        
        public static string PrintJobFailed {
            get {
                return ResourceManager.GetString("PrintJobFailed", resourceCulture);
            }
        }
        
        public static string PrintJobSent {
            get {
                return ResourceManager.GetString("PrintJobSent", resourceCulture);
            }
        }
        
        public static string PrioritizeSuppliers_Option {
            get {
                return ResourceManager.GetString("PrioritizeSuppliers_Option", resourceCulture);
            }
        }
        
        public static string ProfileName_Header {
            get {
                return ResourceManager.GetString("ProfileName_Header", resourceCulture);
            }
        }
        
        public static string ProfileName_Label {
            get {
                return ResourceManager.GetString("ProfileName_Label", resourceCulture);
            }
        }
        
        public static string ProfileSettings_Header {
            get {
                return ResourceManager.GetString("ProfileSettings_Header", resourceCulture);
            }
        }
        
        public static string PurchaseOrderNumber_Header {
            get {
                return ResourceManager.GetString("PurchaseOrderNumber_Header", resourceCulture);
            }
        }
        
        public static string PutIntoBox_Validation_CustomerOrderLock {
            get {
                return ResourceManager.GetString("PutIntoBox_Validation_CustomerOrderLock", resourceCulture);
            }
        }
        
        public static string PutToStock {
            get {
                return ResourceManager.GetString("PutToStock", resourceCulture);
            }
        }
        
        public static string PwdChangedEmail_Body {
            get {
                return ResourceManager.GetString("PwdChangedEmail_Body", resourceCulture);
            }
        }
        
        public static string PwdChangedEmail_Subject {
            get {
                return ResourceManager.GetString("PwdChangedEmail_Subject", resourceCulture);
            }
        }
        
        public static string PwdExpiredNotification_Btn_Change {
            get {
                return ResourceManager.GetString("PwdExpiredNotification_Btn_Change", resourceCulture);
            }
        }
        
        public static string PwdExpiredNotification_Btn_Ignore {
            get {
                return ResourceManager.GetString("PwdExpiredNotification_Btn_Ignore", resourceCulture);
            }
        }
        
        public static string PwdExpiredNotification_Desc {
            get {
                return ResourceManager.GetString("PwdExpiredNotification_Desc", resourceCulture);
            }
        }
        
        public static string PwdExpiredNotification_Title {
            get {
                return ResourceManager.GetString("PwdExpiredNotification_Title", resourceCulture);
            }
        }
        
        public static string Quantity {
            get {
                return ResourceManager.GetString("Quantity", resourceCulture);
            }
        }
        
        public static string Quantity_Header {
            get {
                return ResourceManager.GetString("Quantity_Header", resourceCulture);
            }
        }
        
        public static string QuantityGER {
            get {
                return ResourceManager.GetString("QuantityGER", resourceCulture);
            }
        }
        
        public static string QuantityNextItem {
            get {
                return ResourceManager.GetString("QuantityNextItem", resourceCulture);
            }
        }
        
        public static string QuickTools_Header {
            get {
                return ResourceManager.GetString("QuickTools_Header", resourceCulture);
            }
        }
        
        public static string Range_From {
            get {
                return ResourceManager.GetString("Range_From", resourceCulture);
            }
        }
        
        public static string Range_To {
            get {
                return ResourceManager.GetString("Range_To", resourceCulture);
            }
        }
        
        public static string Reason_DeleteError_AlreadyUsed {
            get {
                return ResourceManager.GetString("Reason_DeleteError_AlreadyUsed", resourceCulture);
            }
        }
        
        public static string ReferenceDocument {
            get {
                return ResourceManager.GetString("ReferenceDocument", resourceCulture);
            }
        }
        
        public static string Refresh {
            get {
                return ResourceManager.GetString("Refresh", resourceCulture);
            }
        }
        
        public static string Remove {
            get {
                return ResourceManager.GetString("Remove", resourceCulture);
            }
        }
        
        public static string Remove_All_Tags {
            get {
                return ResourceManager.GetString("Remove_All_Tags", resourceCulture);
            }
        }
        
        public static string Remove_Tags_Button_Label {
            get {
                return ResourceManager.GetString("Remove_Tags_Button_Label", resourceCulture);
            }
        }
        
        public static string Remove_Tags_Label {
            get {
                return ResourceManager.GetString("Remove_Tags_Label", resourceCulture);
            }
        }
        
        public static string Remove_Tags_Placeholder {
            get {
                return ResourceManager.GetString("Remove_Tags_Placeholder", resourceCulture);
            }
        }
        
        public static string Remove_Tags_Title {
            get {
                return ResourceManager.GetString("Remove_Tags_Title", resourceCulture);
            }
        }
        
        public static string Reopen {
            get {
                return ResourceManager.GetString("Reopen", resourceCulture);
            }
        }
        
        public static string ReorderLevel_Header {
            get {
                return ResourceManager.GetString("ReorderLevel_Header", resourceCulture);
            }
        }
        
        public static string ReorderLevel_LY {
            get {
                return ResourceManager.GetString("ReorderLevel_LY", resourceCulture);
            }
        }
        
        public static string ReorderLevel_TY {
            get {
                return ResourceManager.GetString("ReorderLevel_TY", resourceCulture);
            }
        }
        
        public static string Repairs {
            get {
                return ResourceManager.GetString("Repairs", resourceCulture);
            }
        }
        
        public static string Replenishment_AssigneeDoesNotExist {
            get {
                return ResourceManager.GetString("Replenishment_AssigneeDoesNotExist", resourceCulture);
            }
        }
        
        public static string Replenishment_DocInWrongStatus {
            get {
                return ResourceManager.GetString("Replenishment_DocInWrongStatus", resourceCulture);
            }
        }
        
        public static string Replenishment_DocNotExist {
            get {
                return ResourceManager.GetString("Replenishment_DocNotExist", resourceCulture);
            }
        }
        
        public static string Replenishment_DocumentDoesNotExist {
            get {
                return ResourceManager.GetString("Replenishment_DocumentDoesNotExist", resourceCulture);
            }
        }
        
        public static string Replenishment_DocumentIdParamError {
            get {
                return ResourceManager.GetString("Replenishment_DocumentIdParamError", resourceCulture);
            }
        }
        
        public static string Replenishment_DocumentLineIdParamError {
            get {
                return ResourceManager.GetString("Replenishment_DocumentLineIdParamError", resourceCulture);
            }
        }
        
        public static string Replenishment_InvalidQty {
            get {
                return ResourceManager.GetString("Replenishment_InvalidQty", resourceCulture);
            }
        }
        
        public static string Replenishment_InvBinScanInError {
            get {
                return ResourceManager.GetString("Replenishment_InvBinScanInError", resourceCulture);
            }
        }
        
        public static string Replenishment_ItemDataIsRequired {
            get {
                return ResourceManager.GetString("Replenishment_ItemDataIsRequired", resourceCulture);
            }
        }
        
        public static string Replenishment_LineDoesNotExist {
            get {
                return ResourceManager.GetString("Replenishment_LineDoesNotExist", resourceCulture);
            }
        }
        
        public static string Replenishment_LinetIdParamError {
            get {
                return ResourceManager.GetString("Replenishment_LinetIdParamError", resourceCulture);
            }
        }
        
        public static string Replenishment_NoDocumentInStatusReadyToPick {
            get {
                return ResourceManager.GetString("Replenishment_NoDocumentInStatusReadyToPick", resourceCulture);
            }
        }
        
        public static string Replenishment_NoDocumentInStatusReadyToPut {
            get {
                return ResourceManager.GetString("Replenishment_NoDocumentInStatusReadyToPut", resourceCulture);
            }
        }
        
        public static string Replenishment_NoLinesForProvidedParameters {
            get {
                return ResourceManager.GetString("Replenishment_NoLinesForProvidedParameters", resourceCulture);
            }
        }
        
        public static string Replenishment_NoOverViewData {
            get {
                return ResourceManager.GetString("Replenishment_NoOverViewData", resourceCulture);
            }
        }
        
        public static string Replenishment_NotDeleted {
            get {
                return ResourceManager.GetString("Replenishment_NotDeleted", resourceCulture);
            }
        }
        
        public static string Replenishment_NotDeletedRoleback {
            get {
                return ResourceManager.GetString("Replenishment_NotDeletedRoleback", resourceCulture);
            }
        }
        
        public static string Replenishment_NotInStatusNew {
            get {
                return ResourceManager.GetString("Replenishment_NotInStatusNew", resourceCulture);
            }
        }
        
        public static string Replenishment_ParametersInvalid {
            get {
                return ResourceManager.GetString("Replenishment_ParametersInvalid", resourceCulture);
            }
        }
        
        public static string Replenishment_PickNotDone {
            get {
                return ResourceManager.GetString("Replenishment_PickNotDone", resourceCulture);
            }
        }
        
        public static string Replenishment_PutQtyGreaterThanPickedQty {
            get {
                return ResourceManager.GetString("Replenishment_PutQtyGreaterThanPickedQty", resourceCulture);
            }
        }
        
        public static string Replenishment_ReplenishmentNotFoundInStatusNewReadyToPick {
            get {
                return ResourceManager.GetString("Replenishment_ReplenishmentNotFoundInStatusNewReadyToPick", resourceCulture);
            }
        }
        
        public static string Replenishment_ReplenishmentStatusParamError {
            get {
                return ResourceManager.GetString("Replenishment_ReplenishmentStatusParamError", resourceCulture);
            }
        }
        
        public static string Replenishment_RequiredParametersMissing {
            get {
                return ResourceManager.GetString("Replenishment_RequiredParametersMissing", resourceCulture);
            }
        }
        
        public static string Replenishment_ScanInError_PICK {
            get {
                return ResourceManager.GetString("Replenishment_ScanInError_PICK", resourceCulture);
            }
        }
        
        public static string Replenishment_ScanInError_PUT {
            get {
                return ResourceManager.GetString("Replenishment_ScanInError_PUT", resourceCulture);
            }
        }
        
        public static string Replenishment_StatusDoesNotExist {
            get {
                return ResourceManager.GetString("Replenishment_StatusDoesNotExist", resourceCulture);
            }
        }
        
        public static string Replenishment_StatusFlowError {
            get {
                return ResourceManager.GetString("Replenishment_StatusFlowError", resourceCulture);
            }
        }
        
        public static string Replenishment_StatusFlowErrorBinsNotEmpty {
            get {
                return ResourceManager.GetString("Replenishment_StatusFlowErrorBinsNotEmpty", resourceCulture);
            }
        }
        
        public static string Replenishment_StatusFlowErrorLinesNotClosed {
            get {
                return ResourceManager.GetString("Replenishment_StatusFlowErrorLinesNotClosed", resourceCulture);
            }
        }
        
        public static string Replenishment_TakeOutError_PICK {
            get {
                return ResourceManager.GetString("Replenishment_TakeOutError_PICK", resourceCulture);
            }
        }
        
        public static string Replenishment_TakeOutError_PUT {
            get {
                return ResourceManager.GetString("Replenishment_TakeOutError_PUT", resourceCulture);
            }
        }
        
        public static string Replenishment_TransportBinAlreadyEmpty {
            get {
                return ResourceManager.GetString("Replenishment_TransportBinAlreadyEmpty", resourceCulture);
            }
        }
        
        public static string Replenishment_TransportBinAssignedToOtherDoc {
            get {
                return ResourceManager.GetString("Replenishment_TransportBinAssignedToOtherDoc", resourceCulture);
            }
        }
        
        public static string Replenishment_TransportBinDoesNotExist {
            get {
                return ResourceManager.GetString("Replenishment_TransportBinDoesNotExist", resourceCulture);
            }
        }
        
        public static string Replenishment_TransportBinDoesNotExists {
            get {
                return ResourceManager.GetString("Replenishment_TransportBinDoesNotExists", resourceCulture);
            }
        }
        
        public static string Replenishment_TransportBinNameParamError {
            get {
                return ResourceManager.GetString("Replenishment_TransportBinNameParamError", resourceCulture);
            }
        }
    }
}
