namespace velnovio.Infrastructure.Common.Standard.Resources {
    public partial class VelnovioResource {
        
        public static string Template_DeleteFailed {
            get {
                return ResourceManager.GetString("Template_DeleteFailed", resourceCulture);
            }
        }
        
        public static string Template_DeleteSuccess {
            get {
                return ResourceManager.GetString("Template_DeleteSuccess", resourceCulture);
            }
        }
        
        public static string Template_Error {
            get {
                return ResourceManager.GetString("Template_Error", resourceCulture);
            }
        }
        
        public static string Template_SaveSuccess {
            get {
                return ResourceManager.GetString("Template_SaveSuccess", resourceCulture);
            }
        }
        
        public static string Templates {
            get {
                return ResourceManager.GetString("Templates", resourceCulture);
            }
        }
        
        public static string Templates_AddNewTemplate {
            get {
                return ResourceManager.GetString("Templates_AddNewTemplate", resourceCulture);
            }
        }
        
        public static string Templates_AddTemplateFile {
            get {
                return ResourceManager.GetString("Templates_AddTemplateFile", resourceCulture);
            }
        }
        
        public static string Templates_AddUsersToTemplate {
            get {
                return ResourceManager.GetString("Templates_AddUsersToTemplate", resourceCulture);
            }
        }
        
        public static string Templates_AssignedUsers_Header {
            get {
                return ResourceManager.GetString("Templates_AssignedUsers_Header", resourceCulture);
            }
        }
        
        public static string Templates_AssignToAllUsers {
            get {
                return ResourceManager.GetString("Templates_AssignToAllUsers", resourceCulture);
            }
        }
        
        public static string Templates_AssignUsers {
            get {
                return ResourceManager.GetString("Templates_AssignUsers", resourceCulture);
            }
        }
        
        public static string Templates_ChangeDeliveryTemplate {
            get {
                return ResourceManager.GetString("Templates_ChangeDeliveryTemplate", resourceCulture);
            }
        }
        
        public static string Templates_DescriptionText {
            get {
                return ResourceManager.GetString("Templates_DescriptionText", resourceCulture);
            }
        }
        
        public static string Templates_DescriptionTextParOne {
            get {
                return ResourceManager.GetString("Templates_DescriptionTextParOne", resourceCulture);
            }
        }
        
        public static string Templates_DescriptionTextParTwo {
            get {
                return ResourceManager.GetString("Templates_DescriptionTextParTwo", resourceCulture);
            }
        }
        
        public static string Templates_DownloadTemplateToEdit {
            get {
                return ResourceManager.GetString("Templates_DownloadTemplateToEdit", resourceCulture);
            }
        }
        
        public static string Templates_NoTemplate {
            get {
                return ResourceManager.GetString("Templates_NoTemplate", resourceCulture);
            }
        }
        
        public static string Templates_ReplaceTemplate {
            get {
                return ResourceManager.GetString("Templates_ReplaceTemplate", resourceCulture);
            }
        }
        
        public static string Templates_ReplaceTemplate_Label {
            get {
                return ResourceManager.GetString("Templates_ReplaceTemplate_Label", resourceCulture);
            }
        }
        
        public static string Templates_Supplier_OrderTemplate {
            get {
                return ResourceManager.GetString("Templates_Supplier_OrderTemplate", resourceCulture);
            }
        }
        
        public static string Templates_SupplierOrderTemplates {
            get {
                return ResourceManager.GetString("Templates_SupplierOrderTemplates", resourceCulture);
            }
        }
        
        public static string Templates_TemplateFile {
            get {
                return ResourceManager.GetString("Templates_TemplateFile", resourceCulture);
            }
        }
        
        public static string Templates_TemplateRequired {
            get {
                return ResourceManager.GetString("Templates_TemplateRequired", resourceCulture);
            }
        }
        
        public static string Templates_WindowsDesktopClient {
            get {
                return ResourceManager.GetString("Templates_WindowsDesktopClient", resourceCulture);
            }
        }
        
        public static string Test {
            get {
                return ResourceManager.GetString("Test", resourceCulture);
            }
        }
        
