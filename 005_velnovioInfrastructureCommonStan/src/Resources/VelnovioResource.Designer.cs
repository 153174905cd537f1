namespace velnovio.Infrastructure.Common.Standard.Resources {
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Reflection;
    using System.Resources;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [DebuggerNonUserCode]
    public partial class VelnovioResource {
        static ResourceManager resourceMan;
        static CultureInfo resourceCulture;

        internal VelnovioResource() {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    ResourceManager temp = new ResourceManager("velnovio.Infrastructure.Common.Standard.Resources.VelnovioResource", typeof(VelnovioResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        public static string AccountingCode_Label { get { return ResourceManager.GetString("AccountingCode_Label", resourceCulture); } }
        public static string AccountingExport { get { return ResourceManager.GetString("AccountingExport", resourceCulture); } }
        public static string AccountingExport_DuplicateAccNrCurrencyCombo { get { return ResourceManager.GetString("AccountingExport_DuplicateAccNrCurrencyCombo", resourceCulture); } }
        public static string AccountingExport_Exports { get { return ResourceManager.GetString("AccountingExport_Exports", resourceCulture); } }
        public static string AccountingExport_Profiles { get { return ResourceManager.GetString("AccountingExport_Profiles", resourceCulture); } }
        public static string AccountOwner { get { return ResourceManager.GetString("AccountOwner", resourceCulture); } }
        public static string ActivateDeactivate_Header { get { return ResourceManager.GetString("ActivateDeactivate_Header", resourceCulture); } }
        public static string Active { get { return ResourceManager.GetString("Active", resourceCulture); } }
        public static string Active_Value { get { return ResourceManager.GetString("Active_Value", resourceCulture); } }
        public static string Add { get { return ResourceManager.GetString("Add", resourceCulture); } }
        public static string AddAndClose_Header { get { return ResourceManager.GetString("AddAndClose_Header", resourceCulture); } }
        public static string AddAndContinue_Header { get { return ResourceManager.GetString("AddAndContinue_Header", resourceCulture); } }
        public static string AddCondition_Header { get { return ResourceManager.GetString("AddCondition_Header", resourceCulture); } }
        public static string AddGroup_Header { get { return ResourceManager.GetString("AddGroup_Header", resourceCulture); } }
        public static string AddItems_Header { get { return ResourceManager.GetString("AddItems_Header", resourceCulture); } }
        public static string AddItemsToOpenOrders_Option { get { return ResourceManager.GetString("AddItemsToOpenOrders_Option", resourceCulture); } }
        public static string AddItemSupplier_Header { get { return ResourceManager.GetString("AddItemSupplier_Header", resourceCulture); } }
        public static string AddNewCustomer_Header { get { return ResourceManager.GetString("AddNewCustomer_Header", resourceCulture); } }
        public static string AddNewItemPlaceholder { get { return ResourceManager.GetString("AddNewItemPlaceholder", resourceCulture); } }
        public static string AddNewTag_Header { get { return ResourceManager.GetString("AddNewTag_Header", resourceCulture); } }
        public static string AddNewTag_NameToLong { get { return ResourceManager.GetString("AddNewTag_NameToLong", resourceCulture); } }
        public static string Address { get { return ResourceManager.GetString("Address", resourceCulture); } }
        public static string Addresses { get { return ResourceManager.GetString("Addresses", resourceCulture); } }
        public static string AddressRemarks { get { return ResourceManager.GetString("AddressRemarks", resourceCulture); } }
        public static string AddressWasNotValidated { get { return ResourceManager.GetString("AddressWasNotValidated", resourceCulture); } }
        public static string AddSupplier_Header { get { return ResourceManager.GetString("AddSupplier_Header", resourceCulture); } }
        public static string Administration { get { return ResourceManager.GetString("Administration", resourceCulture); } }
        public static string AdvancedSearch { get { return ResourceManager.GetString("AdvancedSearch", resourceCulture); } }
        public static string AdvancedSearch_ClickToAddStatus { get { return ResourceManager.GetString("AdvancedSearch_ClickToAddStatus", resourceCulture); } }
        public static string AdvancedSearch_Item { get { return ResourceManager.GetString("AdvancedSearch_Item", resourceCulture); } }
        public static string AdvancedSearch_ItemsDueForDeliveryDate { get { return ResourceManager.GetString("AdvancedSearch_ItemsDueForDeliveryDate", resourceCulture); } }
        public static string AdvancedSearch_ItemsEstimatedDeliveryDate { get { return ResourceManager.GetString("AdvancedSearch_ItemsEstimatedDeliveryDate", resourceCulture); } }
        public static string AdvancedSearch_ItemsNoDeliveryDate { get { return ResourceManager.GetString("AdvancedSearch_ItemsNoDeliveryDate", resourceCulture); } }
        public static string AdvancedSearch_OrderDate { get { return ResourceManager.GetString("AdvancedSearch_OrderDate", resourceCulture); } }
        public static string AdvancedSearch_OrderNumber { get { return ResourceManager.GetString("AdvancedSearch_OrderNumber", resourceCulture); } }
        public static string AdvancedSearch_OrderStatus { get { return ResourceManager.GetString("AdvancedSearch_OrderStatus", resourceCulture); } }
        public static string All { get { return ResourceManager.GetString("All", resourceCulture); } }
        public static string AllLocations_Label { get { return ResourceManager.GetString("AllLocations_Label", resourceCulture); } }
        public static string AllSuppliers_Label { get { return ResourceManager.GetString("AllSuppliers_Label", resourceCulture); } }
        public static string Amazon_IDU { get { return ResourceManager.GetString("Amazon_IDU", resourceCulture); } }
        public static string Amazon_menu { get { return ResourceManager.GetString("Amazon_menu", resourceCulture); } }
        public static string AmazonIDU_Channel { get { return ResourceManager.GetString("AmazonIDU_Channel", resourceCulture); } }
        public static string AmazonIDU_Error { get { return ResourceManager.GetString("AmazonIDU_Error", resourceCulture); } }
        public static string AmazonIDU_NoDataToDisplay { get { return ResourceManager.GetString("AmazonIDU_NoDataToDisplay", resourceCulture); } }
        public static string AmazonIDU_Pending { get { return ResourceManager.GetString("AmazonIDU_Pending", resourceCulture); } }
        public static string AmazonIDU_Processed { get { return ResourceManager.GetString("AmazonIDU_Processed", resourceCulture); } }
        public static string Amount { get { return ResourceManager.GetString("Amount", resourceCulture); } }
        public static string AmountToPay_Header { get { return ResourceManager.GetString("AmountToPay_Header", resourceCulture); } }
        public static string AmountToPay_Label { get { return ResourceManager.GetString("AmountToPay_Label", resourceCulture); } }
        public static string AmountType { get { return ResourceManager.GetString("AmountType", resourceCulture); } }
        public static string AmountType_Gross { get { return ResourceManager.GetString("AmountType_Gross", resourceCulture); } }
        public static string AmountType_Net { get { return ResourceManager.GetString("AmountType_Net", resourceCulture); } }
        public static string API_PagingParametersRequired { get { return ResourceManager.GetString("API_PagingParametersRequired", resourceCulture); } }
        public static string APIBuildVersion_Label { get { return ResourceManager.GetString("APIBuildVersion_Label", resourceCulture); } }
        public static string Application { get { return ResourceManager.GetString("Application", resourceCulture); } }
        public static string ApplyMinOrderQ_Option { get { return ResourceManager.GetString("ApplyMinOrderQ_Option", resourceCulture); } }
        public static string ApplyPU_Option { get { return ResourceManager.GetString("ApplyPU_Option", resourceCulture); } }
        public static string Assign_Tags_Button_Label { get { return ResourceManager.GetString("Assign_Tags_Button_Label", resourceCulture); } }
        public static string Assign_Tags_Label { get { return ResourceManager.GetString("Assign_Tags_Label", resourceCulture); } }
        public static string Assign_Tags_Title { get { return ResourceManager.GetString("Assign_Tags_Title", resourceCulture); } }
        public static string AssignedSuppliers { get { return ResourceManager.GetString("AssignedSuppliers", resourceCulture); } }
        public static string AssignedSuppliers_Header { get { return ResourceManager.GetString("AssignedSuppliers_Header", resourceCulture); } }
        public static string AutoEMails_Drafts { get { return ResourceManager.GetString("AutoEMails_Drafts", resourceCulture); } }
        public static string AutoEMails_EMailCreation { get { return ResourceManager.GetString("AutoEMails_EMailCreation", resourceCulture); } }
        public static string AutoEMails_EMailSending { get { return ResourceManager.GetString("AutoEMails_EMailSending", resourceCulture); } }
        public static string AutoEMails_ManualSending { get { return ResourceManager.GetString("AutoEMails_ManualSending", resourceCulture); } }
        public static string AutoEMails_OFF { get { return ResourceManager.GetString("AutoEMails_OFF", resourceCulture); } }
        public static string AutoEMails_ON { get { return ResourceManager.GetString("AutoEMails_ON", resourceCulture); } }
        public static string AutoEMails_OutboxAll { get { return ResourceManager.GetString("AutoEMails_OutboxAll", resourceCulture); } }
        public static string AutoEMails_OutboxFailed { get { return ResourceManager.GetString("AutoEMails_OutboxFailed", resourceCulture); } }
        public static string AutoEMails_SentLast3Days { get { return ResourceManager.GetString("AutoEMails_SentLast3Days", resourceCulture); } }
        public static string AutoEMails_TestMode { get { return ResourceManager.GetString("AutoEMails_TestMode", resourceCulture); } }
        public static string AvailableBillingAddresses { get { return ResourceManager.GetString("AvailableBillingAddresses", resourceCulture); } }
        public static string AvailableShippingAddresses { get { return ResourceManager.GetString("AvailableShippingAddresses", resourceCulture); } }
        public static string AvailableStock_AllLocations_Short { get { return ResourceManager.GetString("AvailableStock_AllLocations_Short", resourceCulture); } }
        public static string AvailableStock_Header { get { return ResourceManager.GetString("AvailableStock_Header", resourceCulture); } }
        public static string AvailableStock_Short { get { return ResourceManager.GetString("AvailableStock_Short", resourceCulture); } }
        public static string AvailableStockWithReservations_AllLocations_Short_Header { get { return ResourceManager.GetString("AvailableStockWithReservations_AllLocations_Short_Header", resourceCulture); } }
        public static string AvailableStockWithReservations_Short { get { return ResourceManager.GetString("AvailableStockWithReservations_Short", resourceCulture); } }
        public static string AverageDeliveryTime_Short_Header { get { return ResourceManager.GetString("AverageDeliveryTime_Short_Header", resourceCulture); } }
        public static string AverageDeliveryTimeLastYear_Label { get { return ResourceManager.GetString("AverageDeliveryTimeLastYear_Label", resourceCulture); } }
        public static string AverageDeliveryTimeThisYear_Label { get { return ResourceManager.GetString("AverageDeliveryTimeThisYear_Label", resourceCulture); } }
        public static string AverageNumberOfItems_Label { get { return ResourceManager.GetString("AverageNumberOfItems_Label", resourceCulture); } }
        public static string AverageOrderAmount_Label { get { return ResourceManager.GetString("AverageOrderAmount_Label", resourceCulture); } }
        public static string AverageOrderFrequency_Label { get { return ResourceManager.GetString("AverageOrderFrequency_Label", resourceCulture); } }
        public static string Back { get { return ResourceManager.GetString("Back", resourceCulture); } }
        public static string Barcode { get { return ResourceManager.GetString("Barcode", resourceCulture); } }
        public static string BaseUnitMeasurementType_Kilos { get { return ResourceManager.GetString("BaseUnitMeasurementType_Kilos", resourceCulture); } }
        public static string BaseUnitMeasurementType_Litres { get { return ResourceManager.GetString("BaseUnitMeasurementType_Litres", resourceCulture); } }
        public static string BaseUnitMeasurementType_MetresSquared { get { return ResourceManager.GetString("BaseUnitMeasurementType_MetresSquared", resourceCulture); } }
        public static string BaseUnitMeasurementType_None { get { return ResourceManager.GetString("BaseUnitMeasurementType_None", resourceCulture); } }
        public static string Beta { get { return ResourceManager.GetString("Beta", resourceCulture); } }
        public static string BIC { get { return ResourceManager.GetString("BIC", resourceCulture); } }
        public static string BillingAddress_Header { get { return ResourceManager.GetString("BillingAddress_Header", resourceCulture); } }
        public static string BillingInformation_Header { get { return ResourceManager.GetString("BillingInformation_Header", resourceCulture); } }
        public static string BillToLocation { get { return ResourceManager.GetString("BillToLocation", resourceCulture); } }
        public static string Bin_Group { get { return ResourceManager.GetString("Bin_Group", resourceCulture); } }
        public static string BinLabel { get { return ResourceManager.GetString("BinLabel", resourceCulture); } }
        public static string BlockPrices { get { return ResourceManager.GetString("BlockPrices", resourceCulture); } }
        public static string BlockPricesStartDate { get { return ResourceManager.GetString("BlockPricesStartDate", resourceCulture); } }
        public static string Bonus { get { return ResourceManager.GetString("Bonus", resourceCulture); } }
        public static string BonusCurrency { get { return ResourceManager.GetString("BonusCurrency", resourceCulture); } }
        public static string BonusPercent { get { return ResourceManager.GetString("BonusPercent", resourceCulture); } }
        public static string BonusStartDate { get { return ResourceManager.GetString("BonusStartDate", resourceCulture); } }
        public static string BonusTarget { get { return ResourceManager.GetString("BonusTarget", resourceCulture); } }
        public static string BonusTargetQty { get { return ResourceManager.GetString("BonusTargetQty", resourceCulture); } }
        public static string BooleanAND { get { return ResourceManager.GetString("BooleanAND", resourceCulture); } }
        public static string BooleanNOT { get { return ResourceManager.GetString("BooleanNOT", resourceCulture); } }
        public static string BooleanOR { get { return ResourceManager.GetString("BooleanOR", resourceCulture); } }
        public static string Boxes { get { return ResourceManager.GetString("Boxes", resourceCulture); } }
        public static string BoxrangeChanged { get { return ResourceManager.GetString("BoxrangeChanged", resourceCulture); } }
        public static string Browser { get { return ResourceManager.GetString("Browser", resourceCulture); } }
        public static string Bundle_BundledItems_Header { get { return ResourceManager.GetString("Bundle_BundledItems_Header", resourceCulture); } }
        public static string Bundle_BundlesWithItem_Header { get { return ResourceManager.GetString("Bundle_BundlesWithItem_Header", resourceCulture); } }
        public static string BundleItemType { get { return ResourceManager.GetString("BundleItemType", resourceCulture); } }
        public static string Buying { get { return ResourceManager.GetString("Buying", resourceCulture); } }
        public static string BuyingConditions { get { return ResourceManager.GetString("BuyingConditions", resourceCulture); } }
        public static string BuyingConditions_OptionGroup { get { return ResourceManager.GetString("BuyingConditions_OptionGroup", resourceCulture); } }
        public static string BuyingSavings { get { return ResourceManager.GetString("BuyingSavings", resourceCulture); } }
        public static string BuyingVolume { get { return ResourceManager.GetString("BuyingVolume", resourceCulture); } }
        public static string BuyingVolumeTags { get { return ResourceManager.GetString("BuyingVolumeTags", resourceCulture); } }
        public static string Cancel { get { return ResourceManager.GetString("Cancel", resourceCulture); } }
        public static string ChangeLayout_Header { get { return ResourceManager.GetString("ChangeLayout_Header", resourceCulture); } }
        public static string ChangeLayout_OptionGroup { get { return ResourceManager.GetString("ChangeLayout_OptionGroup", resourceCulture); } }
        public static string ChangeTemplate { get { return ResourceManager.GetString("ChangeTemplate", resourceCulture); } }
        public static string City { get { return ResourceManager.GetString("City", resourceCulture); } }
        public static string Clear { get { return ResourceManager.GetString("Clear", resourceCulture); } }
        public static string Close { get { return ResourceManager.GetString("Close", resourceCulture); } }
        public static string ColumnSettings { get { return ResourceManager.GetString("ColumnSettings", resourceCulture); } }
        public static string Comment { get { return ResourceManager.GetString("Comment", resourceCulture); } }
        public static string Company { get { return ResourceManager.GetString("Company", resourceCulture); } }
        public static string ComputerName { get { return ResourceManager.GetString("ComputerName", resourceCulture); } }
        public static string Confirm { get { return ResourceManager.GetString("Confirm", resourceCulture); } }
        public static string Confirmation_CannotMoveOrderLines { get { return ResourceManager.GetString("Confirmation_CannotMoveOrderLines", resourceCulture); } }
        public static string Confirmation_ChangeItemStatus { get { return ResourceManager.GetString("Confirmation_ChangeItemStatus", resourceCulture); } }
        public static string Confirmation_ChangeOfferStatus { get { return ResourceManager.GetString("Confirmation_ChangeOfferStatus", resourceCulture); } }
        public static string Confirmation_ChangeOfferStatusToWon { get { return ResourceManager.GetString("Confirmation_ChangeOfferStatusToWon", resourceCulture); } }
        public static string Confirmation_ChangeOfferStatusUnsaved { get { return ResourceManager.GetString("Confirmation_ChangeOfferStatusUnsaved", resourceCulture); } }
        public static string Confirmation_ChangeOrderStatus { get { return ResourceManager.GetString("Confirmation_ChangeOrderStatus", resourceCulture); } }
        public static string Confirmation_CloseOrder { get { return ResourceManager.GetString("Confirmation_CloseOrder", resourceCulture); } }
        public static string Confirmation_CloseOrderOnSave { get { return ResourceManager.GetString("Confirmation_CloseOrderOnSave", resourceCulture); } }
        public static string Confirmation_CreateDeliveryByTemplate { get { return ResourceManager.GetString("Confirmation_CreateDeliveryByTemplate", resourceCulture); } }
        public static string Confirmation_DeactivateItem { get { return ResourceManager.GetString("Confirmation_DeactivateItem", resourceCulture); } }
        public static string Confirmation_DeactivateSupplier_Text { get { return ResourceManager.GetString("Confirmation_DeactivateSupplier_Text", resourceCulture); } }
        public static string Confirmation_DeactivateSupplier_Title { get { return ResourceManager.GetString("Confirmation_DeactivateSupplier_Title", resourceCulture); } }
        public static string Confirmation_DeleteOffer { get { return ResourceManager.GetString("Confirmation_DeleteOffer", resourceCulture); } }
        public static string Confirmation_DeleteOffers { get { return ResourceManager.GetString("Confirmation_DeleteOffers", resourceCulture); } }
        public static string Confirmation_DeleteOffers_AlternativeMessage { get { return ResourceManager.GetString("Confirmation_DeleteOffers_AlternativeMessage", resourceCulture); } }
        public static string Confirmation_DeleteProfile { get { return ResourceManager.GetString("Confirmation_DeleteProfile", resourceCulture); } }
        public static string Confirmation_DeleteSupplierForItem { get { return ResourceManager.GetString("Confirmation_DeleteSupplierForItem", resourceCulture); } }
        public static string Confirmation_DeleteSupplierOrder { get { return ResourceManager.GetString("Confirmation_DeleteSupplierOrder", resourceCulture); } }
        public static string Confirmation_DeleteSupplierOrders { get { return ResourceManager.GetString("Confirmation_DeleteSupplierOrders", resourceCulture); } }
        public static string Confirmation_DeleteSupplierOrders_AlternativeMessage { get { return ResourceManager.GetString("Confirmation_DeleteSupplierOrders_AlternativeMessage", resourceCulture); } }
        public static string Confirmation_DeleteTemplate { get { return ResourceManager.GetString("Confirmation_DeleteTemplate", resourceCulture); } }
        public static string Confirmation_ItemImportSemiSuccessful { get { return ResourceManager.GetString("Confirmation_ItemImportSemiSuccessful", resourceCulture); } }
        public static string Confirmation_ItemImportSuccessful { get { return ResourceManager.GetString("Confirmation_ItemImportSuccessful", resourceCulture); } }
        public static string Confirmation_ItemImportUnsuccessful { get { return ResourceManager.GetString("Confirmation_ItemImportUnsuccessful", resourceCulture); } }
        public static string Confirmation_LockSupplier_Text { get { return ResourceManager.GetString("Confirmation_LockSupplier_Text", resourceCulture); } }
        public static string Confirmation_LockSupplier_Title { get { return ResourceManager.GetString("Confirmation_LockSupplier_Title", resourceCulture); } }
        public static string Confirmation_LostStatus_Text { get { return ResourceManager.GetString("Confirmation_LostStatus_Text", resourceCulture); } }
        public static string Confirmation_MaskCustomer { get { return ResourceManager.GetString("Confirmation_MaskCustomer", resourceCulture); } }
        public static string Confirmation_MoveOrderLines { get { return ResourceManager.GetString("Confirmation_MoveOrderLines", resourceCulture); } }
        public static string Confirmation_OrderLineNotAvailable { get { return ResourceManager.GetString("Confirmation_OrderLineNotAvailable", resourceCulture); } }
        public static string Confirmation_RemoveItemFromBundle { get { return ResourceManager.GetString("Confirmation_RemoveItemFromBundle", resourceCulture); } }
        public static string Confirmation_SaveDialog_Text { get { return ResourceManager.GetString("Confirmation_SaveDialog_Text", resourceCulture); } }
        public static string Confirmation_SaveEmptyBundle { get { return ResourceManager.GetString("Confirmation_SaveEmptyBundle", resourceCulture); } }
        public static string Confirmation_SONeedsResendingToSupplier { get { return ResourceManager.GetString("Confirmation_SONeedsResendingToSupplier", resourceCulture); } }
        public static string Confirmation_SONeedsSendingToSupplier { get { return ResourceManager.GetString("Confirmation_SONeedsSendingToSupplier", resourceCulture); } }
        public static string Confirmation_WonStatusMaximumMarginReached_Text { get { return ResourceManager.GetString("Confirmation_WonStatusMaximumMarginReached_Text", resourceCulture); } }
        public static string ConfirmedBy_Label { get { return ResourceManager.GetString("ConfirmedBy_Label", resourceCulture); } }
        public static string ConfirmedOn { get { return ResourceManager.GetString("ConfirmedOn", resourceCulture); } }
        public static string Contact_Header { get { return ResourceManager.GetString("Contact_Header", resourceCulture); } }
        public static string Contact_Label { get { return ResourceManager.GetString("Contact_Label", resourceCulture); } }
        public static string ContactSupport_Header { get { return ResourceManager.GetString("ContactSupport_Header", resourceCulture); } }
        public static string ControlCenter { get { return ResourceManager.GetString("ControlCenter", resourceCulture); } }
        public static string Controlling { get { return ResourceManager.GetString("Controlling", resourceCulture); } }
        public static string Controlling_Dashboard { get { return ResourceManager.GetString("Controlling_Dashboard", resourceCulture); } }
        public static string Controlling_ListCaption { get { return ResourceManager.GetString("Controlling_ListCaption", resourceCulture); } }
        public static string Controlling_OversoldItems { get { return ResourceManager.GetString("Controlling_OversoldItems", resourceCulture); } }
        public static string Copy_suffix { get { return ResourceManager.GetString("Copy_suffix", resourceCulture); } }
        public static string Country { get { return ResourceManager.GetString("Country", resourceCulture); } }
        public static string Create { get { return ResourceManager.GetString("Create", resourceCulture); } }
        public static string CreatedBy_Header { get { return ResourceManager.GetString("CreatedBy_Header", resourceCulture); } }
        public static string CreatedBy_Label { get { return ResourceManager.GetString("CreatedBy_Label", resourceCulture); } }
        public static string CreatedOn { get { return ResourceManager.GetString("CreatedOn", resourceCulture); } }
        public static string CreateNewOffer { get { return ResourceManager.GetString("CreateNewOffer", resourceCulture); } }
        public static string CreateNewOffer_Header { get { return ResourceManager.GetString("CreateNewOffer_Header", resourceCulture); } }
        public static string CreateNewOfferFor_Header { get { return ResourceManager.GetString("CreateNewOfferFor_Header", resourceCulture); } }
        public static string CreateNewSO_Header { get { return ResourceManager.GetString("CreateNewSO_Header", resourceCulture); } }
        public static string CreateNewSOS_OptionGroup { get { return ResourceManager.GetString("CreateNewSOS_OptionGroup", resourceCulture); } }
        public static string CreateOrders_OptionGroup { get { return ResourceManager.GetString("CreateOrders_OptionGroup", resourceCulture); } }
        public static string Credit_ExportFileName { get { return ResourceManager.GetString("Credit_ExportFileName", resourceCulture); } }
        public static string CreditTemplate { get { return ResourceManager.GetString("CreditTemplate", resourceCulture); } }
        public static string Currency { get { return ResourceManager.GetString("Currency", resourceCulture); } }
        public static string Current_Supplier { get { return ResourceManager.GetString("Current_Supplier", resourceCulture); } }
        public static string Customer { get { return ResourceManager.GetString("Customer", resourceCulture); } }
        public static string Customer_ListCaption { get { return ResourceManager.GetString("Customer_ListCaption", resourceCulture); } }
        public static string CustomerNumber_Label { get { return ResourceManager.GetString("CustomerNumber_Label", resourceCulture); } }
        public static string CustomerOrder_HistoryMessage { get { return ResourceManager.GetString("CustomerOrder_HistoryMessage", resourceCulture); } }
        public static string CustomerOrderLines { get { return ResourceManager.GetString("CustomerOrderLines", resourceCulture); } }
        public static string Customers { get { return ResourceManager.GetString("Customers", resourceCulture); } }
        public static string CustomerService { get { return ResourceManager.GetString("CustomerService", resourceCulture); } }
        public static string CustomerServices { get { return ResourceManager.GetString("CustomerServices", resourceCulture); } }
        public static string DatabaseName { get { return ResourceManager.GetString("DatabaseName", resourceCulture); } }
        public static string DatabaseRevisionName { get { return ResourceManager.GetString("DatabaseRevisionName", resourceCulture); } }
        public static string DatabaseVersion { get { return ResourceManager.GetString("DatabaseVersion", resourceCulture); } }
        public static string Date { get { return ResourceManager.GetString("Date", resourceCulture); } }
        public static string Day { get { return ResourceManager.GetString("Day", resourceCulture); } }
        public static string Days { get { return ResourceManager.GetString("Days", resourceCulture); } }
        public static string DeactivateSupplier_Header { get { return ResourceManager.GetString("DeactivateSupplier_Header", resourceCulture); } }
        public static string DefaultCulture { get { return ResourceManager.GetString("DefaultCulture", resourceCulture); } }
        public static string DefaultText_CategoryField { get { return ResourceManager.GetString("DefaultText_CategoryField", resourceCulture); } }
        public static string DefaultText_DropColumn { get { return ResourceManager.GetString("DefaultText_DropColumn", resourceCulture); } }
        public static string DefaultText_DropDown { get { return ResourceManager.GetString("DefaultText_DropDown", resourceCulture); } }
        public static string DefaultText_DropDownDefault { get { return ResourceManager.GetString("DefaultText_DropDownDefault", resourceCulture); } }
        public static string DefaultText_DropWidget { get { return ResourceManager.GetString("DefaultText_DropWidget", resourceCulture); } }
        public static string DefaultText_EmptyGrid { get { return ResourceManager.GetString("DefaultText_EmptyGrid", resourceCulture); } }
    }
}