        public static string ThisYear {
            get {
                return ResourceManager.GetString("ThisYear", resourceCulture);
            }
        }
        
        public static string Thursday {
            get {
                return ResourceManager.GetString("Thursday", resourceCulture);
            }
        }
        
        public static string TimePeriod_Label {
            get {
                return ResourceManager.GetString("TimePeriod_Label", resourceCulture);
            }
        }
        
        public static string TimePeriod_Last12Months {
            get {
                return ResourceManager.GetString("TimePeriod_Last12Months", resourceCulture);
            }
        }
        
        public static string TimePeriod_LastMonth {
            get {
                return ResourceManager.GetString("TimePeriod_LastMonth", resourceCulture);
            }
        }
        
        public static string TimePeriod_LastQuarter {
            get {
                return ResourceManager.GetString("TimePeriod_LastQuarter", resourceCulture);
            }
        }
        
        public static string TimePeriod_LastYear {
            get {
                return ResourceManager.GetString("TimePeriod_LastYear", resourceCulture);
            }
        }
        
        public static string TimePeriod_Month_Header {
            get {
                return ResourceManager.GetString("TimePeriod_Month_Header", resourceCulture);
            }
        }
        
        public static string TimePeriod_Quarter_Header {
            get {
                return ResourceManager.GetString("TimePeriod_Quarter_Header", resourceCulture);
            }
        }
        
        public static string TimePeriod_ThisYear {
            get {
                return ResourceManager.GetString("TimePeriod_ThisYear", resourceCulture);
            }
        }
        
        public static string TimePeriod_Week_Header {
            get {
                return ResourceManager.GetString("TimePeriod_Week_Header", resourceCulture);
            }
        }
        
        public static string TimePeriod_Year_Header {
            get {
                return ResourceManager.GetString("TimePeriod_Year_Header", resourceCulture);
            }
        }
        
        public static string Title_LostStatus_Text {
            get {
                return ResourceManager.GetString("Title_LostStatus_Text", resourceCulture);
            }
        }
        
        public static string ToggleChartVisibility_Header {
            get {
                return ResourceManager.GetString("ToggleChartVisibility_Header", resourceCulture);
            }
        }
        
        public static string TotalGross {
            get {
                return ResourceManager.GetString("TotalGross", resourceCulture);
            }
        }
        
        public static string TotalNet {
            get {
                return ResourceManager.GetString("TotalNet", resourceCulture);
            }
        }
        
        public static string TotalOrdered_Items_Quantity {
            get {
                return ResourceManager.GetString("TotalOrdered_Items_Quantity", resourceCulture);
            }
        }
        
        public static string TotalOrderedQty_Label {
            get {
                return ResourceManager.GetString("TotalOrderedQty_Label", resourceCulture);
            }
        }
        
        public static string TotalReservedQty_Header {
            get {
                return ResourceManager.GetString("TotalReservedQty_Header", resourceCulture);
            }
        }
        
        public static string Transport_Bin {
            get {
                return ResourceManager.GetString("Transport_Bin", resourceCulture);
            }
        }
        
        public static string Trend {
            get {
                return ResourceManager.GetString("Trend", resourceCulture);
            }
        }
        
        public static string Tuesday {
            get {
                return ResourceManager.GetString("Tuesday", resourceCulture);
            }
        }
        
        public static string Unavailable {
            get {
                return ResourceManager.GetString("Unavailable", resourceCulture);
            }
        }
        
        public static string UndeliveredQty_Header {
            get {
                return ResourceManager.GetString("UndeliveredQty_Header", resourceCulture);
            }
        }
        
        public static string Update {
            get {
                return ResourceManager.GetString("Update", resourceCulture);
            }
        }
        
        public static string UserAdministration {
            get {
                return ResourceManager.GetString("UserAdministration", resourceCulture);
            }
        }
        
        public static string UserAdministration_AccountExpiresOn {
            get {
                return ResourceManager.GetString("UserAdministration_AccountExpiresOn", resourceCulture);
            }
        }
        
        public static string UserAdministration_Email_Not_Valid_Fromat {
            get {
                return ResourceManager.GetString("UserAdministration_Email_Not_Valid_Fromat", resourceCulture);
            }
        }
        
        public static string UserAdministration_Email_To_Long {
            get {
                return ResourceManager.GetString("UserAdministration_Email_To_Long", resourceCulture);
            }
        }
        
        public static string UserAdministration_ExpiresOn {
            get {
                return ResourceManager.GetString("UserAdministration_ExpiresOn", resourceCulture);
            }
        }
        
        public static string UserAdministration_Password_Empty {
            get {
                return ResourceManager.GetString("UserAdministration_Password_Empty", resourceCulture);
            }
        }
        
        public static string UserAdministration_Password_NotUpdated {
            get {
                return ResourceManager.GetString("UserAdministration_Password_NotUpdated", resourceCulture);
            }
        }
        
        public static string UserAdministration_Password_To_Long {
            get {
                return ResourceManager.GetString("UserAdministration_Password_To_Long", resourceCulture);
            }
        }
        
        public static string UserAdministration_Password_To_Short {
            get {
                return ResourceManager.GetString("UserAdministration_Password_To_Short", resourceCulture);
            }
        }
        
        public static string UserAdministration_PasswordExpirationFrequency {
            get {
                return ResourceManager.GetString("UserAdministration_PasswordExpirationFrequency", resourceCulture);
            }
        }
        
        public static string UserAdministration_PasswordExpiresOn {
            get {
                return ResourceManager.GetString("UserAdministration_PasswordExpiresOn", resourceCulture);
            }
        }
        
        public static string UserAdministration_PasswordInformation {
            get {
                return ResourceManager.GetString("UserAdministration_PasswordInformation", resourceCulture);
            }
        }
        
        public static string UserAdministration_RoleDescMissing {
            get {
                return ResourceManager.GetString("UserAdministration_RoleDescMissing", resourceCulture);
            }
        }
        
        public static string UserAdministration_RoleEmployeeMissing {
            get {
                return ResourceManager.GetString("UserAdministration_RoleEmployeeMissing", resourceCulture);
            }
        }
        
        public static string UserAdministration_RoleIdNotValid {
            get {
                return ResourceManager.GetString("UserAdministration_RoleIdNotValid", resourceCulture);
            }
        }
        
        public static string UserAdministration_RoleNameMissing {
            get {
                return ResourceManager.GetString("UserAdministration_RoleNameMissing", resourceCulture);
            }
        }
        
        public static string UserAdministration_RoleNotUpdated {
            get {
                return ResourceManager.GetString("UserAdministration_RoleNotUpdated", resourceCulture);
            }
        }
        
        public static string UserAdministration_RolePermissionIdNotValid {
            get {
                return ResourceManager.GetString("UserAdministration_RolePermissionIdNotValid", resourceCulture);
            }
        }
        
        public static string UserAdministration_Roles {
            get {
                return ResourceManager.GetString("UserAdministration_Roles", resourceCulture);
            }
        }
        
        public static string UserAdministration_RoleUpdate_ParamsMissing {
            get {
                return ResourceManager.GetString("UserAdministration_RoleUpdate_ParamsMissing", resourceCulture);
            }
        }
        
        public static string UserAdministration_UserExpired {
            get {
                return ResourceManager.GetString("UserAdministration_UserExpired", resourceCulture);
            }
        }
        
        public static string UserAdministration_UserIdNotValid {
            get {
                return ResourceManager.GetString("UserAdministration_UserIdNotValid", resourceCulture);
            }
        }
        
        public static string UserAdministration_UserInformation {
            get {
                return ResourceManager.GetString("UserAdministration_UserInformation", resourceCulture);
            }
        }
        
        public static string UserAdministration_Username_To_Long {
            get {
                return ResourceManager.GetString("UserAdministration_Username_To_Long", resourceCulture);
            }
        }
        
        public static string UserAdministration_UserNotCreated {
            get {
                return ResourceManager.GetString("UserAdministration_UserNotCreated", resourceCulture);
            }
        }
        
        public static string UserAdministration_UserNotUpdated {
            get {
                return ResourceManager.GetString("UserAdministration_UserNotUpdated", resourceCulture);
            }
        }
        
        public static string UserAdministration_Users {
            get {
                return ResourceManager.GetString("UserAdministration_Users", resourceCulture);
            }
        }
        
        public static string Username {
            get {
                return ResourceManager.GetString("Username", resourceCulture);
            }
        }
        
        public static string Validation_AddressIsMissing {
            get {
                return ResourceManager.GetString("Validation_AddressIsMissing", resourceCulture);
            }
        }
        
        public static string Validation_BinDoesNotExist {
            get {
                return ResourceManager.GetString("Validation_BinDoesNotExist", resourceCulture);
            }
        }
        
        public static string Validation_BlockPricesEndDateRequired {
            get {
                return ResourceManager.GetString("Validation_BlockPricesEndDateRequired", resourceCulture);
            }
        }
        
        public static string Validation_BlockPricesNull {
            get {
                return ResourceManager.GetString("Validation_BlockPricesNull", resourceCulture);
            }
        }
        
        public static string Validation_BlockPricesStartDateRequired {
            get {
                return ResourceManager.GetString("Validation_BlockPricesStartDateRequired", resourceCulture);
            }
        }
        
        public static string Validation_BonusTargetEndDateRequired {
            get {
                return ResourceManager.GetString("Validation_BonusTargetEndDateRequired", resourceCulture);
            }
        }
        
        public static string Validation_BonusTargetsNull {
            get {
                return ResourceManager.GetString("Validation_BonusTargetsNull", resourceCulture);
            }
        }
        
        public static string Validation_BonusTargetStartDateRequired {
            get {
                return ResourceManager.GetString("Validation_BonusTargetStartDateRequired", resourceCulture);
            }
        }
        
        public static string Validation_BrowserSupport {
            get {
                return ResourceManager.GetString("Validation_BrowserSupport", resourceCulture);
            }
        }
        
        public static string Validation_CannotDeleteSupplierWithHistory {
            get {
                return ResourceManager.GetString("Validation_CannotDeleteSupplierWithHistory", resourceCulture);
            }
        }
        
        public static string Validation_CannotRemoveLastSupplier {
            get {
                return ResourceManager.GetString("Validation_CannotRemoveLastSupplier", resourceCulture);
            }
        }
        
        public static string Validation_CantBeUpdated {
            get {
                return ResourceManager.GetString("Validation_CantBeUpdated", resourceCulture);
            }
        }
        
        public static string Validation_CantDeleteAllItemsInBundle {
            get {
                return ResourceManager.GetString("Validation_CantDeleteAllItemsInBundle", resourceCulture);
            }
        }
        
        public static string Validation_CheckRequiredParametersMsg {
            get {
                return ResourceManager.GetString("Validation_CheckRequiredParametersMsg", resourceCulture);
            }
        }
        
        public static string Validation_CollectionElementsRequired {
            get {
                return ResourceManager.GetString("Validation_CollectionElementsRequired", resourceCulture);
            }
        }
        
        public static string Validation_CustomerAlreadyExists {
            get {
                return ResourceManager.GetString("Validation_CustomerAlreadyExists", resourceCulture);
            }
        }
        
        public static string Validation_DateSmallerThanToday {
            get {
                return ResourceManager.GetString("Validation_DateSmallerThanToday", resourceCulture);
            }
        }
        
        public static string Validation_DeleteDelivery_Status {
            get {
                return ResourceManager.GetString("Validation_DeleteDelivery_Status", resourceCulture);
            }
        }
        
        public static string Validation_DuplicatedItemSupplier {
            get {
                return ResourceManager.GetString("Validation_DuplicatedItemSupplier", resourceCulture);
            }
        }
        
        public static string Validation_DuplicateSupplierBarcodeEntry {
            get {
                return ResourceManager.GetString("Validation_DuplicateSupplierBarcodeEntry", resourceCulture);
            }
        }
        
        public static string Validation_EDDMissing {
            get {
                return ResourceManager.GetString("Validation_EDDMissing", resourceCulture);
            }
        }
        
        public static string Validation_EndDateMissing {
            get {
                return ResourceManager.GetString("Validation_EndDateMissing", resourceCulture);
            }
        }
        
        public static string Validation_EndDateSmallerThanStartDate {
            get {
                return ResourceManager.GetString("Validation_EndDateSmallerThanStartDate", resourceCulture);
            }
        }
        
        public static string Validation_ExclusiveMessage {
            get {
                return ResourceManager.GetString("Validation_ExclusiveMessage", resourceCulture);
            }
        }
        
        public static string Validation_FilenameHasNoExtension {
            get {
                return ResourceManager.GetString("Validation_FilenameHasNoExtension", resourceCulture);
            }
        }
        
        public static string Validation_FilenameInvalidCharacters {
            get {
                return ResourceManager.GetString("Validation_FilenameInvalidCharacters", resourceCulture);
            }
        }
        
        public static string Validation_InvalidInput {
            get {
                return ResourceManager.GetString("Validation_InvalidInput", resourceCulture);
            }
        }
        
        public static string Validation_InvalidOrderlineForSupplierOrder {
            get {
                return ResourceManager.GetString("Validation_InvalidOrderlineForSupplierOrder", resourceCulture);
            }
        }
        
        public static string Validation_InvalidURL {
            get {
                return ResourceManager.GetString("Validation_InvalidURL", resourceCulture);
            }
        }
        
        public static string Validation_ItemCode_OutOfRange {
            get {
                return ResourceManager.GetString("Validation_ItemCode_OutOfRange", resourceCulture);
            }
        }
        
        public static string Validation_ItemImportLocationCodeRequired {
            get {
                return ResourceManager.GetString("Validation_ItemImportLocationCodeRequired", resourceCulture);
            }
        }
        
        public static string Validation_ItemImportSupplierCodeRequired {
            get {
                return ResourceManager.GetString("Validation_ItemImportSupplierCodeRequired", resourceCulture);
            }
        }
        
        public static string Validation_ItemName_OutOfRange {
            get {
                return ResourceManager.GetString("Validation_ItemName_OutOfRange", resourceCulture);
            }
        }
        
        public static string Validation_LicensesExceeded {
            get {
                return ResourceManager.GetString("Validation_LicensesExceeded", resourceCulture);
            }
        }
        
        public static string Validation_MaximumTwoDecimalPlaces {
            get {
                return ResourceManager.GetString("Validation_MaximumTwoDecimalPlaces", resourceCulture);
            }
        }
        
        public static string Validation_MaxStringLength {
            get {
                return ResourceManager.GetString("Validation_MaxStringLength", resourceCulture);
            }
        }
        
        public static string Validation_MediumMarginThresholdLowerThanLowestMarginThreshold {
            get {
                return ResourceManager.GetString("Validation_MediumMarginThresholdLowerThanLowestMarginThreshold", resourceCulture);
            }
        }
        
        public static string Validation_MultipleFavouriteSuppliers {
            get {
                return ResourceManager.GetString("Validation_MultipleFavouriteSuppliers", resourceCulture);
            }
        }
        
        public static string Validation_MultipleItemCodesNotAllowed {
            get {
                return ResourceManager.GetString("Validation_MultipleItemCodesNotAllowed", resourceCulture);
            }
        }
        
        public static string Validation_MustBeAlphanumericNoSpaces {
            get {
                return ResourceManager.GetString("Validation_MustBeAlphanumericNoSpaces", resourceCulture);
            }
        }
        
        public static string Validation_MustBeIntegerNumber {
            get {
                return ResourceManager.GetString("Validation_MustBeIntegerNumber", resourceCulture);
            }
        }
        
        public static string Validation_MustBeNumber {
            get {
                return ResourceManager.GetString("Validation_MustBeNumber", resourceCulture);
            }
        }
        
        public static string Validation_NotAllowedCharacters {
            get {
                return ResourceManager.GetString("Validation_NotAllowedCharacters", resourceCulture);
            }
        }
        
        public static string Validation_NoteBodyMissing {
            get {
                return ResourceManager.GetString("Validation_NoteBodyMissing", resourceCulture);
            }
        }
        
        public static string Validation_NoteTitleMissing {
            get {
                return ResourceManager.GetString("Validation_NoteTitleMissing", resourceCulture);
            }
        }
        
        public static string Validation_NotNegativeNotZeroValue {
            get {
                return ResourceManager.GetString("Validation_NotNegativeNotZeroValue", resourceCulture);
            }
        }
        
        public static string Validation_NotNegativeValue {
            get {
                return ResourceManager.GetString("Validation_NotNegativeValue", resourceCulture);
            }
        }
        
        public static string Validation_NotNegativeValue_InField {
            get {
                return ResourceManager.GetString("Validation_NotNegativeValue_InField", resourceCulture);
            }
        }
        
        public static string Validation_OrderLineLocation_MissingLocation {
            get {
                return ResourceManager.GetString("Validation_OrderLineLocation_MissingLocation", resourceCulture);
            }
        }
        
        public static string Validation_OrderLineLocations_NoLocations {
            get {
                return ResourceManager.GetString("Validation_OrderLineLocations_NoLocations", resourceCulture);
            }
        }
        
        public static string Validation_PositiveWithMaximumFourDecimalPlaces {
            get {
                return ResourceManager.GetString("Validation_PositiveWithMaximumFourDecimalPlaces", resourceCulture);
            }
        }
        
        public static string Validation_ReportTemplateInvalidFile {
            get {
                return ResourceManager.GetString("Validation_ReportTemplateInvalidFile", resourceCulture);
            }
        }
        
        public static string Validation_ScannedItemNotOnStock {
            get {
                return ResourceManager.GetString("Validation_ScannedItemNotOnStock", resourceCulture);
            }
        }
        
        public static string Validation_SerialNotInteger {
            get {
                return ResourceManager.GetString("Validation_SerialNotInteger", resourceCulture);
            }
        }
        
        public static string Validation_SerialNotValid {
            get {
                return ResourceManager.GetString("Validation_SerialNotValid", resourceCulture);
            }
        }
        
        public static string Validation_SerialNumberIntegerOutOfBoundaries {
            get {
                return ResourceManager.GetString("Validation_SerialNumberIntegerOutOfBoundaries", resourceCulture);
            }
        }
        
        public static string Validation_SerialNumberNotUnique {
            get {
                return ResourceManager.GetString("Validation_SerialNumberNotUnique", resourceCulture);
            }
        }
        
        public static string Validation_SerialNumberStringOutOfBoundaries {
            get {
                return ResourceManager.GetString("Validation_SerialNumberStringOutOfBoundaries", resourceCulture);
            }
        }
        
        public static string Validation_StartDateMissing {
            get {
                return ResourceManager.GetString("Validation_StartDateMissing", resourceCulture);
            }
        }
        
        public static string Validation_SupplierNrExists {
            get {
                return ResourceManager.GetString("Validation_SupplierNrExists", resourceCulture);
            }
        }
        
        public static string Validation_SupplierWithBarcodeExits {
            get {
                return ResourceManager.GetString("Validation_SupplierWithBarcodeExits", resourceCulture);
            }
        }
        
        public static string Validation_Templates_CannotDeleteSystemTemplates {
            get {
                return ResourceManager.GetString("Validation_Templates_CannotDeleteSystemTemplates", resourceCulture);
            }
        }
        
        public static string Validation_Templates_RemoveAssignedSuppliers {
            get {
                return ResourceManager.GetString("Validation_Templates_RemoveAssignedSuppliers", resourceCulture);
            }
        }
        
        public static string Validation_Templates_SpecifyFile {
            get {
                return ResourceManager.GetString("Validation_Templates_SpecifyFile", resourceCulture);
            }
        }
        
        public static string Validation_Templates_UserRequired {
            get {
                return ResourceManager.GetString("Validation_Templates_UserRequired", resourceCulture);
            }
        }
        
        public static string Validation_Templates_WrongFileType {
            get {
                return ResourceManager.GetString("Validation_Templates_WrongFileType", resourceCulture);
            }
        }
        
        public static string Validation_UnsuccessfulLogin {
            get {
                return ResourceManager.GetString("Validation_UnsuccessfulLogin", resourceCulture);
            }
        }
        
        public static string Validation_WrongClientId {
            get {
                return ResourceManager.GetString("Validation_WrongClientId", resourceCulture);
            }
        }
        
        public static string ValidFrom_Header {
            get {
                return ResourceManager.GetString("ValidFrom_Header", resourceCulture);
            }
        }
        
        public static string ValidTo_Header {
            get {
                return ResourceManager.GetString("ValidTo_Header", resourceCulture);
            }
        }
        
        public static string VateRateGER {
            get {
                return ResourceManager.GetString("VateRateGER", resourceCulture);
            }
        }
        
        public static string VatId {
            get {
                return ResourceManager.GetString("VatId", resourceCulture);
            }
        }
        
        public static string VatRate {
            get {
                return ResourceManager.GetString("VatRate", resourceCulture);
            }
        }
        
        public static string VatRate_Header {
            get {
                return ResourceManager.GetString("VatRate_Header", resourceCulture);
            }
        }
        
        public static string VATRateHigh {
            get {
                return ResourceManager.GetString("VATRateHigh", resourceCulture);
            }
        }
        
        public static string VATRateLow {
            get {
                return ResourceManager.GetString("VATRateLow", resourceCulture);
            }
        }
        
        public static string VATRateNone {
            get {
                return ResourceManager.GetString("VATRateNone", resourceCulture);
            }
        }
        
        public static string VATRateZero {
            get {
                return ResourceManager.GetString("VATRateZero", resourceCulture);
            }
        }
        
        public static string ViewOptions {
            get {
                return ResourceManager.GetString("ViewOptions", resourceCulture);
            }
        }
        
        public static string Warning_SOS_AlreadyExists {
            get {
                return ResourceManager.GetString("Warning_SOS_AlreadyExists", resourceCulture);
            }
        }
        
        public static string WebBuildVersion {
            get {
                return ResourceManager.GetString("WebBuildVersion", resourceCulture);
            }
        }
        
        public static string Wednesday {
            get {
                return ResourceManager.GetString("Wednesday", resourceCulture);
            }
        }
        
        public static string Weekday {
            get {
                return ResourceManager.GetString("Weekday", resourceCulture);
            }
        }
        
        public static string Weekend {
            get {
                return ResourceManager.GetString("Weekend", resourceCulture);
            }
        }
        
        public static string Widget_AmazonIDU {
            get {
                return ResourceManager.GetString("Widget_AmazonIDU", resourceCulture);
            }
        }
        
        public static string Widget_AutoEMails {
            get {
                return ResourceManager.GetString("Widget_AutoEMails", resourceCulture);
            }
        }
        
        public static string Widget_Configuration {
            get {
                return ResourceManager.GetString("Widget_Configuration", resourceCulture);
            }
        }
        
        public static string Widget_DesktopApplications {
            get {
                return ResourceManager.GetString("Widget_DesktopApplications", resourceCulture);
            }
        }
        
        public static string Widget_DesktopApplications_Description {
            get {
                return ResourceManager.GetString("Widget_DesktopApplications_Description", resourceCulture);
            }
        }
        
        public static string Widget_NewSupplierOrders {
            get {
                return ResourceManager.GetString("Widget_NewSupplierOrders", resourceCulture);
            }
        }
        
        public static string Widget_OffersSoonToExpire {
            get {
                return ResourceManager.GetString("Widget_OffersSoonToExpire", resourceCulture);
            }
        }
        
        public static string Widget_OrderedSupplierOrders {
            get {
                return ResourceManager.GetString("Widget_OrderedSupplierOrders", resourceCulture);
            }
        }
        
        public static string Widget_OverdueSupplierOrder {
            get {
                return ResourceManager.GetString("Widget_OverdueSupplierOrder", resourceCulture);
            }
        }
        
        public static string Won {
            get {
                return ResourceManager.GetString("Won", resourceCulture);
            }
        }
        
        public static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
        
        public static string Yes_Value {
            get {
                return ResourceManager.GetString("Yes_Value", resourceCulture);
            }
        }
        
        public static string ZIPCode {
            get {
                return ResourceManager.GetString("ZIPCode", resourceCulture);
            }
        }
        
        public static string ZIPCodeAndCity {
            get {
                return ResourceManager.GetString("ZIPCodeAndCity", resourceCulture);
            }
        }
    }
}
