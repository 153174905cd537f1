/*
 * Declares a flat set of string constants, each holding the same text as its own name, for use as
 * lookup keys. Code elsewhere writes a member such as VelnovioResourceNames.Email, and the compiler
 * checks the name instead of trusting a hand-typed "Email". The class holds no state and has no
 * methods. Every member is a const string, so its value is copied into each assembly that compiles
 * against it. The order of declaration has no meaning, and keys for one screen or area are often
 * far apart. A new key can go anywhere, as long as its name and its value are spelled the same.
 */
namespace velnovio.Infrastructure.Common.Standard.Resources
{

    /// <summary>
    /// Members are reached through the type name only, because C# makes every const implicitly
    /// static. Each value is a compile-time constant, so it can appear where only constants are
    /// allowed, such as attribute arguments and switch case labels; a static readonly field could
    /// not be used there. Callers keep a copy of each value from the time they were built. If a
    /// value here changes and a dependent assembly is not rebuilt, that assembly goes on asking for
    /// the old key.
    /// </summary>
    public class VelnovioResourceNames
    {
        /// <summary>
        /// Every value here matches its identifier exactly: Login_ClientId holds "Login_ClientId".
        /// That match is what keeps the whole set free of duplicates, because the compiler already
        /// refuses two members with one name. A value typed differently from its identifier would
        /// lose that guarantee and could quietly equal some other member's key.
        /// </summary>
        public const string Login_ClientId = "Login_ClientId";
        /// <summary>
        /// An underscore is just one more character of a key and sets up no hierarchy. "Email" here
        /// and "Shop_EMail" further down are two unrelated strings, and each needs its own
        /// translated entry. Removing or renaming a constant makes every site that uses it fail to
        /// compile, which is how stale uses come to light. Changing only the string value compiles
        /// everywhere, yet silently points every caller at a different entry.
        /// </summary>
        public const string Email = "Email";
        public const string Fax = "Fax";
        /// <summary>
        /// FirstName, MiddleName and LastName, with Salutation below them, are independent keys.
        /// Showing a full person name takes one lookup per part, and editing the text behind one
        /// part leaves the others unchanged.
        /// </summary>
        public const string FirstName = "FirstName";
        public const string JobFunction = "JobFunction";
        public const string JobTitle = "JobTitle";
        public const string LastName = "LastName";
        public const string MiddleName = "MiddleName";
        public const string MobilePhone = "MobilePhone";
        public const string Phone = "Phone";
        public const string Salutation = "Salutation";
        /// <summary>
        /// Item_ListCaption, Items, ItemManagement and, further down, Item and Item_Add are five
        /// separate strings. A key that shares a stem with another is still resolved entirely on
        /// its own.
        /// </summary>
        public const string Item_ListCaption = "Item_ListCaption";
        public const string LogIn_Header = "LogIn_Header";
        public const string Start = "Start";
        public const string Buying = "Buying";
        public const string Items = "Items";
        public const string ItemManagement = "ItemManagement";
        /// <summary>
        /// Error_NoRowSelected opens the Error_ keys, which keep appearing throughout the class
        /// rather than in one block. Searching by the prefix finds them, but new Error_ keys may be
        /// placed anywhere.
        /// </summary>
        public const string Error_NoRowSelected = "Error_NoRowSelected";
        /// <summary>
        /// The page-not-found message is split across three keys, ending in Description, Header and
        /// Title. A screen that shows all three makes three lookups, and each can be translated
        /// without touching the others. The unauthorized-access keys further down follow the same
        /// three-part split.
        /// </summary>
        public const string Error_PageNotFoundDescription = "Error_PageNotFoundDescription";
        public const string Error_PageNotFoundHeader = "Error_PageNotFoundHeader";
        public const string Error_PageNotFoundTitle = "Error_PageNotFoundTitle";
        /// <summary>
        /// OpenCustomerOrders_Header has a sibling, OpenCustomerOrders_Short_Header, further down.
        /// The _Short part makes a separate key, so a shortened column caption and the full caption
        /// are kept and edited apart.
        /// </summary>
        public const string OpenCustomerOrders_Header = "OpenCustomerOrders_Header";
        public const string Login_Password = "Login_Password";
        public const string Delete = "Delete";
        public const string Export = "Export";
        /// <summary>
        /// AccountingCode_Label and DirectFulfilment_Label carry a _Label suffix, and
        /// DirectFulfilment also exists with a _Header suffix further down. The suffix is part of
        /// the string, so each variant needs its own entry.
        /// </summary>
        public const string AccountingCode_Label = "AccountingCode_Label";
        public const string DirectFulfilment_Label = "DirectFulfilment_Label";
        public const string SupplierID = "SupplierID";
        public const string Currency = "Currency";
        public const string HomePageUrl = "HomePageUrl";
        /// <summary>
        /// LastSupplierPrice_Header here and LastSupplierPrice_Label further down share a stem but
        /// are distinct constants. Changing the text behind one has no effect on wherever the other
        /// is shown.
        /// </summary>
        public const string LastSupplierPrice_Header = "LastSupplierPrice_Header";
        public const string Supplier_ListCaption = "Supplier_ListCaption";
        /// <summary>
        /// LockedBy is declared bare here and again as LockedBy_Header further down. Both forms
        /// exist side by side, so code that wants a header caption has to name the suffixed
        /// constant explicitly.
        /// </summary>
        public const string LockedBy = "LockedBy";
        public const string LockedReason = "LockedReason";
        public const string MyCustomerCodeAtSupplier_Label = "MyCustomerCodeAtSupplier_Label";
        public const string SupplierName = "SupplierName";
        public const string Open = "Open";
        /// <summary>
        /// Username and Login_Password come from different naming patterns, one bare and one
        /// prefixed. Keys cannot be built by joining a screen prefix to a field name; each caller
        /// must name the constant it needs.
        /// </summary>
        public const string Username = "Username";
        public const string LogOut_Header = "LogOut_Header";
        public const string DeliveryTime_Label = "DeliveryTime_Label";
        public const string FreightCosts_Header = "FreightCosts_Header";
        public const string MinOrderAmount = "MinOrderAmount";
        public const string MinOrderQty_Label = "MinOrderQty_Label";
        /// <summary>
        /// QuantityGER and Quantity, declared further down, are two different strings. The trailing
        /// letters are just part of the key, and nothing in this class links the two.
        /// </summary>
        public const string QuantityGER = "QuantityGER";
        public const string Company = "Company";
        /// <summary>
        /// Company and VatId, followed by City, State, Country, ZIPCode, StreetName and
        /// HouseNumber, are separate address-part keys. Street, ZIPCodeAndCity and the Shop_
        /// address keys further down are further independent strings, so editing one of these does
        /// not reach them.
        /// </summary>
        public const string VatId = "VatId";
        public const string City = "City";
        public const string State = "State";
        public const string Country = "Country";
        public const string ZIPCode = "ZIPCode";
        public const string StreetName = "StreetName";
        public const string HouseNumber = "HouseNumber";
        /// <summary>
        /// The five Bonus keys differ only after the common Bonus stem. BonusStartDate appears here
        /// without any matching end-date key in this run; EndDate is a separate, unprefixed
        /// constant declared later.
        /// </summary>
        public const string BonusStartDate = "BonusStartDate";
        public const string BonusCurrency = "BonusCurrency";
        public const string BonusPercent = "BonusPercent";
        public const string BonusTarget = "BonusTarget";
        public const string BonusTargetQty = "BonusTargetQty";
        /// <summary>
        /// NoteToSupplier_Header and, further down, NoteToSupplier_Label are a header/label pair.
        /// ExternalOrderNumber_Header here likewise has an ExternalOrderNumber_Label counterpart
        /// declared much later.
        /// </summary>
        public const string NoteToSupplier_Header = "NoteToSupplier_Header";
        public const string ExternalOrderNumber_Header = "ExternalOrderNumber_Header";
        public const string ShipToLocation = "ShipToLocation";
        public const string OrderDate = "OrderDate";
        public const string OrderedBy_Header = "OrderedBy_Header";
        /// <summary>
        /// SupplierOrders, SupplierOrder_ListCaption and the later SupplierOrder differ by a plural
        /// s or a suffix. Under ordinal comparison those differences make three keys that never
        /// match one another.
        /// </summary>
        public const string SupplierOrders = "SupplierOrders";
        public const string SupplierOrder_ListCaption = "SupplierOrder_ListCaption";
        /// <summary>
        /// Clear, Cancel and OK are generic keys that any screen may reference. Changing the text
        /// behind one of them changes it at every site that names the same constant.
        /// </summary>
        public const string Clear = "Clear";
        public const string Cancel = "Cancel";
        public const string OK = "OK";
        public const string Tables = "Tables";
        /// <summary>
        /// The _Option suffix here and the _OptionGroup suffix on keys such as
        /// OrderMethod_OptionGroup are both just key text. A group key and its option keys are
        /// linked only by the code that places them together, not by anything in this class.
        /// </summary>
        public const string PrioritizeSuppliers_Option = "PrioritizeSuppliers_Option";
        public const string OrderOnDemand_Label = "OrderOnDemand_Label";
        public const string OrderForTargetStock_Label = "OrderForTargetStock_Label";
        public const string Home_ListCaption = "Home_ListCaption";
        public const string Login_FormTitle = "Login_FormTitle";
        /// <summary>
        /// Validation_UnsuccessfulLogin starts the Validation_ keys, which also appear scattered
        /// across the class. Some later keys in the same area use other prefixes, such as
        /// General_ViewModelAttribute_Error_, so a search for Validation_ alone does not find every
        /// validation message.
        /// </summary>
        public const string Validation_UnsuccessfulLogin = "Validation_UnsuccessfulLogin";
        public const string AddItemsToOpenOrders_Option = "AddItemsToOpenOrders_Option";
        public const string OrderLimits_Header = "OrderLimits_Header";
        /// <summary>
        /// SOSSalesPerDayStartDate is the first of many keys beginning with SOS. Others appear as
        /// SOS_Header, SOSProfiles_ and SOSParameters_ with and without an underscore after the
        /// three letters, so a search for related keys should cover every form.
        /// </summary>
        public const string SOSSalesPerDayStartDate = "SOSSalesPerDayStartDate";
        public const string Description = "Description";
        public const string Contact_Header = "Contact_Header";
        public const string SupplierInfo_Header = "SupplierInfo_Header";
        public const string SOSCreateOnlyNew_Option = "SOSCreateOnlyNew_Option";
        public const string SOSSpecifyParameters_Option = "SOSSpecifyParameters_Option";
        public const string SOSUseExistingProfile_Option = "SOSUseExistingProfile_Option";
        /// <summary>
        /// ParametersForStockTurnover_Header sits beside the order-method keys.
        /// OrderForStockTurnover_Label and OrderForStockTurnover_Description, further down, are
        /// separate strings with their own entries.
        /// </summary>
        public const string ParametersForStockTurnover_Header = "ParametersForStockTurnover_Header";
        public const string SecondPhone = "SecondPhone";
        /// <summary>
        /// Active here, Active_Value further down, and Inactive with Inactive_Value are four keys.
        /// A bare key and its _Value variant are resolved separately, so they may carry different
        /// texts.
        /// </summary>
        public const string Active = "Active";
        public const string LastOrder_Header = "LastOrder_Header";
        public const string Status = "Status";
        public const string Controlling = "Controlling";
        public const string SOSViewProfileParameters_Option = "SOSViewProfileParameters_Option";
        /// <summary>
        /// LowestPrice, FastestDelivery and LastOrder are bare keys; LastOrder_Header above is a
        /// separate string. Two keys that differ only by a suffix never resolve to each other's
        /// text.
        /// </summary>
        public const string LowestPrice = "LowestPrice";
        public const string FastestDelivery = "FastestDelivery";
        public const string LastOrder = "LastOrder";
        public const string ProfileName_Header = "ProfileName_Header";
        /// <summary>
        /// NoteBody, NoteTitle and NoteAuthor sit beside NewNote_Header. Validation_NoteBodyMissing
        /// and Validation_NoteTitleMissing further down are independent keys for the empty-field
        /// messages.
        /// </summary>
        public const string NoteBody = "NoteBody";
        public const string NewNote_Header = "NewNote_Header";
        public const string NoteTitle = "NoteTitle";
        /// <summary>
        /// Success and failure have separate keys, Notification_Supplier_NotSaved and
        /// Notification_Supplier_Saved. Code that reports both outcomes needs both constants, and
        /// the same pair recurs for item, supplier order and offer saves.
        /// </summary>
        public const string Notification_Supplier_NotSaved = "Notification_Supplier_NotSaved";
        public const string Notification_Supplier_Saved = "Notification_Supplier_Saved";
        public const string Edit = "Edit";
        /// <summary>
        /// AmountToPay_Header has an AmountToPay_Label counterpart further down. Keys ending
        /// _Header and _Label never share an entry.
        /// </summary>
        public const string AmountToPay_Header = "AmountToPay_Header";
        /// <summary>
        /// SOSProfiles_ListCaption, SOSResults_ListCaption and SOSParameters_ListCaption each have
        /// a matching _Header key further down. Each of the six strings stands on its own.
        /// </summary>
        public const string SOSProfiles_ListCaption = "SOSProfiles_ListCaption";
        public const string SOSResults_ListCaption = "SOSResults_ListCaption";
        public const string SOSParameters_ListCaption = "SOSParameters_ListCaption";
        public const string NoteAuthor = "NoteAuthor";
        public const string FreightCostsPerSupplierOrder = "FreightCostsPerSupplierOrder";
        /// <summary>
        /// Back, Finish and Next are generic single-word keys. Nothing ties them to one screen, so
        /// any text change applies wherever these constants are used.
        /// </summary>
        public const string Back = "Back";
        public const string Finish = "Finish";
        public const string Next = "Next";
        /// <summary>
        /// OrderMethod_OptionGroup is declared here. Its likely option keys, OrderOnDemand_Label,
        /// OrderForTargetStock_Label and OrderForStockTurnover_Label, each have a _Description twin
        /// declared separately. A new method therefore takes at least a label key and a description
        /// key.
        /// </summary>
        public const string OrderMethod_OptionGroup = "OrderMethod_OptionGroup";
        public const string OrderForStockTurnover_Label = "OrderForStockTurnover_Label";
        public const string SOSStockTurnoverDays_Description = "SOSStockTurnoverDays_Description";
        /// <summary>
        /// CreateNewSOS_OptionGroup sits among the SOS keys. The SOSCreateOnlyNew_Option,
        /// SOSSpecifyParameters_Option and SOSUseExistingProfile_Option keys declared above are
        /// separate strings, and nothing here binds them to this group.
        /// </summary>
        public const string CreateNewSOS_OptionGroup = "CreateNewSOS_OptionGroup";
        public const string Locations = "Locations";
        public const string History = "History";
        public const string Statistics = "Statistics";
        public const string Load = "Load";
        /// <summary>
        /// SaveAs, Load and ProfileName_Label come before SaveProfile_Header, which is declared
        /// much further down. Keys that a single dialog may use are not declared together.
        /// </summary>
        public const string SaveAs = "SaveAs";
        public const string ProfileName_Label = "ProfileName_Label";
        public const string SOS_Header = "SOS_Header";
        public const string Inactive = "Inactive";
        public const string Locked = "Locked";
        public const string AdvancedSearch = "AdvancedSearch";
        public const string NewOrderSuggestion_Header = "NewOrderSuggestion_Header";
        public const string NewSupplierOrder_Header = "NewSupplierOrder_Header";
        /// <summary>
        /// Message_Info_NotImplementedYet carries two underscores. The value is still the whole
        /// identifier, "Message_Info_NotImplementedYet", not a path to a nested entry.
        /// </summary>
        public const string Message_Info_NotImplementedYet = "Message_Info_NotImplementedYet";
        public const string ColumnSettings = "ColumnSettings";
        public const string NewSupplier_Header = "NewSupplier_Header";
        public const string Controlling_ListCaption = "Controlling_ListCaption";
        public const string SOSProfiles_Header = "SOSProfiles_Header";
        public const string SOSParameters_Header = "SOSParameters_Header";
        public const string LockUnlockSupplier_Header = "LockUnlockSupplier_Header";
        public const string ActivateDeactivate_Header = "ActivateDeactivate_Header";
        /// <summary>
        /// Yes_Value, Inactive_Value and No_Value differ from the bare Yes and No further down. A
        /// lookup with Yes returns the Yes entry only, never the Yes_Value one.
        /// </summary>
        public const string Yes_Value = "Yes_Value";
        public const string Inactive_Value = "Inactive_Value";
        public const string No_Value = "No_Value";
        public const string Login_ListCaption = "Login_ListCaption";
        public const string SOSResults_Header = "SOSResults_Header";
        /// <summary>
        /// ToggleChartVisibility_Header and LoadChartType_Header, further down, are the only chart
        /// keys. Any other chart text would need new constants.
        /// </summary>
        public const string ToggleChartVisibility_Header = "ToggleChartVisibility_Header";
        /// <summary>
        /// The turnover report text is split into three keys, ending _1, _2 and _3. The numbers are
        /// just key text; adding a fourth paragraph means a new constant with its own entry, as the
        /// buying-volume report keys further down show with four paragraphs.
        /// </summary>
        public const string Reports_TurnoverReport_Text_Paragraph_1 = "Reports_TurnoverReport_Text_Paragraph_1";
        public const string Reports_TurnoverReport_Text_Paragraph_2 = "Reports_TurnoverReport_Text_Paragraph_2";
        public const string Reports_TurnoverReport_Text_Paragraph_3 = "Reports_TurnoverReport_Text_Paragraph_3";
        /// <summary>
        /// Notification_Profile_Saved has an underscore between Profile and Saved, while
        /// Notification_ProfileDeleted below has none. Building keys by joining a stem to an
        /// outcome would miss one of them, so callers must use the constants.
        /// </summary>
        public const string Notification_Profile_Saved = "Notification_Profile_Saved";
        /// <summary>
        /// Confirmation_ starts the keys for texts that ask the user to confirm.
        /// Confirmation_DeleteProfile and Notification_ProfileDeleted are separate, so the question
        /// and the message that follows it are translated apart.
        /// </summary>
        public const string Confirmation_DeleteProfile = "Confirmation_DeleteProfile";
        public const string Update = "Update";
        public const string Notification_ProfileDeleted = "Notification_ProfileDeleted";
        public const string SupplierOrder = "SupplierOrder";
        public const string General = "General";
        /// <summary>
        /// Addresses and Address differ only by the plural, and AddressRemarks is a third key.
        /// Error_CannotUpdateAddressRemarks, further down, is an unrelated string despite the
        /// shared stem.
        /// </summary>
        public const string Addresses = "Addresses";
        public const string Address = "Address";
        public const string AddressRemarks = "AddressRemarks";
        /// <summary>
        /// ShippingAddress_Header and BillingAddress_Header pair with AvailableShippingAddresses
        /// and AvailableBillingAddresses. The two sides never share a key, so a change to one
        /// side's wording leaves the other intact.
        /// </summary>
        public const string ShippingAddress_Header = "ShippingAddress_Header";
        public const string BillingAddress_Header = "BillingAddress_Header";
        public const string AvailableShippingAddresses = "AvailableShippingAddresses";
        public const string AvailableBillingAddresses = "AvailableBillingAddresses";
        /// <summary>
        /// Offer_Address_Combo_ToolTip and Offer_Address_Combo_Placeholder share a three-part stem.
        /// The final part picks the key, and each needs its own entry.
        /// </summary>
        public const string Offer_Address_Combo_ToolTip = "Offer_Address_Combo_ToolTip";
        public const string Offer_Address_Combo_Placeholder = "Offer_Address_Combo_Placeholder";
        /// <summary>
        /// BillToLocation sits apart from ShipToLocation above and ShipToLocation_Header further
        /// down. Error_CannotUpdateShipToLocation and Error_CannotUpdateBillToLocation are again
        /// separate keys.
        /// </summary>
        public const string BillToLocation = "BillToLocation";
        public const string EstimatedDeliveryDate_Header = "EstimatedDeliveryDate_Header";
        public const string LastSupplierPrice_Label = "LastSupplierPrice_Label";
        public const string Item = "Item";
        /// <summary>
        /// GrossSellingPrice_Label and NetSellingPrice_Label here have _Header twins further down.
        /// Gross and net never share a key, so a change to one wording does not carry over to the
        /// other.
        /// </summary>
        public const string GrossSellingPrice_Label = "GrossSellingPrice_Label";
        public const string Manufacturer = "Manufacturer";
        public const string NetSellingPrice_Label = "NetSellingPrice_Label";
        /// <summary>
        /// VateRateGER, VatRate, VatRate_Header and the VATRateHigh, VATRateLow, VATRateNone and
        /// VATRateZero keys differ in letters and in case. Ordinal comparison treats each as its
        /// own string, so each must be named by its own constant.
        /// </summary>
        public const string VateRateGER = "VateRateGER";
        public const string ItemCategory = "ItemCategory";
        /// <summary>
        /// ItemHeight, ItemLength, ItemVolume, ItemWeight and ItemWidth are separate from
        /// ItemDimensions just below. A screen showing all the measures looks up each key on its
        /// own.
        /// </summary>
        public const string ItemHeight = "ItemHeight";
        public const string ItemLength = "ItemLength";
        public const string ItemType_Label = "ItemType_Label";
        public const string ItemVolume = "ItemVolume";
        public const string ItemWeight = "ItemWeight";
        public const string ItemWidth = "ItemWidth";
        /// <summary>
        /// Notification_SupplierOrder_Saved and Notification_SupplierOrder_NotSaved repeat the
        /// saved/not-saved pair for supplier orders. Their wording is kept apart from the supplier
        /// and item pairs even though the pattern is the same.
        /// </summary>
        public const string Notification_SupplierOrder_Saved = "Notification_SupplierOrder_Saved";
        public const string Notification_SupplierOrder_NotSaved = "Notification_SupplierOrder_NotSaved";
        /// <summary>
        /// CreatedBy_Label, EstimatedDeliveryDate_Label and OrderedBy_Label all have _Header forms
        /// elsewhere in the class. Each pair needs two entries.
        /// </summary>
        public const string CreatedBy_Label = "CreatedBy_Label";
        public const string EstimatedDeliveryDate_Label = "EstimatedDeliveryDate_Label";
        public const string OrderedBy_Label = "OrderedBy_Label";
        public const string ItemDimensions = "ItemDimensions";
        public const string ItemTags = "ItemTags";
        public const string Notes = "Notes";
        public const string Location = "Location";
        public const string StockInformation_Header = "StockInformation_Header";
        /// <summary>
        /// AvailableStockWithReservations_Short, AvailableStock_AllLocations_Short,
        /// AvailableStockWithReservations_AllLocations_Short_Header, AvailableStock_Short and
        /// AvailableStock_Header are five keys that differ only in stem and suffix. Each resolves
        /// on its own, so a caption change is made per key.
        /// </summary>
        public const string AvailableStockWithReservations_Short = "AvailableStockWithReservations_Short";
        /// <summary>
        /// OpenAngCustomerOrdersQty and OpenHALCustomerOrdersQty, further down, differ only in
        /// their middle segment. The letters are part of each key and mean nothing to this class.
        /// </summary>
        public const string OpenAngCustomerOrdersQty = "OpenAngCustomerOrdersQty";
        public const string Notification_Item_Saved = "Notification_Item_Saved";
        /// <summary>
        /// StockQ and StockQAllLocations_Header share a stem but are two independent keys.
        /// </summary>
        public const string StockQ = "StockQ";
        /// <summary>
        /// ReorderLevel_Header, SafetyStock_Header and TargetStock_Header have _LY and _TY siblings
        /// much further down. The six sibling keys are all separate entries.
        /// </summary>
        public const string ReorderLevel_Header = "ReorderLevel_Header";
        public const string SafetyStock_Header = "SafetyStock_Header";
        public const string TargetStock_Header = "TargetStock_Header";
        /// <summary>
        /// DefaultText_DropDown and DefaultText_DropDownDefault differ only by the trailing word.
        /// DefaultText_ keys continue elsewhere as TagBox, NewRow, EmptyGrid, DropWidget,
        /// DropColumn, CategoryField, QuickSearchField, MultipleLocations, SupplierField,
        /// ItemLabelTemplateField and WebShippingPrinterField.
        /// </summary>
        public const string DefaultText_DropDown = "DefaultText_DropDown";
        public const string DefaultText_DropDownDefault = "DefaultText_DropDownDefault";
        public const string DefaultText_TagBox = "DefaultText_TagBox";
        public const string Notification_Item_NotSaved = "Notification_Item_NotSaved";
        public const string Discount = "Discount";
        /// <summary>
        /// General_ViewModelAttribute_Error_OutOfRange and
        /// General_ViewModelAttribute_Error_Required, just below, are constants. They may therefore
        /// be given as attribute arguments, for example as ErrorMessageResourceName on a
        /// DataAnnotations validation attribute, which accepts only constant expressions.
        /// </summary>
        public const string General_ViewModelAttribute_Error_OutOfRange = "General_ViewModelAttribute_Error_OutOfRange";
        /// <summary>
        /// Validation_MustBeNumber and Validation_MustBeIntegerNumber are two separate messages.
        /// Validation_MaximumTwoDecimalPlaces and Validation_PositiveWithMaximumFourDecimalPlaces,
        /// further down, are further independent keys whose texts are not derived from these.
        /// </summary>
        public const string Validation_MustBeNumber = "Validation_MustBeNumber";
        public const string Validation_MustBeIntegerNumber = "Validation_MustBeIntegerNumber";
        /// <summary>
        /// Validation_MaxStringLength and the later
        /// General_ViewModelAttribute_Error_StringLenghtOutOfRange are different keys, each with
        /// its own text.
        /// </summary>
        public const string Validation_MaxStringLength = "Validation_MaxStringLength";
        /// <summary>
        /// DiscountType_Currency and DiscountType_Percent pair with DiscountType_AutomaticPercent
        /// and the bare DiscountType further down. DiscountPercent and DiscountCurrency are again
        /// different strings with no underscore.
        /// </summary>
        public const string DiscountType_Currency = "DiscountType_Currency";
        public const string DiscountType_Percent = "DiscountType_Percent";
        /// <summary>
        /// InternalOrderNumber_Header has an InternalOrderNumber_Label twin later on. The two are
        /// looked up separately.
        /// </summary>
        public const string InternalOrderNumber_Header = "InternalOrderNumber_Header";
        public const string LockedBy_Header = "LockedBy_Header";
        public const string AvailableStock_AllLocations_Short = "AvailableStock_AllLocations_Short";
        public const string ItemType_Header = "ItemType_Header";
        public const string StockQAllLocations_Header = "StockQAllLocations_Header";
        public const string VatRate = "VatRate";
        /// <summary>
        /// General_ViewModelAttribute_Error_Required and General_FileUpload_Error_Required both end
        /// in Error_Required. They remain distinct, so a required-field message and a required-file
        /// message can read differently.
        /// </summary>
        public const string General_ViewModelAttribute_Error_Required = "General_ViewModelAttribute_Error_Required";
        public const string General_FileUpload_Error_Required = "General_FileUpload_Error_Required";
        public const string Validation_NoteBodyMissing = "Validation_NoteBodyMissing";
        public const string Validation_NoteTitleMissing = "Validation_NoteTitleMissing";
        public const string Validation_NotAllowedCharacters = "Validation_NotAllowedCharacters";
        /// <summary>
        /// Validation_ItemImportSupplierCodeRequired and Validation_ItemImportLocationCodeRequired
        /// differ only in Supplier versus Location. Each needs its own entry.
        /// </summary>
        public const string Validation_ItemImportSupplierCodeRequired = "Validation_ItemImportSupplierCodeRequired";
        public const string Validation_ItemImportLocationCodeRequired = "Validation_ItemImportLocationCodeRequired";
        /// <summary>
        /// OrderLines, Comment, DeliveredQty, ItemName_Header, LineTotalAmount, OrderedQ,
        /// OrderedQPU, PackingUnit_Short and UndeliveredQty_Header mix bare and suffixed keys.
        /// PackingUnit, further down, is yet another string.
        /// </summary>
        public const string OrderLines = "OrderLines";
        public const string Comment = "Comment";
        public const string DeliveredQty = "DeliveredQty";
        public const string ItemName_Header = "ItemName_Header";
        public const string LineTotalAmount = "LineTotalAmount";
        public const string OrderedQ = "OrderedQ";
        public const string OrderedQPU = "OrderedQPU";
        public const string PackingUnit_Short = "PackingUnit_Short";
        public const string UndeliveredQty_Header = "UndeliveredQty_Header";
        public const string Duplicate = "Duplicate";
        /// <summary>
        /// AverageDeliveryTime_Short_Header, FavouriteSupplier_Header and DeliveryTime_Short_Header
        /// use a double suffix. _Short_Header is part of the key text, and these are distinct from
        /// DeliveryTime_Label above.
        /// </summary>
        public const string AverageDeliveryTime_Short_Header = "AverageDeliveryTime_Short_Header";
        public const string FavouriteSupplier_Header = "FavouriteSupplier_Header";
        public const string DeliveryTime_Short_Header = "DeliveryTime_Short_Header";
        public const string DiscountPercent = "DiscountPercent";
        public const string DiscountCurrency = "DiscountCurrency";
        public const string Amount = "Amount";
        public const string DeliveryDate_Header = "DeliveryDate_Header";
        /// <summary>
        /// BlockPrices and BlockPricesStartDate are separate keys, and EndDate is an unprefixed key
        /// shared with nothing by name. Validation_BlockPricesStartDateRequired and
        /// Validation_BlockPricesEndDateRequired are further independent messages.
        /// </summary>
        public const string BlockPrices = "BlockPrices";
        public const string Bonus = "Bonus";
        public const string For_Description = "For_Description";
        /// <summary>
        /// No and Yes are bare single-word keys, distinct from No_Value and Yes_Value above. A
        /// lookup with Yes finds only the entry named exactly Yes.
        /// </summary>
        public const string No = "No";
        public const string Yes = "Yes";
        public const string SaveAndProceed = "SaveAndProceed";
        public const string SupplierID_Short = "SupplierID_Short";
        public const string BlockPricesStartDate = "BlockPricesStartDate";
        public const string EndDate = "EndDate";
        /// <summary>
        /// Validation_NotNegativeValue has siblings Validation_NotNegativeValue_InField and
        /// Validation_NotNegativeNotZeroValue further down. A check that also forbids zero needs
        /// the third key; each text is resolved on its own.
        /// </summary>
        public const string Validation_NotNegativeValue = "Validation_NotNegativeValue";
        public const string Suppliers = "Suppliers";
        public const string SetDeliveryDate_Header = "SetDeliveryDate_Header";
        public const string ViewOptions = "ViewOptions";
        public const string HideDetailPane = "HideDetailPane";
        public const string ShowDetailPane = "ShowDetailPane";
        public const string Logs = "Logs";
        /// <summary>
        /// Error_Reports_InvalidConfiguration joins Error_Reports_DefaultTemplateNotFound and
        /// Error_Reports_TemplateCouldNotBeLoaded, declared further down. The three are unrelated
        /// strings that share only the Error_Reports_ prefix.
        /// </summary>
        public const string Error_Reports_InvalidConfiguration = "Error_Reports_InvalidConfiguration";
        public const string ItemsSold = "ItemsSold";
        /// <summary>
        /// OpenHALCustomerOrdersQty and OpenCustomerOrders_Short_Header differ in more than a
        /// prefix. No key in this class is derived from another.
        /// </summary>
        public const string OpenHALCustomerOrdersQty = "OpenHALCustomerOrdersQty";
        public const string OpenCustomerOrders_Short_Header = "OpenCustomerOrders_Short_Header";
        public const string ReturnRate_Header = "ReturnRate_Header";
        public const string FreightCosts_Label = "FreightCosts_Label";
        public const string OrderLineTotal_Label = "OrderLineTotal_Label";
        public const string AmountToPay_Label = "AmountToPay_Label";
        /// <summary>
        /// Error_TooMuchDiscount stands beside the validation keys but starts with Error_. The
        /// prefix is part of the string and carries no behavior here.
        /// </summary>
        public const string Error_TooMuchDiscount = "Error_TooMuchDiscount";
        /// <summary>
        /// Validation_EndDateMissing, Validation_EndDateSmallerThanStartDate and
        /// Validation_StartDateMissing are three separate messages. Code that checks a date range
        /// picks one per failed condition.
        /// </summary>
        public const string Validation_EndDateMissing = "Validation_EndDateMissing";
        public const string Validation_EndDateSmallerThanStartDate = "Validation_EndDateSmallerThanStartDate";
        public const string Validation_StartDateMissing = "Validation_StartDateMissing";
        public const string Validation_InvalidURL = "Validation_InvalidURL";
        /// <summary>
        /// DefaultText_NewRow is one more DefaultText_ key. Its value is the key text,
        /// "DefaultText_NewRow", not the placeholder words themselves.
        /// </summary>
        public const string DefaultText_NewRow = "DefaultText_NewRow";
        /// <summary>
        /// Validation_ItemCode_OutOfRange and Validation_ItemName_OutOfRange bracket
        /// Validation_ExclusiveMessage. The three are independent.
        /// </summary>
        public const string Validation_ItemCode_OutOfRange = "Validation_ItemCode_OutOfRange";
        public const string Validation_ExclusiveMessage = "Validation_ExclusiveMessage";
        public const string Validation_ItemName_OutOfRange = "Validation_ItemName_OutOfRange";
        /// <summary>
        /// The Error_CannotUpdate keys give one key per field, for example
        /// Error_CannotUpdateItemName and Error_CannotUpdateBarcode. A new field that needs such a
        /// message needs a new constant; joining "Error_CannotUpdate" to a field name at run time
        /// would dodge the compiler check and could produce a key with no entry.
        /// </summary>
        public const string Error_CannotUpdateItemName = "Error_CannotUpdateItemName";
        public const string Error_CannotUpdateBarcode = "Error_CannotUpdateBarcode";
        public const string Error_CannotUpdateDiscountType = "Error_CannotUpdateDiscountType";
        public const string Error_CannotUpdateItemCodeInternal = "Error_CannotUpdateItemCodeInternal";
        public const string Error_CannotUpdateItemCodeShop = "Error_CannotUpdateItemCodeShop";
        public const string Error_CannotUpdateItemCodeSupplier = "Error_CannotUpdateItemCodeSupplier";
        public const string Error_CannotUpdateItem = "Error_CannotUpdateItem";
        public const string Error_CannotUpdateLineTotalAmount = "Error_CannotUpdateLineTotalAmount";
        public const string Error_CannotUpdateLocation = "Error_CannotUpdateLocation";
        public const string Error_CannotUpdatePU = "Error_CannotUpdatePU";
        public const string Error_CannotUpdateQtyPU = "Error_CannotUpdateQtyPU";
        public const string Error_CannotUpdateQty = "Error_CannotUpdateQty";
        public const string Error_CannotUpdateSupplierPrice = "Error_CannotUpdateSupplierPrice";
        public const string Error_CannotUpdateUndeliveredQty = "Error_CannotUpdateUndeliveredQty";
        /// <summary>
        /// Error_CannotAddOrderLines and Error_CannotDeleteOrderLines have offer counterparts,
        /// Error_CannotAddOfferLines and Error_CannotDeleteOfferLines, further down. Order and
        /// offer texts can therefore differ.
        /// </summary>
        public const string Error_CannotAddOrderLines = "Error_CannotAddOrderLines";
        public const string Error_CannotDeleteOrderLines = "Error_CannotDeleteOrderLines";
        public const string Error_CannotUpdateSupplierContact = "Error_CannotUpdateSupplierContact";
        public const string Error_CannotUpdateCurrency = "Error_CannotUpdateCurrency";
        public const string Error_CannotUpdateShipToLocation = "Error_CannotUpdateShipToLocation";
        public const string Error_CannotUpdateExternalOrderNumber = "Error_CannotUpdateExternalOrderNumber";
        public const string Error_CannotUpdateDiscount = "Error_CannotUpdateDiscount";
        public const string Error_CannotUpdateSupplier = "Error_CannotUpdateSupplier";
        public const string Contact_Label = "Contact_Label";
        /// <summary>
        /// Confirmation_DeleteSupplierOrders_AlternativeMessage, Confirmation_DeleteSupplierOrders
        /// and Confirmation_DeleteSupplierOrder split the delete question into plural, alternative
        /// and singular forms. Any choice among them is made by the caller; this class only
        /// supplies all three.
        /// </summary>
        public const string Confirmation_DeleteSupplierOrders_AlternativeMessage = "Confirmation_DeleteSupplierOrders_AlternativeMessage";
        public const string Confirmation_DeleteSupplierOrders = "Confirmation_DeleteSupplierOrders";
        /// <summary>
        /// Notification_SupplierOrders_Deleted and Notification_SupplierOrder_Deleted differ by one
        /// s. Under ordinal comparison that single letter makes them two keys with separate
        /// entries.
        /// </summary>
        public const string Notification_SupplierOrders_Deleted = "Notification_SupplierOrders_Deleted";
        public const string Notification_SupplierOrder_NotDeleted = "Notification_SupplierOrder_NotDeleted";
        /// <summary>
        /// Error_CannotDeleteAllSupplierOrders has a direct offer counterpart,
        /// Error_CannotDeleteAllOffers, further down. The two texts are maintained separately.
        /// </summary>
        public const string Error_CannotDeleteAllSupplierOrders = "Error_CannotDeleteAllSupplierOrders";
        public const string Notification_SupplierOrder_Deleted = "Notification_SupplierOrder_Deleted";
        public const string Confirmation_DeleteSupplierOrder = "Confirmation_DeleteSupplierOrder";
        /// <summary>
        /// AllLocations_Label and All are different keys, and AllSuppliers_Label further down is a
        /// third. A lookup with All never returns the text of AllLocations_Label.
        /// </summary>
        public const string AllLocations_Label = "AllLocations_Label";
        public const string All = "All";
        /// <summary>
        /// StockStatusInStock and StockStatusOutOfStock are bare keys, while
        /// StockStatusReorderLevel appears much further down. All three differ from
        /// StockStatus_OptionGroup, which has an underscore.
        /// </summary>
        public const string StockStatusInStock = "StockStatusInStock";
        public const string StockStatusOutOfStock = "StockStatusOutOfStock";
        /// <summary>
        /// BooleanAND, BooleanNOT and BooleanOR are distinct from TagsAND_Option, TagsNOT_Option
        /// and TagsOR_Option further down. The upper-case operator letters are part of the key
        /// text.
        /// </summary>
        public const string BooleanAND = "BooleanAND";
        public const string BooleanNOT = "BooleanNOT";
        public const string BooleanOR = "BooleanOR";
        /// <summary>
        /// BundleItemType and NormalItemType are bare keys, separate from ItemType_Label,
        /// ItemType_Header and ItemType_OptionGroup.
        /// </summary>
        public const string BundleItemType = "BundleItemType";
        public const string NormalItemType = "NormalItemType";
        public const string ItemName_Label = "ItemName_Label";
        /// <summary>
        /// ItemStatus_OptionGroup, StockStatus_OptionGroup and ItemType_OptionGroup are group keys.
        /// Their member options are separate constants declared elsewhere in the class.
        /// </summary>
        public const string ItemStatus_OptionGroup = "ItemStatus_OptionGroup";
        public const string StockStatus_OptionGroup = "StockStatus_OptionGroup";
        public const string ItemType_OptionGroup = "ItemType_OptionGroup";
        public const string DeleteSupplierOrder_Header = "DeleteSupplierOrder_Header";
        public const string Error_Reports_DefaultTemplateNotFound = "Error_Reports_DefaultTemplateNotFound";
        public const string Error_Reports_TemplateCouldNotBeLoaded = "Error_Reports_TemplateCouldNotBeLoaded";
        /// <summary>
        /// SupplierOrder_ExportFileName holds only the key "SupplierOrder_ExportFileName", not a
        /// file name. Any file name text comes from the entry this key resolves to. The same is
        /// true of the other _ExportFileName keys, such as Offer_ExportFileName and
        /// Invoice_ExportFileName.
        /// </summary>
        public const string SupplierOrder_ExportFileName = "SupplierOrder_ExportFileName";
        /// <summary>
        /// ItemCode, ItemCodeType and ItemCodeScannable differ from ItemCodes_Header, ItemCode_Add
        /// and ItemCode_Edit further down. Each is a separate key.
        /// </summary>
        public const string ItemCode = "ItemCode";
        public const string ItemCodeType = "ItemCodeType";
        /// <summary>
        /// CreatedBy_Header, CreatedOn, ModifiedBy_Header and ModifiedOn mix suffixed and bare
        /// forms. ModifiedBy_Label, just below, is a different string from ModifiedBy_Header.
        /// </summary>
        public const string CreatedBy_Header = "CreatedBy_Header";
        public const string CreatedOn = "CreatedOn";
        public const string ModifiedBy_Header = "ModifiedBy_Header";
        public const string ModifiedOn = "ModifiedOn";
        public const string Order = "Order";
        public const string ItemCodeScannable = "ItemCodeScannable";
        /// <summary>
        /// Validation_MultipleItemCodesNotAllowed and Error_CannotEditItemCode have separate
        /// prefixes. The prefix is only key text, and both resolve on their own.
        /// </summary>
        public const string Validation_MultipleItemCodesNotAllowed = "Validation_MultipleItemCodesNotAllowed";
        public const string Error_CannotEditItemCode = "Error_CannotEditItemCode";
        public const string ModifiedBy_Label = "ModifiedBy_Label";
        /// <summary>
        /// Confirmation_SONeedsResendingToSupplier and Confirmation_SONeedsSendingToSupplier differ
        /// only by the Re in Resending. The two keys must not be mixed up, since each has its own
        /// entry.
        /// </summary>
        public const string Confirmation_SONeedsResendingToSupplier = "Confirmation_SONeedsResendingToSupplier";
        public const string Confirmation_SONeedsSendingToSupplier = "Confirmation_SONeedsSendingToSupplier";
        public const string Error_CannotUpdateOrderDate = "Error_CannotUpdateOrderDate";
        public const string Error_CannotUpdateOrderedBy = "Error_CannotUpdateOrderedBy";
        public const string Confirmation_ChangeOrderStatus = "Confirmation_ChangeOrderStatus";
        public const string New = "New";
        public const string ItemCodes_Header = "ItemCodes_Header";
        public const string Error_CannotChangeOrderStatus = "Error_CannotChangeOrderStatus";
        /// <summary>
        /// Widget_Configuration, Widget_NewSupplierOrders, Widget_OverdueSupplierOrder and
        /// Widget_OffersSoonToExpire start the Widget_ keys. More Widget_ keys appear much later,
        /// so the set is not declared in one place.
        /// </summary>
        public const string Widget_Configuration = "Widget_Configuration";
        public const string Widget_NewSupplierOrders = "Widget_NewSupplierOrders";
        public const string Widget_OverdueSupplierOrder = "Widget_OverdueSupplierOrder";
        public const string Widget_OffersSoonToExpire = "Widget_OffersSoonToExpire";
        /// <summary>
        /// OrderStatus_New, OrderStatus_Ordered and OrderStatus_Closed are declared together, while
        /// OrderStatus_Confirmed and OrderStatus_PreOrder-like keys come further down. Declaration
        /// order says nothing about the order in which statuses follow one another.
        /// </summary>
        public const string OrderStatus_New = "OrderStatus_New";
        public const string OrderStatus_Ordered = "OrderStatus_Ordered";
        public const string OrderStatus_Closed = "OrderStatus_Closed";
        /// <summary>
        /// ExportToCsv, ExportToPdf and ExportToRtf are one run of export keys. ExportToHtml,
        /// ExportToMht, ExportToText, ExportToXls and ExportToXlsx are declared much further down.
        /// A new format needs one new constant.
        /// </summary>
        public const string ExportToCsv = "ExportToCsv";
        public const string ExportToPdf = "ExportToPdf";
        public const string ExportToRtf = "ExportToRtf";
        /// <summary>
        /// Notification_ItemCode_CannotBeInserted and Notification_ItemCode_CannotBeUpdated use an
        /// underscore after ItemCode, while Notification_ItemCodeHasDuplicates does not. Keys must
        /// be taken from the constants, not composed.
        /// </summary>
        public const string Notification_ItemCode_CannotBeInserted = "Notification_ItemCode_CannotBeInserted";
        public const string Notification_ItemCode_CannotBeUpdated = "Notification_ItemCode_CannotBeUpdated";
        public const string Notification_ItemCodeHasDuplicates = "Notification_ItemCodeHasDuplicates";
        public const string Notification_ItemCode_TooManyCodes = "Notification_ItemCode_TooManyCodes";
        /// <summary>
        /// Surcharge and Surcharge_Long are separate keys, so a short and a long caption for the
        /// same value come from two different entries.
        /// </summary>
        public const string Surcharge = "Surcharge";
        public const string FreeFreightLimit = "FreeFreightLimit";
        public const string Surcharge_Long = "Surcharge_Long";
        /// <summary>
        /// Validation_BlockPricesStartDateRequired, Validation_BlockPricesEndDateRequired and their
        /// BonusTarget counterparts are four messages. Validation_BlockPricesNull and
        /// Validation_BonusTargetsNull are two more, and each failed check maps to its own key.
        /// </summary>
        public const string Validation_BlockPricesStartDateRequired = "Validation_BlockPricesStartDateRequired";
        public const string Validation_BlockPricesEndDateRequired = "Validation_BlockPricesEndDateRequired";
        public const string Validation_BonusTargetStartDateRequired = "Validation_BonusTargetStartDateRequired";
        public const string Validation_BonusTargetEndDateRequired = "Validation_BonusTargetEndDateRequired";
        public const string Validation_BlockPricesNull = "Validation_BlockPricesNull";
        public const string Validation_BonusTargetsNull = "Validation_BonusTargetsNull";
        /// <summary>
        /// The block-price notification keys come in several forms: HighReached, LevelReached,
        /// LowestNotReached, LowReached and NotDefined, with Override variants declared further
        /// down. Each reached or missed state has its own key.
        /// </summary>
        public const string Notification_BlockPriceHighReached = "Notification_BlockPriceHighReached";
        public const string Notification_BlockPriceLevelReached = "Notification_BlockPriceLevelReached";
        public const string Notification_BlockPricesLowestNotReached = "Notification_BlockPricesLowestNotReached";
        public const string Notification_BlockPriceLowReached = "Notification_BlockPriceLowReached";
        public const string Notification_BlockPricesNotDefined = "Notification_BlockPricesNotDefined";
        /// <summary>
        /// Free-freight and minimum-order notifications each come as NotReached, NotSet and Reached
        /// keys. Notification_MinOrderAmountNotReachedSurchargeNotSet and
        /// Notification_MinOrderAmountReachedSurchargeNotSet, further down, add two combined states
        /// as separate strings.
        /// </summary>
        public const string Notification_FreeFreightNotReached = "Notification_FreeFreightNotReached";
        public const string Notification_FreeFreightLimitNotSet = "Notification_FreeFreightLimitNotSet";
        public const string Notification_FreeFreightLimitReached = "Notification_FreeFreightLimitReached";
        public const string Notification_MinOrderAmountNotSet = "Notification_MinOrderAmountNotSet";
        public const string Notification_MinOrderAmountNotReached = "Notification_MinOrderAmountNotReached";
        public const string Notification_MinOrderAmountReached = "Notification_MinOrderAmountReached";
        /// <summary>
        /// Notification_AddedTagsToItems and Notification_TagsRemovedFromItems put the word order
        /// the other way round. Each is used by its exact spelling.
        /// </summary>
        public const string Notification_AddedTagsToItems = "Notification_AddedTagsToItems";
        public const string Notification_TagsRemovedFromItems = "Notification_TagsRemovedFromItems";
        public const string PackingUnit = "PackingUnit";
        /// <summary>
        /// AvailableStockWithReservations_AllLocations_Short_Header is the longest
        /// stock-availability key. Its value matches its identifier like every other member.
        /// </summary>
        public const string AvailableStockWithReservations_AllLocations_Short_Header = "AvailableStockWithReservations_AllLocations_Short_Header";
        public const string OrderLocation_Label = "OrderLocation_Label";
        /// <summary>
        /// APIBuildVersion_Label, DatabaseVersion and WebBuildVersion hold their own key names, not
        /// version numbers. Version values come from elsewhere.
        /// </summary>
        public const string APIBuildVersion_Label = "APIBuildVersion_Label";
        public const string Browser = "Browser";
        public const string Culture = "Culture";
        public const string DatabaseVersion = "DatabaseVersion";
        public const string WebBuildVersion = "WebBuildVersion";
        public const string Widget_OrderedSupplierOrders = "Widget_OrderedSupplierOrders";
        /// <summary>
        /// Confirmation_SaveDialog_Text is a confirmation key with a _Text suffix. Keys ending in
        /// _Text, _Title or _Header are separate strings even when they share a stem.
        /// </summary>
        public const string Confirmation_SaveDialog_Text = "Confirmation_SaveDialog_Text";
        /// <summary>
        /// Error_CannotChangeOrderlineLocations and Error_CannotDeleteOrderlineLocations spell
        /// Orderline in one word, while OrderLines keys elsewhere use a capital L. Ordinal
        /// comparison keeps these spellings apart.
        /// </summary>
        public const string Error_CannotChangeOrderlineLocations = "Error_CannotChangeOrderlineLocations";
        public const string Error_CannotDeleteOrderlineLocations = "Error_CannotDeleteOrderlineLocations";
        /// <summary>
        /// Error_DuplicatedItem has siblings Error_DuplicatedItemWithBarcode and
        /// Error_DuplicatedItemWithShopItemNumber further down. Each duplicate case has its own
        /// message.
        /// </summary>
        public const string Error_DuplicatedItem = "Error_DuplicatedItem";
        public const string Error_EmptyOrderline = "Error_EmptyOrderline";
        public const string Confirm = "Confirm";
        /// <summary>
        /// VATRateHigh, VATRateLow, VATRateNone and VATRateZero are four independent keys. None and
        /// Zero are different strings, so each needs its own text.
        /// </summary>
        public const string VATRateHigh = "VATRateHigh";
        public const string VATRateLow = "VATRateLow";
        public const string VATRateNone = "VATRateNone";
        public const string VATRateZero = "VATRateZero";
        public const string OrderStatus_Confirmed = "OrderStatus_Confirmed";
        /// <summary>
        /// Error_CannotDuplicate_Text and Error_CannotDuplicate_Header split one message into a
        /// body and a heading. They are looked up separately.
        /// </summary>
        public const string Error_CannotDuplicate_Text = "Error_CannotDuplicate_Text";
        public const string Error_CannotDuplicate_Header = "Error_CannotDuplicate_Header";
        /// <summary>
        /// Notification_SupplierOrder_Duplicated and Notification_SupplierOrder_NotDuplicated
        /// follow the same pattern of one key per outcome.
        /// </summary>
        public const string Notification_SupplierOrder_Duplicated = "Notification_SupplierOrder_Duplicated";
        public const string Notification_SupplierOrder_NotDuplicated = "Notification_SupplierOrder_NotDuplicated";
        /// <summary>
        /// Notification_InactiveItemsInSO and Notification_NotAvailableItemsInSO, further down, end
        /// in the same letters. They are still distinct keys.
        /// </summary>
        public const string Notification_InactiveItemsInSO = "Notification_InactiveItemsInSO";
        public const string Quantity = "Quantity";
        public const string QuantityNextItem = "QuantityNextItem";
        public const string GrossSellingPrice_Header = "GrossSellingPrice_Header";
        public const string NetSellingPrice_Header = "NetSellingPrice_Header";
        public const string DefaultText_MultipleLocations = "DefaultText_MultipleLocations";
        public const string AvailableStock_Short = "AvailableStock_Short";
        /// <summary>
        /// SupplierOrderOptimizationStatus_NotOptimal and SupplierOrderOptimizationStatus_Optimal
        /// give one key per status. Adding a status means adding a constant.
        /// </summary>
        public const string SupplierOrderOptimizationStatus_NotOptimal = "SupplierOrderOptimizationStatus_NotOptimal";
        public const string SupplierOrderOptimizationStatus_Optimal = "SupplierOrderOptimizationStatus_Optimal";
        /// <summary>
        /// Bundle_BundledItems_Header and Bundle_BundlesWithItem_Header name two different lists.
        /// Both keys must be present wherever both captions are needed.
        /// </summary>
        public const string Bundle_BundledItems_Header = "Bundle_BundledItems_Header";
        public const string Bundle_BundlesWithItem_Header = "Bundle_BundlesWithItem_Header";
        /// <summary>
        /// Error_CannotUpdateExcludePreOrders, Error_CannotUpdateEstimatedDeliveryDate and
        /// Error_CannotUpdateOrderType continue the per-field update errors. Each is its own
        /// constant.
        /// </summary>
        public const string Error_CannotUpdateExcludePreOrders = "Error_CannotUpdateExcludePreOrders";
        public const string Error_CannotUpdateEstimatedDeliveryDate = "Error_CannotUpdateEstimatedDeliveryDate";
        public const string Error_CannotUpdateOrderType = "Error_CannotUpdateOrderType";
        /// <summary>
        /// CreateNewSO_Header, OrderType_Header and OrderType_PreOrder mix header and value keys.
        /// OrderType_Label, further down, is yet another string.
        /// </summary>
        public const string CreateNewSO_Header = "CreateNewSO_Header";
        public const string OrderType_Header = "OrderType_Header";
        public const string OrderType_PreOrder = "OrderType_PreOrder";
        public const string MultipleLocationsForItem_Header = "MultipleLocationsForItem_Header";
        public const string Validation_OrderLineLocations_NoLocations = "Validation_OrderLineLocations_NoLocations";
        /// <summary>
        /// BuyingConditions, SupplierPrice_Header, BuyingVolume and ItemTurnover are bare and
        /// suffixed keys next to one another. The _OptionGroup keys that follow are independent of
        /// them.
        /// </summary>
        public const string BuyingConditions = "BuyingConditions";
        public const string SupplierPrice_Header = "SupplierPrice_Header";
        public const string BuyingVolume = "BuyingVolume";
        public const string ItemTurnover = "ItemTurnover";
        public const string AllSuppliers_Label = "AllSuppliers_Label";
        public const string BuyingConditions_OptionGroup = "BuyingConditions_OptionGroup";
        public const string Locations_OptionGroup = "Locations_OptionGroup";
        public const string OrderOptions_OptionGroup = "OrderOptions_OptionGroup";
        public const string InvoicesAndCredits = "InvoicesAndCredits";
        public const string Suppliers_OptionGroup = "Suppliers_OptionGroup";
        /// <summary>
        /// Notification_SuggestedOrdersGenerated and Notification_SOSNoResults cover the generated
        /// and empty outcomes with separate keys.
        /// </summary>
        public const string Notification_SuggestedOrdersGenerated = "Notification_SuggestedOrdersGenerated";
        public const string Notification_SOSNoResults = "Notification_SOSNoResults";
        public const string Error_SaveOrderChangesFirst = "Error_SaveOrderChangesFirst";
        public const string Error_DuplicatedLocation = "Error_DuplicatedLocation";
        /// <summary>
        /// ExcludePreOrders_Option, OrderType_Label, Confirmation_CloseOrderOnSave and
        /// Confirmation_CloseOrder each resolve separately. CloseOrderOnSave and CloseOrder are
        /// different strings.
        /// </summary>
        public const string ExcludePreOrders_Option = "ExcludePreOrders_Option";
        public const string OrderType_Label = "OrderType_Label";
        public const string Confirmation_CloseOrderOnSave = "Confirmation_CloseOrderOnSave";
        public const string Confirmation_CloseOrder = "Confirmation_CloseOrder";
        public const string Validation_SupplierNrExists = "Validation_SupplierNrExists";
        /// <summary>
        /// SOSSelectLocations_OptionGroup heads SOSSeparateLocations_Option and
        /// SOSSummarizedLocations_Option. The group key and its option keys are linked only by the
        /// code that uses them.
        /// </summary>
        public const string SOSSelectLocations_OptionGroup = "SOSSelectLocations_OptionGroup";
        public const string SOSSeparateLocations_Option = "SOSSeparateLocations_Option";
        public const string SOSSummarizedLocations_Option = "SOSSummarizedLocations_Option";
        public const string DirectFulfilment_Header = "DirectFulfilment_Header";
        public const string MyCustomerCodeAtSupplier_Header = "MyCustomerCodeAtSupplier_Header";
        public const string SupplierName_Header = "SupplierName_Header";
        public const string DefaultText_EmptyGrid = "DefaultText_EmptyGrid";
        public const string SOSOrderIf_Option = "SOSOrderIf_Option";
        /// <summary>
        /// OrderOnDemand_Description, OrderForStockTurnover_Description and
        /// OrderForTargetStock_Description are the _Description twins of the order-method _Label
        /// keys above. Label and description are separate entries.
        /// </summary>
        public const string OrderOnDemand_Description = "OrderOnDemand_Description";
        public const string OrderForStockTurnover_Description = "OrderForStockTurnover_Description";
        public const string OrderForTargetStock_Description = "OrderForTargetStock_Description";
        public const string SOSSelectSuppliers_OptionGroup = "SOSSelectSuppliers_OptionGroup";
        public const string CreateOrders_OptionGroup = "CreateOrders_OptionGroup";
        /// <summary>
        /// Error_CannotUpdateBillToLocation, Error_CannotUpdateFreeFreight,
        /// Error_CannotUpdateFreightCosts, Error_CannotUpdateMinOrderAmount and
        /// Error_CannotUpdateSurcharge extend the per-field update errors with one key per field.
        /// </summary>
        public const string Error_CannotUpdateBillToLocation = "Error_CannotUpdateBillToLocation";
        public const string Error_CannotUpdateFreeFreight = "Error_CannotUpdateFreeFreight";
        public const string Error_CannotUpdateFreightCosts = "Error_CannotUpdateFreightCosts";
        public const string Error_CannotUpdateMinOrderAmount = "Error_CannotUpdateMinOrderAmount";
        public const string Error_CannotUpdateSurcharge = "Error_CannotUpdateSurcharge";
        /// <summary>
        /// The buying-volume report text has four numbered paragraph keys.
        /// Reports_BuyingVolumeReport_Text_Paragraph_2forTags, further down, is a fifth and
        /// separate key, not a variant chosen by changing the number.
        /// </summary>
        public const string Reports_BuyingVolumeReport_Text_Paragraph_1 = "Reports_BuyingVolumeReport_Text_Paragraph_1";
        public const string Reports_BuyingVolumeReport_Text_Paragraph_2 = "Reports_BuyingVolumeReport_Text_Paragraph_2";
        public const string Reports_BuyingVolumeReport_Text_Paragraph_3 = "Reports_BuyingVolumeReport_Text_Paragraph_3";
        public const string Reports_BuyingVolumeReport_Text_Paragraph_4 = "Reports_BuyingVolumeReport_Text_Paragraph_4";
        public const string Error_NoDescription = "Error_NoDescription";
        public const string SOSDeliveryLocation_OptionGroup = "SOSDeliveryLocation_OptionGroup";
        /// <summary>
        /// ApplyMinOrderQ_Option and ApplyPU_Option sit under OrderOptions_Header and are separate
        /// from OrderOptions_OptionGroup declared above.
        /// </summary>
        public const string ApplyMinOrderQ_Option = "ApplyMinOrderQ_Option";
        public const string ApplyPU_Option = "ApplyPU_Option";
        public const string OrderOptions_Header = "OrderOptions_Header";
        public const string SOSSalesPerDay_Label = "SOSSalesPerDay_Label";
        public const string StockTurnoverInDays_Label = "StockTurnoverInDays_Label";
        public const string SaveProfile_Header = "SaveProfile_Header";
        public const string SetOrderStatus_Header = "SetOrderStatus_Header";
        public const string ItemInfo_Header = "ItemInfo_Header";
        public const string ChangeLayout_Header = "ChangeLayout_Header";
        public const string ChangeLayout_OptionGroup = "ChangeLayout_OptionGroup";
        public const string Search = "Search";
        /// <summary>
        /// Login_WelcomeMessage joins the Login_ keys. LoginServerError and
        /// Login_InstallationIssue, further down, are separate, and the first has no underscore
        /// after Login.
        /// </summary>
        public const string Login_WelcomeMessage = "Login_WelcomeMessage";
        /// <summary>
        /// Notification_BlockPricesHighestOverride, Notification_BlockPricesLowestReachedOverride
        /// and Notification_BlockPricesReachedOverride are the Override forms of the block-price
        /// notifications. Each is a key of its own.
        /// </summary>
        public const string Notification_BlockPricesHighestOverride = "Notification_BlockPricesHighestOverride";
        public const string Notification_BlockPricesLowestReachedOverride = "Notification_BlockPricesLowestReachedOverride";
        public const string Notification_BlockPricesReachedOverride = "Notification_BlockPricesReachedOverride";
        public const string OrderInfo_Header = "OrderInfo_Header";
        public const string Validation_NotNegativeValue_InField = "Validation_NotNegativeValue_InField";
        public const string SelectRow = "SelectRow";
        public const string LoadChartType_Header = "LoadChartType_Header";
        /// <summary>
        /// Technical_Diagnostics_OFF and Technical_Diagnostics_ON end in upper-case words. The
        /// upper case is part of the key, as it is for AutoEMails_OFF and AutoEMails_ON further
        /// down.
        /// </summary>
        public const string Technical_Diagnostics_OFF = "Technical_Diagnostics_OFF";
        public const string Technical_Diagnostics_ON = "Technical_Diagnostics_ON";
        public const string Active_Value = "Active_Value";
        /// <summary>
        /// FilterBuilder_Header, AddCondition_Header, AddGroup_Header, DeleteCondition_Header and
        /// DeleteGroup_Header are five separate keys. Each caption is translated alone.
        /// </summary>
        public const string FilterBuilder_Header = "FilterBuilder_Header";
        public const string AddCondition_Header = "AddCondition_Header";
        public const string AddGroup_Header = "AddGroup_Header";
        public const string DeleteCondition_Header = "DeleteCondition_Header";
        public const string DeleteGroup_Header = "DeleteGroup_Header";
        /// <summary>
        /// MinOrderQty_Short_Header and MinOrderQty_Short_Label differ only in their final suffix.
        /// The supplier-price and OnlyPU pairs below repeat that pattern, with OnlyPU_Long_Label as
        /// a long form.
        /// </summary>
        public const string MinOrderQty_Short_Header = "MinOrderQty_Short_Header";
        public const string MinOrderQty_Short_Label = "MinOrderQty_Short_Label";
        public const string SupplierPrice_Short_Header = "SupplierPrice_Short_Header";
        public const string SupplierPrice_Short_Label = "SupplierPrice_Short_Label";
        public const string OnlyPU_Long_Label = "OnlyPU_Long_Label";
        public const string OnlyPU_Short_Header = "OnlyPU_Short_Header";
        public const string SelectColumns_Header = "SelectColumns_Header";
        public const string AddItems_Header = "AddItems_Header";
        /// <summary>
        /// ResetGridLayout and General_OptionGroup are unrelated keys declared side by side.
        /// Nearness in this class means nothing.
        /// </summary>
        public const string ResetGridLayout = "ResetGridLayout";
        public const string General_OptionGroup = "General_OptionGroup";
        /// <summary>
        /// TagsAND_Option, TagsNOT_Option and TagsOR_Option are not the same strings as BooleanAND,
        /// BooleanNOT and BooleanOR, so tag and filter texts can differ.
        /// </summary>
        public const string TagsAND_Option = "TagsAND_Option";
        public const string TagsNOT_Option = "TagsNOT_Option";
        public const string TagsOR_Option = "TagsOR_Option";
        /// <summary>
        /// Add, AddAndClose_Header and AddAndContinue_Header are three separate keys.
        /// AddItems_Header, above, is a fourth.
        /// </summary>
        public const string Add = "Add";
        public const string AddAndClose_Header = "AddAndClose_Header";
        public const string AddAndContinue_Header = "AddAndContinue_Header";
        public const string Barcode = "Barcode";
        /// <summary>
        /// Error_Concurrency is one message key. When that message appears is decided by the
        /// caller, not by this class.
        /// </summary>
        public const string Error_Concurrency = "Error_Concurrency";
        /// <summary>
        /// ItemCodeInternal_Header, ItemCodeShop_Header and ItemCodeSupplier_Header each have a
        /// _Short_Header twin. The six keys are all separate, and ItemCodeSupplier also has _Label
        /// forms declared later.
        /// </summary>
        public const string ItemCodeInternal_Header = "ItemCodeInternal_Header";
        public const string ItemCodeInternal_Short_Header = "ItemCodeInternal_Short_Header";
        public const string ItemCodeShop_Header = "ItemCodeShop_Header";
        public const string ItemCodeShop_Short_Header = "ItemCodeShop_Short_Header";
        public const string ItemCodeSupplier_Header = "ItemCodeSupplier_Header";
        public const string ItemCodeSupplier_Short_Header = "ItemCodeSupplier_Short_Header";
        /// <summary>
        /// LastDelivery_Header and LastDelivery_Option share a stem. The suffix makes them distinct
        /// keys.
        /// </summary>
        public const string LastDelivery_Header = "LastDelivery_Header";
        public const string LastDelivery_Option = "LastDelivery_Option";
        public const string QuickTools_Header = "QuickTools_Header";
        public const string Refresh = "Refresh";
        public const string Save = "Save";
        public const string Supplier = "Supplier";
        public const string Close = "Close";
        /// <summary>
        /// DefaultText_DropWidget is a DefaultText_ key whose value is the key text itself, not a
        /// placeholder text.
        /// </summary>
        public const string DefaultText_DropWidget = "DefaultText_DropWidget";
        /// <summary>
        /// TimePeriod_Month_Header, TimePeriod_Quarter_Header and TimePeriod_Year_Header are
        /// scattered, and TimePeriod_Week_Header is the last member of the class. The bare
        /// TimePeriod_Last12Months-style keys are a separate set without the _Header suffix.
        /// </summary>
        public const string TimePeriod_Month_Header = "TimePeriod_Month_Header";
        /// <summary>
        /// OpenSupplierOrders_Header, OpenSupplierOrders_Label and OpenSupplierOrders_Short_Header
        /// are three forms of one stem. Three more split keys,
        /// OpenNormalSupplierOrders_Short_Header, OpenPreOrderSupplierOrders_Short_Header and
        /// OpenSupplierOrdersGroup_Short_Header, appear later.
        /// </summary>
        public const string OpenSupplierOrders_Header = "OpenSupplierOrders_Header";
        public const string OpenSupplierOrders_Label = "OpenSupplierOrders_Label";
        public const string OpenSupplierOrders_Short_Header = "OpenSupplierOrders_Short_Header";
        public const string TimePeriod_Quarter_Header = "TimePeriod_Quarter_Header";
        public const string TimePeriod_Year_Header = "TimePeriod_Year_Header";
        public const string DefaultText_CategoryField = "DefaultText_CategoryField";
        public const string DefaultText_QuickSearchField = "DefaultText_QuickSearchField";
        /// <summary>
        /// Notification_CannotAddDuplicateItems and Notification_DuplicateBundleItem, further down,
        /// both concern duplicates. They are independent keys.
        /// </summary>
        public const string Notification_CannotAddDuplicateItems = "Notification_CannotAddDuplicateItems";
        public const string AddSupplier_Header = "AddSupplier_Header";
        public const string Confirmation_ChangeItemStatus = "Confirmation_ChangeItemStatus";
        /// <summary>
        /// Confirmation_DeactivateSupplier_Text and Confirmation_DeactivateSupplier_Title split one
        /// confirmation into body and title. Confirmation_LockSupplier_Text and
        /// Confirmation_LockSupplier_Title repeat that split.
        /// </summary>
        public const string Confirmation_DeactivateSupplier_Text = "Confirmation_DeactivateSupplier_Text";
        public const string Confirmation_DeactivateSupplier_Title = "Confirmation_DeactivateSupplier_Title";
        public const string Confirmation_DeleteSupplierForItem = "Confirmation_DeleteSupplierForItem";
        public const string Confirmation_LockSupplier_Text = "Confirmation_LockSupplier_Text";
        public const string Confirmation_LockSupplier_Title = "Confirmation_LockSupplier_Title";
        /// <summary>
        /// DefaultCulture holds the text "DefaultCulture", not a culture name such as en-US.
        /// Treating the constant as a culture code would pass the key, not a culture.
        /// </summary>
        public const string DefaultCulture = "DefaultCulture";
        public const string Error_CannotOrderDeactivatedItems = "Error_CannotOrderDeactivatedItems";
        public const string Error_DuplicatedItemWithBarcode = "Error_DuplicatedItemWithBarcode";
        public const string ItemCodeSupplier_Label = "ItemCodeSupplier_Label";
        public const string ItemCodeSupplier_Short_Label = "ItemCodeSupplier_Short_Label";
        public const string ProfileSettings_Header = "ProfileSettings_Header";
        public const string SupplierPrice_Label = "SupplierPrice_Label";
        /// <summary>
        /// Validation_CannotDeleteSupplierWithHistory, Validation_CannotRemoveLastSupplier,
        /// Validation_DuplicatedItemSupplier and Validation_MultipleFavouriteSuppliers are four
        /// separate rule messages, one key per rule.
        /// </summary>
        public const string Validation_CannotDeleteSupplierWithHistory = "Validation_CannotDeleteSupplierWithHistory";
        public const string Validation_CannotRemoveLastSupplier = "Validation_CannotRemoveLastSupplier";
        public const string Validation_DuplicatedItemSupplier = "Validation_DuplicatedItemSupplier";
        public const string Validation_MultipleFavouriteSuppliers = "Validation_MultipleFavouriteSuppliers";
        public const string ExternalOrderNumber_Label = "ExternalOrderNumber_Label";
        public const string Confirmation_DeactivateItem = "Confirmation_DeactivateItem";
        public const string DeactivateSupplier_Header = "DeactivateSupplier_Header";
        /// <summary>
        /// Error_CannotMoveOrderLinesToOriginal and the move keys that follow, Move,
        /// MoveOrderLines_Header, MoveOrderLines_Text, Confirmation_CannotMoveOrderLines and
        /// Confirmation_MoveOrderLines, are separate entries.
        /// </summary>
        public const string Error_CannotMoveOrderLinesToOriginal = "Error_CannotMoveOrderLinesToOriginal";
        public const string Error_CannotOrderAtInactiveSupplier = "Error_CannotOrderAtInactiveSupplier";
        public const string Error_CannotOrderAtLockedSupplier = "Error_CannotOrderAtLockedSupplier";
        /// <summary>
        /// Error_NoEntities and Error_NoResultFound, further down, are distinct keys despite their
        /// similar sound.
        /// </summary>
        public const string Error_NoEntities = "Error_NoEntities";
        public const string Field = "Field";
        public const string LockSupplier_Header = "LockSupplier_Header";
        public const string Move = "Move";
        public const string MoveOrderLines_Header = "MoveOrderLines_Header";
        public const string MoveOrderLines_Text = "MoveOrderLines_Text";
        /// <summary>
        /// NewValue_Header and OriginalValue_Header pair with Field above. Each is a separate
        /// caption key.
        /// </summary>
        public const string NewValue_Header = "NewValue_Header";
        public const string OriginalValue_Header = "OriginalValue_Header";
        public const string Confirmation_CannotMoveOrderLines = "Confirmation_CannotMoveOrderLines";
        public const string Validation_InvalidInput = "Validation_InvalidInput";
        public const string Confirmation_MoveOrderLines = "Confirmation_MoveOrderLines";
        public const string Error_CannotDeleteItemCode = "Error_CannotDeleteItemCode";
        /// <summary>
        /// AverageDeliveryTimeLastYear_Label and AverageDeliveryTimeThisYear_Label differ only in
        /// LastYear versus ThisYear. The bare LastYear and ThisYear keys further down are separate
        /// strings.
        /// </summary>
        public const string AverageDeliveryTimeLastYear_Label = "AverageDeliveryTimeLastYear_Label";
        public const string AverageDeliveryTimeThisYear_Label = "AverageDeliveryTimeThisYear_Label";
        public const string AverageNumberOfItems_Label = "AverageNumberOfItems_Label";
        public const string AverageOrderAmount_Label = "AverageOrderAmount_Label";
        public const string AverageOrderFrequency_Label = "AverageOrderFrequency_Label";
        /// <summary>
        /// BuyingSavings, BuyingVolumeTags and ItemTurnoverTags are bare keys, distinct from
        /// BuyingVolume and ItemTurnover above.
        /// </summary>
        public const string BuyingSavings = "BuyingSavings";
        public const string BuyingVolumeTags = "BuyingVolumeTags";
        /// <summary>
        /// Day and Days are singular and plural keys. Any choice between them by number is made by
        /// the caller.
        /// </summary>
        public const string Day = "Day";
        public const string Days = "Days";
        public const string DefaultText_DropColumn = "DefaultText_DropColumn";
        public const string DeliveredItems = "DeliveredItems";
        public const string DiscountType = "DiscountType";
        /// <summary>
        /// Error_WrongFileType and Validation_Templates_WrongFileType, further down, are separate
        /// messages, so item import and template upload can word the error differently.
        /// </summary>
        public const string Error_WrongFileType = "Error_WrongFileType";
        public const string FileTypeExcel = "FileTypeExcel";
        public const string Import = "Import";
        public const string ImportItems_Header = "ImportItems_Header";
        public const string InternalOrderNumber_Label = "InternalOrderNumber_Label";
        public const string ItemTurnoverTags = "ItemTurnoverTags";
        public const string Month = "Month";
        public const string NotDeliveredItems = "NotDeliveredItems";
        public const string NoteToSupplier_Label = "NoteToSupplier_Label";
        /// <summary>
        /// Notification_BonusTargetsNotDefined matches Notification_BlockPricesNotDefined in form
        /// but is its own key.
        /// </summary>
        public const string Notification_BonusTargetsNotDefined = "Notification_BonusTargetsNotDefined";
        /// <summary>
        /// OpenAmountDiscountExcl_Header and OpenAmountDiscountIncl_Header differ only in Excl
        /// versus Incl, and each needs an entry.
        /// </summary>
        public const string OpenAmountDiscountExcl_Header = "OpenAmountDiscountExcl_Header";
        public const string OpenAmountDiscountIncl_Header = "OpenAmountDiscountIncl_Header";
        public const string OrderCharacteristics = "OrderCharacteristics";
        public const string OrderedItems = "OrderedItems";
        /// <summary>
        /// OrdersWithFreeOfFreight_Label, OrdersWithMinOrderAmount_Label, PaidFreightCosts_Label
        /// and PaidSurcharge_Label are independent statistic captions.
        /// </summary>
        public const string OrdersWithFreeOfFreight_Label = "OrdersWithFreeOfFreight_Label";
        public const string OrdersWithMinOrderAmount_Label = "OrdersWithMinOrderAmount_Label";
        public const string PaidFreightCosts_Label = "PaidFreightCosts_Label";
        public const string PaidSurcharge_Label = "PaidSurcharge_Label";
        public const string Reports_BuyingVolumeReport_Text_Paragraph_2forTags = "Reports_BuyingVolumeReport_Text_Paragraph_2forTags";
        public const string Reports_NotDeliveredItemsReport_Text_Paragraph_1 = "Reports_NotDeliveredItemsReport_Text_Paragraph_1";
        public const string SentToSupplierDate = "SentToSupplierDate";
        public const string SupplierQuality_Header = "SupplierQuality_Header";
        /// <summary>
        /// TimePeriod_Last12Months, TimePeriod_LastMonth, TimePeriod_LastQuarter,
        /// TimePeriod_LastYear and TimePeriod_ThisYear have no suffix. The digits in Last12Months
        /// are only part of the key text.
        /// </summary>
        public const string TimePeriod_Last12Months = "TimePeriod_Last12Months";
        public const string TimePeriod_LastMonth = "TimePeriod_LastMonth";
        public const string TimePeriod_LastQuarter = "TimePeriod_LastQuarter";
        public const string TimePeriod_LastYear = "TimePeriod_LastYear";
        public const string TimePeriod_ThisYear = "TimePeriod_ThisYear";
        public const string Trend = "Trend";
        public const string Unavailable = "Unavailable";
        /// <summary>
        /// Error_CannotMatchItemWithCode and Error_MultipleItemsForCode cover no match and more
        /// than one match with separate keys.
        /// </summary>
        public const string Error_CannotMatchItemWithCode = "Error_CannotMatchItemWithCode";
        public const string Error_MultipleItemsForCode = "Error_MultipleItemsForCode";
        public const string Notification_Item_Updated = "Notification_Item_Updated";
        public const string TimePeriod_Label = "TimePeriod_Label";
        /// <summary>
        /// Confirmation_ItemImportSemiSuccessful, Confirmation_ItemImportSuccessful and
        /// Confirmation_ItemImportUnsuccessful give one key per import outcome; the caller picks
        /// one.
        /// </summary>
        public const string Confirmation_ItemImportSemiSuccessful = "Confirmation_ItemImportSemiSuccessful";
        public const string Confirmation_ItemImportSuccessful = "Confirmation_ItemImportSuccessful";
        public const string Confirmation_ItemImportUnsuccessful = "Confirmation_ItemImportUnsuccessful";
        /// <summary>
        /// Error_UnknownShopItemCode and Error_UnknownSupplierItemCode differ only in Shop versus
        /// Supplier.
        /// </summary>
        public const string Error_UnknownShopItemCode = "Error_UnknownShopItemCode";
        public const string Error_UnknownSupplierItemCode = "Error_UnknownSupplierItemCode";
        public const string Notification_NotAvailableItemsInSO = "Notification_NotAvailableItemsInSO";
        public const string Error_CannotOrderNotAvailableItems = "Error_CannotOrderNotAvailableItems";
        public const string Error = "Error";
        /// <summary>
        /// ImportItemData_Description1, ImportItemData_Description2 and ImportItemData_Description3
        /// put the number straight after Description, while the report keys use _Paragraph_ and a
        /// number. The numbering style differs by key family.
        /// </summary>
        public const string ImportItemData_Description1 = "ImportItemData_Description1";
        public const string ImportItemData_Description2 = "ImportItemData_Description2";
        public const string ImportItemData_Description3 = "ImportItemData_Description3";
        public const string ImportItemData_ExelRow = "ImportItemData_ExelRow";
        public const string ImportItemData_SelectResults = "ImportItemData_SelectResults";
        /// <summary>
        /// OrderInfo_Short and OrderInfo_Header are separate keys. ShipToLocation_Header,
        /// ValidFrom_Header and ValidTo_Header follow as unrelated captions.
        /// </summary>
        public const string OrderInfo_Short = "OrderInfo_Short";
        public const string ShipToLocation_Header = "ShipToLocation_Header";
        public const string ValidFrom_Header = "ValidFrom_Header";
        public const string ValidTo_Header = "ValidTo_Header";
        /// <summary>
        /// ConfirmedBy_Label and ConfirmedOn are looked up separately, and each has a matching
        /// Error_CannotUpdate key just below.
        /// </summary>
        public const string ConfirmedBy_Label = "ConfirmedBy_Label";
        public const string ConfirmedOn = "ConfirmedOn";
        public const string Error_CannotUpdateConfirmDate = "Error_CannotUpdateConfirmDate";
        public const string Error_CannotUpdateConfirmedBy = "Error_CannotUpdateConfirmedBy";
        public const string Invoices = "Invoices";
        /// <summary>
        /// ItemTurnoverStatistics_Header, SalesStatistics_Header and StockLevelsMovement_Header are
        /// separate captions. They are unrelated to the Statistics key above.
        /// </summary>
        public const string ItemTurnoverStatistics_Header = "ItemTurnoverStatistics_Header";
        public const string SalesStatistics_Header = "SalesStatistics_Header";
        public const string SetBuyingConditions_Header = "SetBuyingConditions_Header";
        public const string SetDeliveryDate_Description = "SetDeliveryDate_Description";
        public const string StockLevelsMovement_Header = "StockLevelsMovement_Header";
        public const string StockStatusReorderLevel = "StockStatusReorderLevel";
        /// <summary>
        /// DeliveryTimeForItem_Header and DeliveryTimeForItem_Label are a header/label pair, with
        /// no link to DeliveryTime_Label.
        /// </summary>
        public const string DeliveryTimeForItem_Header = "DeliveryTimeForItem_Header";
        public const string DeliveryTimeForItem_Label = "DeliveryTimeForItem_Label";
        public const string Notification_BlockPricesTimeframeNotApplicable = "Notification_BlockPricesTimeframeNotApplicable";
        public const string Reopen = "Reopen";
        /// <summary>
        /// The SystemReport_ keys give one key per report name. A new report name needs a new
        /// constant.
        /// </summary>
        public const string SystemReport_BuyingVolumeBySupplier = "SystemReport_BuyingVolumeBySupplier";
        public const string SystemReport_TurnoverByCategory = "SystemReport_TurnoverByCategory";
        public const string SystemReport_TurnoverByItem = "SystemReport_TurnoverByItem";
        public const string SystemReport_TurnoverByPaymentType = "SystemReport_TurnoverByPaymentType";
        public const string SystemReport_TurnoverBySalesChannel = "SystemReport_TurnoverBySalesChannel";
        public const string SystemReport_TurnoverByShippingCountry = "SystemReport_TurnoverByShippingCountry";
        public const string SystemReport_TurnoverBySupplier = "SystemReport_TurnoverBySupplier";
        public const string SystemReport_TurnoverOverview = "SystemReport_TurnoverOverview";
        public const string SystemReport_TurnoverOverviewBySuppliers = "SystemReport_TurnoverOverviewBySuppliers";
        /// <summary>
        /// Validation_EDDMissing uses the three letters as they stand. It is separate from
        /// Validation_EndDateMissing above.
        /// </summary>
        public const string Validation_EDDMissing = "Validation_EDDMissing";
        /// <summary>
        /// Error_UnauthorizedAccessDescription, Error_UnauthorizedAccessHeader and
        /// Error_UnauthorizedAccessTitle mirror the page-not-found three. The forbidden-URL pair
        /// further down has only Description and Title, with no Header key.
        /// </summary>
        public const string Error_UnauthorizedAccessDescription = "Error_UnauthorizedAccessDescription";
        public const string Error_UnauthorizedAccessHeader = "Error_UnauthorizedAccessHeader";
        public const string Error_UnauthorizedAccessTitle = "Error_UnauthorizedAccessTitle";
        public const string Notification_MinOrderAmountNotReachedSurchargeNotSet = "Notification_MinOrderAmountNotReachedSurchargeNotSet";
        public const string Notification_MinOrderAmountReachedSurchargeNotSet = "Notification_MinOrderAmountReachedSurchargeNotSet";
        public const string Validation_InvalidOrderlineForSupplierOrder = "Validation_InvalidOrderlineForSupplierOrder";
        public const string Login_InstallationIssue = "Login_InstallationIssue";
        /// <summary>
        /// NoteTitle_SupplierDeactivated and NoteTitle_SupplierLocked are separate from NoteTitle
        /// above and from NoteTitle_OfferLost further down.
        /// </summary>
        public const string NoteTitle_SupplierDeactivated = "NoteTitle_SupplierDeactivated";
        public const string NoteTitle_SupplierLocked = "NoteTitle_SupplierLocked";
        public const string SOSProfiles_SelectProfile = "SOSProfiles_SelectProfile";
        /// <summary>
        /// SupplierID_Change is distinct from SupplierID and SupplierID_Short. Each of the three is
        /// a separate entry.
        /// </summary>
        public const string SupplierID_Change = "SupplierID_Change";
        public const string Validation_OrderLineLocation_MissingLocation = "Validation_OrderLineLocation_MissingLocation";
        public const string ZIPCodeAndCity = "ZIPCodeAndCity";
        public const string ExportToHtml = "ExportToHtml";
        public const string ExportToMht = "ExportToMht";
        public const string ExportToText = "ExportToText";
        public const string ExportToXls = "ExportToXls";
        public const string ExportToXlsx = "ExportToXlsx";
        /// <summary>
        /// Error_CannotUpdateObject is a general update error, separate from every field-specific
        /// Error_CannotUpdate key.
        /// </summary>
        public const string Error_CannotUpdateObject = "Error_CannotUpdateObject";
        public const string Validation_MaximumTwoDecimalPlaces = "Validation_MaximumTwoDecimalPlaces";
        public const string Validation_PositiveWithMaximumFourDecimalPlaces = "Validation_PositiveWithMaximumFourDecimalPlaces";
        /// <summary>
        /// Error_AjaxError is only a key name; the text shown comes from its entry.
        /// </summary>
        public const string Error_AjaxError = "Error_AjaxError";
        public const string Notification_UnavailableAndDuplicatedItems = "Notification_UnavailableAndDuplicatedItems";
        public const string Notification_UnavailableItems = "Notification_UnavailableItems";
        public const string Validation_BrowserSupport = "Validation_BrowserSupport";
        public const string Validation_WrongClientId = "Validation_WrongClientId";
        public const string Error_ForbiddenURLDescription = "Error_ForbiddenURLDescription";
        public const string Error_ForbiddenURLTitle = "Error_ForbiddenURLTitle";
        /// <summary>
        /// ItemCode_Add, ItemCode_Add_NotAllowed and ItemCode_Edit nest a second underscore. The
        /// value is still the full identifier.
        /// </summary>
        public const string ItemCode_Add = "ItemCode_Add";
        public const string ItemCode_Add_NotAllowed = "ItemCode_Add_NotAllowed";
        public const string ItemCode_Edit = "ItemCode_Edit";
        /// <summary>
        /// ItemSupplierName_LastUpdated and ItemSupplierPrice_LastUpdated have a third sibling,
        /// ItemSupplierCode_LastUpdated, declared further down.
        /// </summary>
        public const string ItemSupplierName_LastUpdated = "ItemSupplierName_LastUpdated";
        public const string ItemSupplierPrice_LastUpdated = "ItemSupplierPrice_LastUpdated";
        /// <summary>
        /// The AdvancedSearch_ keys give one key per criterion and are distinct from the bare
        /// AdvancedSearch. Range_From and Range_To below are shared range captions.
        /// </summary>
        public const string AdvancedSearch_ClickToAddStatus = "AdvancedSearch_ClickToAddStatus";
        public const string AdvancedSearch_Item = "AdvancedSearch_Item";
        public const string AdvancedSearch_ItemsDueForDeliveryDate = "AdvancedSearch_ItemsDueForDeliveryDate";
        public const string AdvancedSearch_ItemsEstimatedDeliveryDate = "AdvancedSearch_ItemsEstimatedDeliveryDate";
        public const string AdvancedSearch_ItemsNoDeliveryDate = "AdvancedSearch_ItemsNoDeliveryDate";
        public const string AdvancedSearch_OrderDate = "AdvancedSearch_OrderDate";
        public const string AdvancedSearch_OrderNumber = "AdvancedSearch_OrderNumber";
        public const string AdvancedSearch_OrderStatus = "AdvancedSearch_OrderStatus";
        public const string Range_From = "Range_From";
        public const string Range_To = "Range_To";
        /// <summary>
        /// Disabled and Enabled, Filter and Filtered are pairs of separate single-word keys.
        /// </summary>
        public const string Disabled = "Disabled";
        public const string Enabled = "Enabled";
        public const string Filter = "Filter";
        public const string Notification_SelectedItemNotFound = "Notification_SelectedItemNotFound";
        public const string Filtered = "Filtered";
        /// <summary>
        /// Administration, AssignedSuppliers, AssignedSuppliers_Header, ExportTemplates and Name
        /// are general keys. AssignedSuppliers and AssignedSuppliers_Header differ only by the
        /// suffix.
        /// </summary>
        public const string Administration = "Administration";
        public const string AssignedSuppliers = "AssignedSuppliers";
        public const string AssignedSuppliers_Header = "AssignedSuppliers_Header";
        public const string ExportTemplates = "ExportTemplates";
        public const string Name = "Name";
        /// <summary>
        /// Inside this class body, the simple name System refers to this constant, not to the
        /// System namespace, because C# looks up members of the enclosing type before namespaces.
        /// Code added here that needs the namespace must write global::System.
        /// </summary>
        public const string System = "System";
        /// <summary>
        /// The Templates_, Template_ and Validation_Templates_ keys use three prefix forms.
        /// Searching for one form finds only part of the template keys.
        /// </summary>
        public const string Templates_AddNewTemplate = "Templates_AddNewTemplate";
        public const string Templates_Supplier_OrderTemplate = "Templates_Supplier_OrderTemplate";
        public const string Templates_TemplateFile = "Templates_TemplateFile";
        public const string Template_Administration = "Template_Administration";
        public const string Template_DeleteFailed = "Template_DeleteFailed";
        public const string Template_DeleteSuccess = "Template_DeleteSuccess";
        public const string Template_Error = "Template_Error";
        public const string Template_SaveSuccess = "Template_SaveSuccess";
        public const string Validation_Templates_CannotDeleteSystemTemplates = "Validation_Templates_CannotDeleteSystemTemplates";
        public const string Validation_Templates_RemoveAssignedSuppliers = "Validation_Templates_RemoveAssignedSuppliers";
        public const string Validation_Templates_SpecifyFile = "Validation_Templates_SpecifyFile";
        public const string Validation_Templates_WrongFileType = "Validation_Templates_WrongFileType";
        /// <summary>
        /// Confirmation_DeleteTemplate has the same form as the other delete confirmations but is
        /// its own key.
        /// </summary>
        public const string Confirmation_DeleteTemplate = "Confirmation_DeleteTemplate";
        /// <summary>
        /// DetailPane_Toggle is distinct from HideDetailPane and ShowDetailPane above; all three
        /// are separate entries.
        /// </summary>
        public const string DetailPane_Toggle = "DetailPane_Toggle";
        /// <summary>
        /// The Email_ keys are separate from the bare Email above. Email_Cc, Email_From and
        /// Email_To each have a Validation twin, and Email_Validation is a fourth, general message.
        /// </summary>
        public const string Email_OrderNrAndSupplier_Title = "Email_OrderNrAndSupplier_Title";
        public const string Email_SendFileAsAttachment = "Email_SendFileAsAttachment";
        public const string Email_SupplierOrder_SubjectField = "Email_SupplierOrder_SubjectField";
        /// <summary>
        /// Send and Supplier_EmailOrders are independent keys even though both touch sending.
        /// </summary>
        public const string Send = "Send";
        public const string Supplier_EmailOrders = "Supplier_EmailOrders";
        public const string Templates_AddTemplateFile = "Templates_AddTemplateFile";
        public const string Templates_DownloadTemplateToEdit = "Templates_DownloadTemplateToEdit";
        public const string Templates_ReplaceTemplate = "Templates_ReplaceTemplate";
        public const string Templates_SupplierOrderTemplates = "Templates_SupplierOrderTemplates";
        /// <summary>
        /// Error_SendMail and Error_SetSentToSupplierDate are separate failures with separate keys.
        /// Error_SetSentToCustomerDate, further down, is the customer form.
        /// </summary>
        public const string Error_SendMail = "Error_SendMail";
        public const string Error_SetSentToSupplierDate = "Error_SetSentToSupplierDate";
        public const string Email_Attachment = "Email_Attachment";
        public const string Email_Body = "Email_Body";
        public const string Email_Cc = "Email_Cc";
        public const string Email_CcValidation = "Email_CcValidation";
        public const string Email_From = "Email_From";
        public const string Email_FromValidation = "Email_FromValidation";
        public const string Email_Subject = "Email_Subject";
        public const string Email_TemplateChangesSavedSuccessfully = "Email_TemplateChangesSavedSuccessfully";
        public const string Email_To = "Email_To";
        public const string Email_ToValidation = "Email_ToValidation";
        public const string Email_Validation = "Email_Validation";
        public const string Templates_TemplateRequired = "Templates_TemplateRequired";
        public const string Email_SentSuccessfully = "Email_SentSuccessfully";
        public const string Templates_DescriptionText = "Templates_DescriptionText";
        public const string Templates_WindowsDesktopClient = "Templates_WindowsDesktopClient";
        /// <summary>
        /// ExportItems_Header, ExportItems_ProgressDescription, ItemExport_ConfirmationMessage and
        /// ItemExport_LimitMessage use two stem orders, ExportItems and ItemExport.
        /// </summary>
        public const string ExportItems_Header = "ExportItems_Header";
        public const string ExportItems_ProgressDescription = "ExportItems_ProgressDescription";
        public const string ItemExport_ConfirmationMessage = "ItemExport_ConfirmationMessage";
        public const string ItemExport_LimitMessage = "ItemExport_LimitMessage";
        public const string ManageFields = "ManageFields";
        public const string Templates = "Templates";
        /// <summary>
        /// OfferStatus_Lost, OfferStatus_New, OfferStatus_Off and OfferStatus_Won are declared
        /// alphabetically. The bare Lost and Won further down are separate keys.
        /// </summary>
        public const string OfferStatus_Lost = "OfferStatus_Lost";
        public const string OfferStatus_New = "OfferStatus_New";
        public const string OfferStatus_Off = "OfferStatus_Off";
        public const string OfferStatus_Won = "OfferStatus_Won";
        /// <summary>
        /// OfferType_B2B and OfferType_B2C are the only OfferType_ value keys. OfferType itself is
        /// the caption key.
        /// </summary>
        public const string OfferType_B2B = "OfferType_B2B";
        public const string OfferType_B2C = "OfferType_B2C";
        /// <summary>
        /// OfferManagment is used exactly as spelled, like every other key.
        /// </summary>
        public const string OfferManagment = "OfferManagment";
        /// <summary>
        /// Notification_Offer_NotSaved and Notification_Offer_Saved repeat the save-outcome pair
        /// for offers.
        /// </summary>
        public const string Notification_Offer_NotSaved = "Notification_Offer_NotSaved";
        public const string Notification_Offer_Saved = "Notification_Offer_Saved";
        public const string Customer = "Customer";
        public const string NewOffer_Header = "NewOffer_Header";
        public const string OfferType = "OfferType";
        public const string Offer_ListCaption = "Offer_ListCaption";
        public const string Customer_ListCaption = "Customer_ListCaption";
        public const string Customers = "Customers";
        public const string Owner = "Owner";
        public const string CreateNewOffer_Header = "CreateNewOffer_Header";
        public const string CreateNewOfferFor_Header = "CreateNewOfferFor_Header";
        public const string Offers = "Offers";
        /// <summary>
        /// OfferCompletedDate, OfferFollowUpDate and the other Offer-prefixed field keys have no
        /// underscore. OfferValidUntil and OfferValidUntil_Header are a bare/header pair.
        /// </summary>
        public const string OfferCompletedDate = "OfferCompletedDate";
        public const string OfferFollowUpDate = "OfferFollowUpDate";
        public const string OfferGrossTotal = "OfferGrossTotal";
        public const string OfferNetTotal = "OfferNetTotal";
        public const string OfferNumber_short = "OfferNumber_short";
        public const string OfferOfferedDate = "OfferOfferedDate";
        public const string OfferTitle = "OfferTitle";
        public const string OfferValidUntil = "OfferValidUntil";
        public const string OfferValidUntil_Header = "OfferValidUntil_Header";
        /// <summary>
        /// Confirmation_ChangeOfferStatus, Confirmation_ChangeOfferStatusToWon and
        /// Confirmation_ChangeOfferStatusUnsaved are three separate questions; the caller picks
        /// one.
        /// </summary>
        public const string Confirmation_ChangeOfferStatus = "Confirmation_ChangeOfferStatus";
        public const string Confirmation_ChangeOfferStatusToWon = "Confirmation_ChangeOfferStatusToWon";
        public const string Confirmation_ChangeOfferStatusUnsaved = "Confirmation_ChangeOfferStatusUnsaved";
        public const string Confirmation_DeleteOffer = "Confirmation_DeleteOffer";
        public const string DeleteOffer_Header = "DeleteOffer_Header";
        public const string Lost = "Lost";
        public const string SetOfferStatus_Header = "SetOfferStatus_Header";
        public const string Won = "Won";
        /// <summary>
        /// BillingInformation_Header, NoteForCustomer_Header, OfferInfo_Header and
        /// SellingConditions_Header are captions. FreeOfShippingLimit and ShippingCosts are field
        /// keys.
        /// </summary>
        public const string BillingInformation_Header = "BillingInformation_Header";
        public const string FreeOfShippingLimit = "FreeOfShippingLimit";
        public const string NoteForCustomer_Header = "NoteForCustomer_Header";
        public const string OfferInfo_Header = "OfferInfo_Header";
        public const string OfferLocation = "OfferLocation";
        public const string OfferShippingLocation = "OfferShippingLocation";
        public const string PaymentType = "PaymentType";
        public const string SellingConditions_Header = "SellingConditions_Header";
        public const string ShippingCosts = "ShippingCosts";
        public const string ShippingInformatiln_Header = "ShippingInformatiln_Header";
        public const string ShippingVendor = "ShippingVendor";
        public const string AccountOwner = "AccountOwner";
        /// <summary>
        /// Validation_DateSmallerThanToday is a single message key. The date comparison itself
        /// happens outside this class.
        /// </summary>
        public const string Validation_DateSmallerThanToday = "Validation_DateSmallerThanToday";
        public const string Offer = "Offer";
        public const string Offered = "Offered";
        /// <summary>
        /// OfferGrossAmountToPay and OfferNetAmountToPay each have _Header twins. Gross and net
        /// keys never share an entry.
        /// </summary>
        public const string OfferGrossAmountToPay = "OfferGrossAmountToPay";
        public const string OfferNetAmountToPay = "OfferNetAmountToPay";
        public const string OfferGrossAmountToPay_Header = "OfferGrossAmountToPay_Header";
        public const string OfferNetAmountToPay_Header = "OfferNetAmountToPay_Header";
        public const string OfferVatAmount = "OfferVatAmount";
        /// <summary>
        /// DiscountGross, DiscountNet, GrossPrice_Header, NetPrice_Header, TotalGross and TotalNet
        /// keep gross and net apart throughout, with one key per side.
        /// </summary>
        public const string DiscountGross = "DiscountGross";
        public const string DiscountNet = "DiscountNet";
        public const string GrossPrice_Header = "GrossPrice_Header";
        public const string NetPrice_Header = "NetPrice_Header";
        public const string TotalGross = "TotalGross";
        public const string TotalNet = "TotalNet";
        public const string ItemSupplierCode_LastUpdated = "ItemSupplierCode_LastUpdated";
        public const string OfferLines = "OfferLines";
        public const string OfferFinalPriceGrosse = "OfferFinalPriceGrosse";
        public const string OfferFinalPriceNet = "OfferFinalPriceNet";
        public const string VatRate_Header = "VatRate_Header";
        /// <summary>
        /// BaseUnitMeasurementType_Kilos, BaseUnitMeasurementType_Litres and
        /// BaseUnitMeasurementType_MetresSquared are declared together, while
        /// BaseUnitMeasurementType_None comes after ItemDescription and ItemTradingUnit.
        /// Declaration order does not group these values.
        /// </summary>
        public const string BaseUnitMeasurementType_Kilos = "BaseUnitMeasurementType_Kilos";
        public const string BaseUnitMeasurementType_Litres = "BaseUnitMeasurementType_Litres";
        public const string BaseUnitMeasurementType_MetresSquared = "BaseUnitMeasurementType_MetresSquared";
        public const string ItemBaseUnitMeasurementType = "ItemBaseUnitMeasurementType";
        public const string ItemDescription = "ItemDescription";
        public const string ItemTradingUnit = "ItemTradingUnit";
        public const string BaseUnitMeasurementType_None = "BaseUnitMeasurementType_None";
        /// <summary>
        /// Loading, OfferCustomerNameOrEmail and OfferNumber are independent. OfferNumber and
        /// OfferNumber_short differ in a lower-case suffix.
        /// </summary>
        public const string Loading = "Loading";
        public const string OfferCustomerNameOrEmail = "OfferCustomerNameOrEmail";
        public const string OfferNumber = "OfferNumber";
        /// <summary>
        /// Error_FailedToResolveReportingEndpoint holds only the key name; no endpoint address
        /// appears here.
        /// </summary>
        public const string Error_FailedToResolveReportingEndpoint = "Error_FailedToResolveReportingEndpoint";
        public const string General_ViewModelAttribute_Error_StringLenghtOutOfRange = "General_ViewModelAttribute_Error_StringLenghtOutOfRange";
        public const string Validation_CantBeUpdated = "Validation_CantBeUpdated";
        public const string Offer_ExportFileName = "Offer_ExportFileName";
        /// <summary>
        /// DefaultValue_Slash holds the text "DefaultValue_Slash", not a slash character. Whatever
        /// it shows comes from its entry.
        /// </summary>
        public const string DefaultValue_Slash = "DefaultValue_Slash";
        public const string Error_EmptyOfferline = "Error_EmptyOfferline";
        public const string PositionIndex_Header = "PositionIndex_Header";
        /// <summary>
        /// AmountType, AmountType_Net and AmountType_Gross follow a caption-plus-values layout.
        /// ShippingCostVatType and ShippingCostVatType_Average follow the same layout.
        /// </summary>
        public const string AmountType = "AmountType";
        public const string AmountType_Net = "AmountType_Net";
        public const string AmountType_Gross = "AmountType_Gross";
        public const string LinesTotal = "LinesTotal";
        public const string ShippingCostVatType = "ShippingCostVatType";
        public const string ShippingCostVatType_Average = "ShippingCostVatType_Average";
        public const string ImportItemData_ImportProgress = "ImportItemData_ImportProgress";
        /// <summary>
        /// The offer error keys from Error_CannotAddOfferLines onward give one key per offer field,
        /// such as Error_CannotUpdateOfferIban. A new offer field that needs a message needs a new
        /// constant.
        /// </summary>
        public const string Error_CannotAddOfferLines = "Error_CannotAddOfferLines";
        public const string Error_CannotChangeOfferStatus = "Error_CannotChangeOfferStatus";
        public const string Error_CannotDeleteOfferLines = "Error_CannotDeleteOfferLines";
        public const string Error_CannotUpdateOfferAccountOwner = "Error_CannotUpdateOfferAccountOwner";
        public const string Error_CannotUpdateOfferBic = "Error_CannotUpdateOfferBic";
        public const string Error_CannotUpdateOfferBillingAddress = "Error_CannotUpdateOfferBillingAddress";
        public const string Error_CannotUpdateOfferBillingLocation = "Error_CannotUpdateOfferBillingLocation";
        public const string Error_CannotUpdateOfferCustomer = "Error_CannotUpdateOfferCustomer";
        public const string Error_CannotUpdateOfferDeliveryLocation = "Error_CannotUpdateOfferDeliveryLocation";
        public const string Error_CannotUpdateOfferDiscountAmount = "Error_CannotUpdateOfferDiscountAmount";
        public const string Error_CannotUpdateOfferDiscountAmountGross = "Error_CannotUpdateOfferDiscountAmountGross";
        public const string Error_CannotUpdateOfferDiscountAmountNet = "Error_CannotUpdateOfferDiscountAmountNet";
        public const string Error_CannotUpdateOfferDiscountPercent = "Error_CannotUpdateOfferDiscountPercent";
        public const string Error_CannotUpdateOfferDiscountType = "Error_CannotUpdateOfferDiscountType";
        public const string Error_CannotUpdateOfferFreeOfShippingLimit = "Error_CannotUpdateOfferFreeOfShippingLimit";
        public const string Error_CannotUpdateOfferGrossAmountToPay = "Error_CannotUpdateOfferGrossAmountToPay";
        public const string Error_CannotUpdateOfferGrossTotalAmount = "Error_CannotUpdateOfferGrossTotalAmount";
        public const string Error_CannotUpdateOfferIban = "Error_CannotUpdateOfferIban";
        public const string Error_CannotUpdateOfferLineFinalPriceNet = "Error_CannotUpdateOfferLineFinalPriceNet";
        public const string Error_CannotUpdateOfferLinePriceGross = "Error_CannotUpdateOfferLinePriceGross";
        public const string Error_CannotUpdateOfferLinePriceNet = "Error_CannotUpdateOfferLinePriceNet";
        public const string Error_CannotUpdateOfferLineTotalAmountGross = "Error_CannotUpdateOfferLineTotalAmountGross";
        public const string Error_CannotUpdateOfferLineTotalAmountNet = "Error_CannotUpdateOfferLineTotalAmountNet";
        public const string Error_CannotUpdateOfferLineVat = "Error_CannotUpdateOfferLineVat";
        public const string Error_CannotUpdateOfferNetAmountToPay = "Error_CannotUpdateOfferNetAmountToPay";
        public const string Error_CannotUpdateOfferNetTotalAmount = "Error_CannotUpdateOfferNetTotalAmount";
        public const string Error_CannotUpdateOfferNumber = "Error_CannotUpdateOfferNumber";
        public const string Error_CannotUpdateOfferOwner = "Error_CannotUpdateOfferOwner";
        public const string Error_CannotUpdateOfferPaymentTypeId = "Error_CannotUpdateOfferPaymentTypeId";
        public const string Error_CannotUpdateOfferShippingAddress = "Error_CannotUpdateOfferShippingAddress";
        public const string Error_CannotUpdateOfferShippingCost = "Error_CannotUpdateOfferShippingCost";
        public const string Error_CannotUpdateOfferShippingCostGross = "Error_CannotUpdateOfferShippingCostGross";
        public const string Error_CannotUpdateOfferShippingCostVatType = "Error_CannotUpdateOfferShippingCostVatType";
        public const string Error_CannotUpdateOfferShippingVendorId = "Error_CannotUpdateOfferShippingVendorId";
        public const string Error_CannotUpdateOfferTitle = "Error_CannotUpdateOfferTitle";
        public const string Error_CannotUpdateOfferType = "Error_CannotUpdateOfferType";
        public const string Error_CannotUpdateOfferValidUntil = "Error_CannotUpdateOfferValidUntil";
        public const string Error_CannotUpdateOfferVat = "Error_CannotUpdateOfferVat";
        public const string Error_CannotUpdateOfferVatAmount = "Error_CannotUpdateOfferVatAmount";
        public const string Error_CannotUpdateOfferNoteForCustomer = "Error_CannotUpdateOfferNoteForCustomer";
        public const string Error_CannotUpdateOfferShippingCostNet = "Error_CannotUpdateOfferShippingCostNet";
        /// <summary>
        /// Confirmation_LostStatus_Text and Title_LostStatus_Text split the lost-status dialog into
        /// two keys. NoteTitle_OfferLost is a third.
        /// </summary>
        public const string Confirmation_LostStatus_Text = "Confirmation_LostStatus_Text";
        public const string NoteTitle_OfferLost = "NoteTitle_OfferLost";
        public const string Error_SaveOfferChangesFirst = "Error_SaveOfferChangesFirst";
        public const string Title_LostStatus_Text = "Title_LostStatus_Text";
        /// <summary>
        /// BIC and IBAN are bare keys, distinct from Shop_BIC and Shop_IBAN further down.
        /// </summary>
        public const string BIC = "BIC";
        public const string IBAN = "IBAN";
        /// <summary>
        /// Validation_MustBeAlphanumericNoSpaces and Notification_ItemCodeIsAlreadyInUse are
        /// separate checks with separate messages.
        /// </summary>
        public const string Validation_MustBeAlphanumericNoSpaces = "Validation_MustBeAlphanumericNoSpaces";
        public const string Notification_ItemCodeIsAlreadyInUse = "Notification_ItemCodeIsAlreadyInUse";
        public const string Error_SetSentToCustomerDate = "Error_SetSentToCustomerDate";
        /// <summary>
        /// Email_Offer_SubjectField and Email_OfferNrAndCustomer_Title match the supplier-order
        /// e-mail keys in form but are their own entries.
        /// </summary>
        public const string Email_Offer_SubjectField = "Email_Offer_SubjectField";
        public const string Email_OfferNrAndCustomer_Title = "Email_OfferNrAndCustomer_Title";
        /// <summary>
        /// Warning_SOS_AlreadyExists is the one Warning_ key; the prefix is only key text.
        /// SOSHasExpired, SOSContinue, SOSRecalculate and SOSAddSuggestedItemsAnyway follow as
        /// separate keys.
        /// </summary>
        public const string Warning_SOS_AlreadyExists = "Warning_SOS_AlreadyExists";
        public const string SOSHasExpired = "SOSHasExpired";
        public const string SOSExcludeSuppliersWithZeroPrice = "SOSExcludeSuppliersWithZeroPrice";
        public const string DiscountType_AutomaticPercent = "DiscountType_AutomaticPercent";
        public const string SOSContinue = "SOSContinue";
        public const string SOSRecalculate = "SOSRecalculate";
        public const string SOSAddSuggestedItemsAnyway = "SOSAddSuggestedItemsAnyway";
        /// <summary>
        /// SOSStockTurnoverSalesForLast, SOSSalesPerDayForLast and SOSSalesForLastXDays differ in
        /// wording. Each resolves on its own.
        /// </summary>
        public const string SOSStockTurnoverSalesForLast = "SOSStockTurnoverSalesForLast";
        public const string SOSSalesPerDayForLast = "SOSSalesPerDayForLast";
        public const string SOSConsiderReorderLevel = "SOSConsiderReorderLevel";
        public const string SOSSalesForLastXDays = "SOSSalesForLastXDays";
        /// <summary>
        /// ItemNote_Header, OrderDate_Header, OrderNumber_Header, PaymentType_Header,
        /// PicklistNumber_Header and PicklistQuantity_Header are captions. OrderDate_Header differs
        /// from the bare OrderDate.
        /// </summary>
        public const string ItemNote_Header = "ItemNote_Header";
        public const string OrderDate_Header = "OrderDate_Header";
        public const string OrderNumber_Header = "OrderNumber_Header";
        public const string PaymentType_Header = "PaymentType_Header";
        public const string PicklistNumber_Header = "PicklistNumber_Header";
        public const string PicklistQuantity_Header = "PicklistQuantity_Header";
        public const string Confirmation_OrderLineNotAvailable = "Confirmation_OrderLineNotAvailable";
        public const string CustomerOrderLines = "CustomerOrderLines";
        public const string SetOrderLineToNotAvailable = "SetOrderLineToNotAvailable";
        /// <summary>
        /// OnPicklist_All, OnPicklist_None and OnPicklist_Partially are value keys under
        /// OnPicklist_Header, with one key per state.
        /// </summary>
        public const string OnPicklist_All = "OnPicklist_All";
        public const string OnPicklist_Header = "OnPicklist_Header";
        public const string OnPicklist_None = "OnPicklist_None";
        public const string OnPicklist_Partially = "OnPicklist_Partially";
        /// <summary>
        /// AddNewCustomer_Header, CustomerNumber_Label, NewCustomer_Header and Number_Short are
        /// independent. Number_Short is not tied to any one number field.
        /// </summary>
        public const string AddNewCustomer_Header = "AddNewCustomer_Header";
        public const string CustomerNumber_Label = "CustomerNumber_Label";
        public const string NewCustomer_Header = "NewCustomer_Header";
        public const string Number_Short = "Number_Short";
        /// <summary>
        /// The ItemBatchChangeData_ keys give one key per field that can be changed in a batch.
        /// ItemBatchChangeData_SaveMessage and ItemBatchChangeData_ItemObjectSaveMessage, declared
        /// later, are separate.
        /// </summary>
        public const string ItemListBatchChangeDataDialog_Title = "ItemListBatchChangeDataDialog_Title";
        public const string Street = "Street";
        public const string ItemBatchChangeData_Location = "ItemBatchChangeData_Location";
        public const string ItemBatchChangeData_PackingUnit = "ItemBatchChangeData_PackingUnit";
        public const string ItemBatchChangeData_ReorderLevel = "ItemBatchChangeData_ReorderLevel";
        public const string ItemBatchChangeData_Status = "ItemBatchChangeData_Status";
        public const string ItemBatchChangeData_TargetStock = "ItemBatchChangeData_TargetStock";
        /// <summary>
        /// Heading_Stock uses a Heading_ prefix found nowhere else. The prefix is only key text.
        /// </summary>
        public const string Heading_Stock = "Heading_Stock";
        public const string Shop = "Shop";
        public const string None = "None";
        public const string ItemsToolbarIconBatchUpdate = "ItemsToolbarIconBatchUpdate";
        /// <summary>
        /// ImputedSupplierPrice_Label and the OfferMargin keys are independent.
        /// OfferMarginImputedPrice differs from ImputedSupplierPrice_Label.
        /// </summary>
        public const string ImputedSupplierPrice_Label = "ImputedSupplierPrice_Label";
        public const string NoteTitle_OfferMaximumMarginReached = "NoteTitle_OfferMaximumMarginReached";
        public const string Offer_DetailMaximumThresholdReachedDialogTitle = "Offer_DetailMaximumThresholdReachedDialogTitle";
        public const string Confirmation_WonStatusMaximumMarginReached_Text = "Confirmation_WonStatusMaximumMarginReached_Text";
        /// <summary>
        /// Validation_MediumMarginThresholdLowerThanLowestMarginThreshold is the message for one
        /// comparison. The comparison itself happens outside this class.
        /// </summary>
        public const string Validation_MediumMarginThresholdLowerThanLowestMarginThreshold = "Validation_MediumMarginThresholdLowerThanLowestMarginThreshold";
        public const string OfferMarginInCurrency = "OfferMarginInCurrency";
        public const string OfferMarginInPercent = "OfferMarginInPercent";
        public const string OfferMarginImputedPrice = "OfferMarginImputedPrice";
        public const string OfferInfo_GridIconHeader = "OfferInfo_GridIconHeader";
        public const string CustomerService = "CustomerService";
        public const string AddNewItemPlaceholder = "AddNewItemPlaceholder";
        public const string DefaultText_SupplierField = "DefaultText_SupplierField";
        /// <summary>
        /// DisplayDatabaseAndServerName, DatabaseName, DatabaseRevisionName and LatestRelease hold
        /// their own key names, not any database or release value.
        /// </summary>
        public const string DisplayDatabaseAndServerName = "DisplayDatabaseAndServerName";
        public const string DatabaseName = "DatabaseName";
        public const string DatabaseRevisionName = "DatabaseRevisionName";
        public const string LatestRelease = "LatestRelease";
        /// <summary>
        /// Error_NoResultFound and Notification_Offer_HasInactiveItems are unrelated keys declared
        /// side by side.
        /// </summary>
        public const string Error_NoResultFound = "Error_NoResultFound";
        public const string Notification_Offer_HasInactiveItems = "Notification_Offer_HasInactiveItems";
        public const string Error_GeneralError_Mesage = "Error_GeneralError_Mesage";
        public const string Error_GeneralError_Title = "Error_GeneralError_Title";
        /// <summary>
        /// Discount_Item and Discount_Offer pair with Discount_OrderLine further down, giving one
        /// key per level at which a discount applies.
        /// </summary>
        public const string Discount_Item = "Discount_Item";
        public const string Discount_Offer = "Discount_Offer";
        public const string Validation_CustomerAlreadyExists = "Validation_CustomerAlreadyExists";
        public const string OfferShippingDate = "OfferShippingDate";
        /// <summary>
        /// Offer_ChooseTemplate_Label, Offer_ExportDialogToPDF_Title and
        /// Offer_ExportDialogToRTF_Title are separate. The PDF and RTF dialog titles never share an
        /// entry.
        /// </summary>
        public const string Offer_ChooseTemplate_Label = "Offer_ChooseTemplate_Label";
        public const string Offer_ExportDialogToPDF_Title = "Offer_ExportDialogToPDF_Title";
        public const string Offer_ExportDialogToRTF_Title = "Offer_ExportDialogToRTF_Title";
        /// <summary>
        /// Templates_AddUsersToTemplate, Templates_AssignedUsers_Header,
        /// Templates_AssignToAllUsers, Templates_AssignUsers and Validation_Templates_UserRequired
        /// are five keys for user assignment, each on its own.
        /// </summary>
        public const string Templates_AddUsersToTemplate = "Templates_AddUsersToTemplate";
        public const string Templates_AssignedUsers_Header = "Templates_AssignedUsers_Header";
        public const string Templates_AssignToAllUsers = "Templates_AssignToAllUsers";
        public const string Validation_Templates_UserRequired = "Validation_Templates_UserRequired";
        public const string Templates_AssignUsers = "Templates_AssignUsers";
        public const string Templates_ReplaceTemplate_Label = "Templates_ReplaceTemplate_Label";
        public const string CreateNewOffer = "CreateNewOffer";
        public const string NameCompany = "NameCompany";
        /// <summary>
        /// Templates_DescriptionTextParOne and Templates_DescriptionTextParTwo spell their numbers
        /// as words. Templates_DescriptionText above is a separate, unnumbered key.
        /// </summary>
        public const string Templates_DescriptionTextParOne = "Templates_DescriptionTextParOne";
        public const string Templates_DescriptionTextParTwo = "Templates_DescriptionTextParTwo";
        public const string OfferLine_DiscountPercent = "OfferLine_DiscountPercent";
        /// <summary>
        /// Offer_TextForOfferDocument1, Offer_TextForOfferDocument2 and Offer_TextForOfferDocument3
        /// use a digit suffix. Offer_TextForOfferDocument_Header, further down, is separate.
        /// </summary>
        public const string Offer_TextForOfferDocument1 = "Offer_TextForOfferDocument1";
        public const string Offer_TextForOfferDocument2 = "Offer_TextForOfferDocument2";
        public const string Offer_TextForOfferDocument3 = "Offer_TextForOfferDocument3";
        public const string OfferFollowUpDate_Header = "OfferFollowUpDate_Header";
        public const string Validation_AddressIsMissing = "Validation_AddressIsMissing";
        /// <summary>
        /// Notification_Offer_NotDeleted, Notification_Offers_Deleted and
        /// Notification_Offer_Deleted repeat the singular/plural split used for supplier orders.
        /// Each form needs its own entry.
        /// </summary>
        public const string Notification_Offer_NotDeleted = "Notification_Offer_NotDeleted";
        public const string Notification_Offers_Deleted = "Notification_Offers_Deleted";
        public const string Error_CannotDeleteAllOffers = "Error_CannotDeleteAllOffers";
        public const string Confirmation_DeleteOffers_AlternativeMessage = "Confirmation_DeleteOffers_AlternativeMessage";
        public const string Confirmation_DeleteOffers = "Confirmation_DeleteOffers";
        public const string Notification_Offer_Deleted = "Notification_Offer_Deleted";
        /// <summary>
        /// AddItemSupplier_Header, NewItemCode_Header, NewOfferTemplate_Header and
        /// NewSupplierOrderTemplate_Header are separate dialog captions.
        /// </summary>
        public const string AddItemSupplier_Header = "AddItemSupplier_Header";
        public const string NewItemCode_Header = "NewItemCode_Header";
        public const string NewOfferTemplate_Header = "NewOfferTemplate_Header";
        public const string NewSupplierOrderTemplate_Header = "NewSupplierOrderTemplate_Header";
        public const string Offer_TextForOfferDocument_Header = "Offer_TextForOfferDocument_Header";
        /// <summary>
        /// CustomerServices here and CustomerService further up differ by a plural s and are two
        /// keys.
        /// </summary>
        public const string CustomerServices = "CustomerServices";
        public const string Deliveries = "Deliveries";
        public const string Inventory = "Inventory";
        public const string Payments = "Payments";
        public const string Reports = "Reports";
        /// <summary>
        /// Offer_CommentForCustomerService, Offer_LockCustomer, OfferCompletedByUser and
        /// OfferOfferedByUser mix the Offer_ and Offer prefix forms.
        /// </summary>
        public const string Offer_CommentForCustomerService = "Offer_CommentForCustomerService";
        public const string Offer_LockCustomer = "Offer_LockCustomer";
        public const string OfferCompletedByUser = "OfferCompletedByUser";
        public const string OfferOfferedByUser = "OfferOfferedByUser";
        public const string CustomerOrder_HistoryMessage = "CustomerOrder_HistoryMessage";
        public const string Shipping = "Shipping";
        public const string ControlCenter = "ControlCenter";
        /// <summary>
        /// Widget_DesktopApplications and Widget_DesktopApplications_Description are a
        /// caption/description pair.
        /// </summary>
        public const string Widget_DesktopApplications = "Widget_DesktopApplications";
        public const string Validation_LicensesExceeded = "Validation_LicensesExceeded";
        public const string POS = "POS";
        public const string Repairs = "Repairs";
        public const string VelnovioSessionRefreshed = "VelnovioSessionRefreshed";
        public const string EditStockParameters = "EditStockParameters";
        /// <summary>
        /// HelpBaseUri holds the text "HelpBaseUri", not an address, and the same goes for the
        /// _HelpPopupUri keys. Any address lives in the entry the key resolves to.
        /// </summary>
        public const string HelpBaseUri = "HelpBaseUri";
        /// <summary>
        /// The SOSParameters_ keys ending in TipId hold their own names, not identifiers of help
        /// topics. The caller resolves them like any other key.
        /// </summary>
        public const string SOSParameters_OrderLocationTipId = "SOSParameters_OrderLocationTipId";
        public const string SOSParameters_OrderSeparatelyTipId = "SOSParameters_OrderSeparatelyTipId";
        public const string SOSParameters_SummarizeLocationsTipId = "SOSParameters_SummarizeLocationsTipId";
        public const string SOSParameters_OrderOnlyTipId = "SOSParameters_OrderOnlyTipId";
        public const string SOSParameters_DeliveryAddressTipId = "SOSParameters_DeliveryAddressTipId";
        public const string SOSStep1_HelpPopupUri = "SOSStep1_HelpPopupUri";
        public const string SOSStep2_HelpPopupUri = "SOSStep2_HelpPopupUri";
        public const string SOSStep3_HelpPopupUri = "SOSStep3_HelpPopupUri";
        /// <summary>
        /// OpenHelpForTopic is a bare key, separate from the other help keys.
        /// </summary>
        public const string OpenHelpForTopic = "OpenHelpForTopic";
        public const string OpenpixiHelp = "OpenpixiHelp";
        public const string Widget_DesktopApplications_Description = "Widget_DesktopApplications_Description";
        /// <summary>
        /// Discount_OrderLine completes the Discount_ level keys begun with Discount_Item and
        /// Discount_Offer.
        /// </summary>
        public const string Discount_OrderLine = "Discount_OrderLine";
        /// <summary>
        /// LoginServerError has no underscore after Login, unlike Login_ClientId. The two spellings
        /// belong to separate keys.
        /// </summary>
        public const string LoginServerError = "LoginServerError";
        public const string velnovioHelpLatestReleaseNotes = "velnovioHelpLatestReleaseNotes";
        /// <summary>
        /// Controlling_OversoldItems, Controlling_Dashboard and the oversold-items paragraph key
        /// are separate. SOS_Items_IncludeOversold is another unrelated key.
        /// </summary>
        public const string Controlling_OversoldItems = "Controlling_OversoldItems";
        public const string Controlling_Dashboard = "Controlling_Dashboard";
        public const string Reports_OversoldItemsReport_Text_Paragraph_1 = "Reports_OversoldItemsReport_Text_Paragraph_1";
        public const string SOS_Items_IncludeOversold = "SOS_Items_IncludeOversold";
        /// <summary>
        /// ItemPrices and ItemPrices_Header are a bare/header pair, and Logistics is unrelated.
        /// </summary>
        public const string ItemPrices = "ItemPrices";
        public const string ItemPrices_Header = "ItemPrices_Header";
        public const string Logistics = "Logistics";
        /// <summary>
        /// Delivery_ExportFileName holds only its key, like the other _ExportFileName keys.
        /// </summary>
        public const string Delivery_ExportFileName = "Delivery_ExportFileName";
        public const string LastUpdated = "LastUpdated";
        public const string ChangeTemplate = "ChangeTemplate";
        public const string DeliveryInformation_Header = "DeliveryInformation_Header";
        /// <summary>
        /// Supplier_AmountDelivered, Supplier_AmountOrdered, Supplier_NumberOfItemsDelivered and
        /// Supplier_NumberOfItemsOrdered are four statistic captions, one per measure.
        /// </summary>
        public const string Supplier_AmountDelivered = "Supplier_AmountDelivered";
        public const string Supplier_AmountOrdered = "Supplier_AmountOrdered";
        public const string Supplier_NumberOfItemsDelivered = "Supplier_NumberOfItemsDelivered";
        public const string Supplier_NumberOfItemsOrdered = "Supplier_NumberOfItemsOrdered";
        public const string Templates_ChangeDeliveryTemplate = "Templates_ChangeDeliveryTemplate";
        /// <summary>
        /// The tag keys use Tags_, Header_Tag, Notification_Tag_, Assign_Tags_ and Remove_Tags_
        /// prefixes. A search for one prefix misses the rest.
        /// </summary>
        public const string Tags_DeleteTagHeader = "Tags_DeleteTagHeader";
        public const string Dialog_Confirmation_Tag_Delete = "Dialog_Confirmation_Tag_Delete";
        public const string EditTag_Header = "EditTag_Header";
        public const string Notification_Tag_Added = "Notification_Tag_Added";
        public const string Notification_Tag_Edited = "Notification_Tag_Edited";
        public const string Notification_Tag_Deleted = "Notification_Tag_Deleted";
        public const string Assign_Tags_Title = "Assign_Tags_Title";
        public const string Remove_Tags_Title = "Remove_Tags_Title";
        public const string Selected_Items = "Selected_Items";
        public const string Assign_Tags_Label = "Assign_Tags_Label";
        public const string Remove_Tags_Label = "Remove_Tags_Label";
        public const string Remove_All_Tags = "Remove_All_Tags";
        public const string Tags_ListCaption = "Tags_ListCaption";
        public const string Header_TagDescription = "Header_TagDescription";
        public const string Header_TagName = "Header_TagName";
        public const string Header_TagIsSystem = "Header_TagIsSystem";
        public const string Header_TagNrItems = "Header_TagNrItems";
        public const string AddNewTag_Header = "AddNewTag_Header";
        public const string Manage_Tags_Title = "Manage_Tags_Title";
        public const string Assign_Tags_Button_Label = "Assign_Tags_Button_Label";
        /// <summary>
        /// Notification_System_Tag_On_Delete and Notification_Tag_Exists_On_Insert cover two
        /// different refusals with two keys.
        /// </summary>
        public const string Notification_System_Tag_On_Delete = "Notification_System_Tag_On_Delete";
        public const string Notification_Tag_Exists_On_Insert = "Notification_Tag_Exists_On_Insert";
        public const string Remove_Tags_Button_Label = "Remove_Tags_Button_Label";
        public const string Remove_Tags_Placeholder = "Remove_Tags_Placeholder";
        /// <summary>
        /// Setting_MaxStockOperationLimit_Exceeded and Validation_CollectionElementsRequired are
        /// separate messages. The limit itself is not held here.
        /// </summary>
        public const string Setting_MaxStockOperationLimit_Exceeded = "Setting_MaxStockOperationLimit_Exceeded";
        public const string Validation_CollectionElementsRequired = "Validation_CollectionElementsRequired";
        public const string Validation_DeleteDelivery_Status = "Validation_DeleteDelivery_Status";
        /// <summary>
        /// The Deliveries_ keys give one message per case, such as Deliveries_NoBin, which is
        /// distinct from Deliveries_BinNotSupplied.
        /// </summary>
        public const string Deliveries_BinNotSupplied = "Deliveries_BinNotSupplied";
        public const string Deliveries_BundleNotPossibleToAdd = "Deliveries_BundleNotPossibleToAdd";
        public const string Deliveries_NoBin = "Deliveries_NoBin";
        public const string Deliveries_NothingDelivered = "Deliveries_NothingDelivered";
        public const string OpenQty_Header = "OpenQty_Header";
        public const string ItemBatchChangeData_SaveMessage = "ItemBatchChangeData_SaveMessage";
        public const string ItemBatchChangeData_ItemObjectSaveMessage = "ItemBatchChangeData_ItemObjectSaveMessage";
        /// <summary>
        /// SupplierOrder_IgnoreBlockPricesFromSupplier is a single option key. Whether block prices
        /// are ignored is decided elsewhere.
        /// </summary>
        public const string SupplierOrder_IgnoreBlockPricesFromSupplier = "SupplierOrder_IgnoreBlockPricesFromSupplier";
        public const string Validation_ScannedItemNotOnStock = "Validation_ScannedItemNotOnStock";
        public const string OpenNormalSupplierOrders_Short_Header = "OpenNormalSupplierOrders_Short_Header";
        public const string OpenPreOrderSupplierOrders_Short_Header = "OpenPreOrderSupplierOrders_Short_Header";
        public const string OpenSupplierOrdersGroup_Short_Header = "OpenSupplierOrdersGroup_Short_Header";
        /// <summary>
        /// Set_NotDeliveredItemsSetQuantity_Description and
        /// Set_NotDeliveredItemsSetQuantity_DialogTitle split one dialog into body and title.
        /// </summary>
        public const string Set_NotDeliveredItemsSetQuantity_Description = "Set_NotDeliveredItemsSetQuantity_Description";
        public const string Set_NotDeliveredItemsSetQuantity_DialogTitle = "Set_NotDeliveredItemsSetQuantity_DialogTitle";
        /// <summary>
        /// Error_CouldNotPutItemToBin, Error_CouldNotTakeItemFromBin and Error_RelocateUnsuccessful
        /// are separate failure texts.
        /// </summary>
        public const string Error_CouldNotPutItemToBin = "Error_CouldNotPutItemToBin";
        public const string Error_CouldNotTakeItemFromBin = "Error_CouldNotTakeItemFromBin";
        public const string Error_RelocateUnsuccessful = "Error_RelocateUnsuccessful";
        /// <summary>
        /// Delivery_1ssItem, Delivery_NormalOrderItem and Delivery_NotOrderedItem are used as
        /// spelled. The digit is only part of the first key.
        /// </summary>
        public const string Delivery_1ssItem = "Delivery_1ssItem";
        public const string Delivery_NormalOrderItem = "Delivery_NormalOrderItem";
        public const string Delivery_NotOrderedItem = "Delivery_NotOrderedItem";
        public const string ItemInfo_ItemNotCarriedBySupplier = "ItemInfo_ItemNotCarriedBySupplier";
        public const string ItemInfo_ItemNotFoundForBarcode = "ItemInfo_ItemNotFoundForBarcode";
        public const string Note_Header = "Note_Header";
        public const string Error_CannotUpdateAddressRemarks = "Error_CannotUpdateAddressRemarks";
        public const string ItemSupplierPrices_Header = "ItemSupplierPrices_Header";
        /// <summary>
        /// The ItemSupplierPriceMatch_ keys give one key per match source.
        /// ItemSupplierPriceMatch_NoMatch_deleted carries a lower-case word, so under ordinal
        /// comparison it cannot match a capitalised spelling.
        /// </summary>
        public const string ItemSupplierPriceMatch_Delivery = "ItemSupplierPriceMatch_Delivery";
        public const string ItemSupplierPriceMatch_ManuallyUpdate_API = "ItemSupplierPriceMatch_ManuallyUpdate_API";
        public const string ItemSupplierPriceMatch_ManuallyUpdate_WEB = "ItemSupplierPriceMatch_ManuallyUpdate_WEB";
        public const string ItemSupplierPriceMatch_NearestDelivery = "ItemSupplierPriceMatch_NearestDelivery";
        public const string ItemSupplierPriceMatch_NoMatch = "ItemSupplierPriceMatch_NoMatch";
        public const string ItemSupplierPriceMatch_NoMatch_deleted = "ItemSupplierPriceMatch_NoMatch_deleted";
        public const string SupplierPriceMatchingDescription_Header = "SupplierPriceMatchingDescription_Header";
        public const string ReferenceDocument = "ReferenceDocument";
        public const string StockMovementDate = "StockMovementDate";
        public const string SupplierPriceSource = "SupplierPriceSource";
        /// <summary>
        /// ContactSupport_Header and Error_ContactTechnicalSupport, further down, are separate.
        /// </summary>
        public const string ContactSupport_Header = "ContactSupport_Header";
        /// <summary>
        /// Error_ItemStatusChanged, Error_PicklistOrItemRemoved,
        /// Error_ItemWithoutOrderlineReference, Error_NoFreeBoxAvailable and the personalised-items
        /// error are independent messages.
        /// </summary>
        public const string Error_ItemStatusChanged = "Error_ItemStatusChanged";
        public const string Error_PicklistOrItemRemoved = "Error_PicklistOrItemRemoved";
        public const string Error_ItemWithoutOrderlineReference = "Error_ItemWithoutOrderlineReference";
        public const string Error_NoFreeBoxAvailable = "Error_NoFreeBoxAvailable";
        public const string Error_PersonalistedItemsNotActivated = "Error_PersonalistedItemsNotActivated";
        /// <summary>
        /// The seven day keys are declared in alphabetical order, not calendar order. Their values
        /// match the member names of System.DayOfWeek: DayOfWeek.Friday.ToString() gives "Friday",
        /// which equals Friday here. Any calendar ordering must come from the caller.
        /// </summary>
        public const string Friday = "Friday";
        public const string Monday = "Monday";
        public const string Saturday = "Saturday";
        public const string Sunday = "Sunday";
        public const string Thursday = "Thursday";
        public const string Tuesday = "Tuesday";
        public const string Wednesday = "Wednesday";
        /// <summary>
        /// Weekday and Weekend are two more keys, distinct from the seven day names.
        /// </summary>
        public const string Weekday = "Weekday";
        public const string Weekend = "Weekend";
        public const string Picklists = "Picklists";
        public const string Returns = "Returns";
        /// <summary>
        /// Returns_ReturnForInvoice and Reason_DeleteError_AlreadyUsed are unrelated keys declared
        /// side by side.
        /// </summary>
        public const string Returns_ReturnForInvoice = "Returns_ReturnForInvoice";
        public const string Reason_DeleteError_AlreadyUsed = "Reason_DeleteError_AlreadyUsed";
        /// <summary>
        /// Each ReturnStatus_ key has a ReturnStatus_Code_ twin for the same status. Adding a
        /// status therefore takes two constants, as ReturnStatus_Replaced and
        /// ReturnStatus_Code_Replaced, declared much later, show.
        /// </summary>
        public const string ReturnStatus_New = "ReturnStatus_New";
        public const string ReturnStatus_Received = "ReturnStatus_Received";
        public const string ReturnStatus_Credited = "ReturnStatus_Credited";
        public const string ReturnStatus_Rejected = "ReturnStatus_Rejected";
        public const string ReturnStatus_Code_New = "ReturnStatus_Code_New";
        public const string ReturnStatus_Code_Received = "ReturnStatus_Code_Received";
        public const string ReturnStatus_Code_Credited = "ReturnStatus_Code_Credited";
        public const string ReturnStatus_Code_Rejected = "ReturnStatus_Code_Rejected";
        /// <summary>
        /// TotalOrdered_Items_Quantity and TotalOrderedQty_Label are two different keys for similar
        /// captions.
        /// </summary>
        public const string TotalOrdered_Items_Quantity = "TotalOrdered_Items_Quantity";
        public const string Deliveries_AlreadyClosed = "Deliveries_AlreadyClosed";
        public const string TotalOrderedQty_Label = "TotalOrderedQty_Label";
        /// <summary>
        /// ReturnOptions_DoNotCreateSepa, ReturnOptions_DoNotRefund and ReturnOptions_Normal give
        /// one key per return option.
        /// </summary>
        public const string ReturnOptions_DoNotCreateSepa = "ReturnOptions_DoNotCreateSepa";
        public const string ReturnOptions_DoNotRefund = "ReturnOptions_DoNotRefund";
        public const string ReturnOptions_Normal = "ReturnOptions_Normal";
        public const string ReturnCreation_NotPerformed = "ReturnCreation_NotPerformed";
        /// <summary>
        /// The ReturnElement_ keys give one invalid-value message per element. Each is its own
        /// entry.
        /// </summary>
        public const string ReturnElement_RefundOptionInvalid = "ReturnElement_RefundOptionInvalid";
        public const string ReturnElement_ReturnCostsInvalid = "ReturnElement_ReturnCostsInvalid";
        public const string ReturnElement_ShippingCostsInvalid = "ReturnElement_ShippingCostsInvalid";
        public const string ReturnElement_VoucherInvalid = "ReturnElement_VoucherInvalid";
        /// <summary>
        /// ReturnStatus_DefaultCosts, ReturnStatus_EffectuateReturn and
        /// ReturnStatus_RecalculateTotals share the ReturnStatus_ prefix with the status keys above
        /// but are action keys. The prefix alone does not separate the two kinds.
        /// </summary>
        public const string ReturnStatus_DefaultCosts = "ReturnStatus_DefaultCosts";
        public const string ReturnStatus_EffectuateReturn = "ReturnStatus_EffectuateReturn";
        public const string ReturnStatus_RecalculateTotals = "ReturnStatus_RecalculateTotals";
        /// <summary>
        /// Validation_FilenameHasNoExtension and Validation_FilenameInvalidCharacters cover two
        /// separate file-name checks.
        /// </summary>
        public const string Validation_FilenameHasNoExtension = "Validation_FilenameHasNoExtension";
        public const string Validation_FilenameInvalidCharacters = "Validation_FilenameInvalidCharacters";
        /// <summary>
        /// ReturnStatus_Crediting_Cannot_Perform_Credited, _New and _Rejected each need an entry.
        /// The bare ReturnStatus_Crediting_Cannot_Perform, further down, is a fourth key.
        /// </summary>
        public const string ReturnStatus_Crediting_Cannot_Perform_Credited = "ReturnStatus_Crediting_Cannot_Perform_Credited";
        public const string ReturnStatus_Crediting_Cannot_Perform_New = "ReturnStatus_Crediting_Cannot_Perform_New";
        public const string ReturnStatus_Crediting_Cannot_Perform_Rejected = "ReturnStatus_Crediting_Cannot_Perform_Rejected";
        /// <summary>
        /// ReturnBatchJob_NotCompleted and ReturnUpdateLine_NotCompleted are separate messages.
        /// </summary>
        public const string ReturnBatchJob_NotCompleted = "ReturnBatchJob_NotCompleted";
        public const string ReturnUpdateLine_NotCompleted = "ReturnUpdateLine_NotCompleted";
        /// <summary>
        /// Error_PutToStockUnsuccessful and Error_TakeFromStockUnsuccessful pair with PutToStock
        /// and TakeFromStock further down, yet are separate strings.
        /// </summary>
        public const string Error_PutToStockUnsuccessful = "Error_PutToStockUnsuccessful";
        public const string Error_TakeFromStockUnsuccessful = "Error_TakeFromStockUnsuccessful";
        /// <summary>
        /// The delivery-from-template error keys split the failure into general, _Location,
        /// _Status, _Supplier and _AlreadyExist variants, with one key per cause.
        /// </summary>
        public const string GoodsReceipt_CreateByTemplate_Header = "GoodsReceipt_CreateByTemplate_Header";
        public const string Create = "Create";
        public const string Confirmation_CreateDeliveryByTemplate = "Confirmation_CreateDeliveryByTemplate";
        public const string Error_CannotCreateDeliveryFromTemplate = "Error_CannotCreateDeliveryFromTemplate";
        public const string Error_CannotCreateDeliveryFromTemplate_Location = "Error_CannotCreateDeliveryFromTemplate_Location";
        public const string Error_CannotCreateDeliveryFromTemplate_Status = "Error_CannotCreateDeliveryFromTemplate_Status";
        public const string Error_CannotCreateDeliveryFromTemplate_Supplier = "Error_CannotCreateDeliveryFromTemplate_Supplier";
        /// <summary>
        /// Notification_Delivery_Created and Notification_Delivery_NotCreated are one key per
        /// outcome.
        /// </summary>
        public const string Notification_Delivery_Created = "Notification_Delivery_Created";
        public const string Notification_Delivery_NotCreated = "Notification_Delivery_NotCreated";
        public const string Error_CannotCreateDeliveryFromTemplate_AlreadyExist = "Error_CannotCreateDeliveryFromTemplate_AlreadyExist";
        public const string AddNewTag_NameToLong = "AddNewTag_NameToLong";
        /// <summary>
        /// Licenses, LicenseType, ComputerName, Application and Date are general keys.
        /// Licenses_Licenses repeats its stem but is a separate key from Licenses.
        /// </summary>
        public const string Licenses = "Licenses";
        public const string LicenseType = "LicenseType";
        public const string ComputerName = "ComputerName";
        public const string Application = "Application";
        public const string Date = "Date";
        /// <summary>
        /// Licenses_ReleaseLicense and Licenses_ReleaseLicense_Button differ only by the _Button
        /// suffix.
        /// </summary>
        public const string Licenses_ReleaseLicense = "Licenses_ReleaseLicense";
        public const string Licenses_ReleaseLicense_Button = "Licenses_ReleaseLicense_Button";
        public const string Licenses_Licenses = "Licenses_Licenses";
        public const string Beta = "Beta";
        /// <summary>
        /// PutIntoBox_Validation_CustomerOrderLock puts Validation in the middle of the key rather
        /// than at the start. The position does not matter; only the full string does.
        /// </summary>
        public const string PutIntoBox_Validation_CustomerOrderLock = "PutIntoBox_Validation_CustomerOrderLock";
        public const string Item_Add = "Item_Add";
        public const string ReturnStatus_Code_Replaced = "ReturnStatus_Code_Replaced";
        public const string ReturnStatus_Replaced = "ReturnStatus_Replaced";
        /// <summary>
        /// Error_DuplicatedItemWithShopItemNumber, Error_CategoryDoesNotExist and
        /// Error_SupplierDoesNotExist are separate error keys.
        /// </summary>
        public const string Error_DuplicatedItemWithShopItemNumber = "Error_DuplicatedItemWithShopItemNumber";
        public const string Error_CategoryDoesNotExist = "Error_CategoryDoesNotExist";
        public const string Error_SupplierDoesNotExist = "Error_SupplierDoesNotExist";
        public const string More = "More";
        /// <summary>
        /// The masking keys use Masking_, Mask_, Mask, Masked and MaskDate as separate stems.
        /// Confirmation_MaskCustomer and Mask_Customer_Data are two different keys.
        /// </summary>
        public const string Confirmation_MaskCustomer = "Confirmation_MaskCustomer";
        public const string Masking_CustomerData = "Masking_CustomerData";
        public const string Masking_CustomerOrders = "Masking_CustomerOrders";
        public const string Masking_CustomersOrdersClosed = "Masking_CustomersOrdersClosed";
        public const string Masking_Date = "Masking_Date";
        public const string Masking_DateNotification = "Masking_DateNotification";
        public const string Masking_InvoiceDate = "Masking_InvoiceDate";
        public const string Masking_Reason = "Masking_Reason";
        /// <summary>
        /// Masking_Reason and Masking_Reason_Validation are a field key and its validation message.
        /// </summary>
        public const string Masking_Reason_Validation = "Masking_Reason_Validation";
        public const string Masking_ReplaceDataNotification = "Masking_ReplaceDataNotification";
        public const string Mask_InvoiceDateNot = "Mask_InvoiceDateNot";
        public const string Mask = "Mask";
        public const string Mask_Customer_Data = "Mask_Customer_Data";
        public const string Masked = "Masked";
        public const string Masking_CommentValidation = "Masking_CommentValidation";
        public const string Masking_CustomerAlreadyMasked = "Masking_CustomerAlreadyMasked";
        public const string Masking_CustomerComment = "Masking_CustomerComment";
        public const string Masking_CustomerSuccessfullyMarked = "Masking_CustomerSuccessfullyMarked";
        public const string Masking_CustomerUnsuccessfullyMarked = "Masking_CustomerUnsuccessfullyMarked";
        public const string Masking_CustomerDataFor = "Masking_CustomerDataFor";
        /// <summary>
        /// Error_ItemAlreadyScanned and ScanIn_Item_Already_Processed, further down, are two
        /// distinct messages.
        /// </summary>
        public const string Error_ItemAlreadyScanned = "Error_ItemAlreadyScanned";
        public const string Returns_Wizard = "Returns_Wizard";
        public const string Validation_BinDoesNotExist = "Validation_BinDoesNotExist";
        /// <summary>
        /// LicenseId, EndLicenseSession and LicenseSessionEndedMsg are independent keys.
        /// </summary>
        public const string LicenseId = "LicenseId";
        public const string EndLicenseSession = "EndLicenseSession";
        public const string LicenseSessionEndedMsg = "LicenseSessionEndedMsg";
        public const string MaskDate = "MaskDate";
        /// <summary>
        /// API_PagingParametersRequired is a message key. The paging check itself happens outside
        /// this class.
        /// </summary>
        public const string API_PagingParametersRequired = "API_PagingParametersRequired";
        /// <summary>
        /// Error_BoxNotExists, Error_BoxrangeNotChanged, Error_BoxrangeTooSmall and
        /// Error_BoxrangeWrongValues have scan-in counterparts with the Error_ScanIn_Boxrange_
        /// prefix further down, each kept separately.
        /// </summary>
        public const string Error_BoxNotExists = "Error_BoxNotExists";
        public const string Error_BoxrangeNotChanged = "Error_BoxrangeNotChanged";
        public const string Error_BoxrangeTooSmall = "Error_BoxrangeTooSmall";
        public const string Error_BoxrangeWrongValues = "Error_BoxrangeWrongValues";
        /// <summary>
        /// Picklist_ExportFileName holds only its key, like the other _ExportFileName keys.
        /// </summary>
        public const string Picklist_ExportFileName = "Picklist_ExportFileName";
        public const string Validation_ReportTemplateInvalidFile = "Validation_ReportTemplateInvalidFile";
        /// <summary>
        /// LastYear and ThisYear are bare keys. The _LY and _TY keys that follow pair each stem, as
        /// with Invoices_LY and Invoices_TY, and each half needs its own entry.
        /// </summary>
        public const string LastYear = "LastYear";
        public const string ThisYear = "ThisYear";
        public const string Invoices_LY = "Invoices_LY";
        public const string Invoices_TY = "Invoices_TY";
        public const string Items_LY = "Items_LY";
        public const string Items_TY = "Items_TY";
        /// <summary>
        /// Legend_last_year and Legend_this_year are written in lower case after Legend_. Under
        /// ordinal comparison they differ from LastYear and ThisYear.
        /// </summary>
        public const string Legend_last_year = "Legend_last_year";
        public const string Legend_this_year = "Legend_this_year";
        public const string Physical_Q_LY = "Physical_Q_LY";
        public const string Physical_Q_TY = "Physical_Q_TY";
        public const string ReorderLevel_LY = "ReorderLevel_LY";
        public const string ReorderLevel_TY = "ReorderLevel_TY";
        public const string SafetyStock_LY = "SafetyStock_LY";
        public const string SafetyStock_TY = "SafetyStock_TY";
        public const string TargetStock_LY = "TargetStock_LY";
        public const string TargetStock_TY = "TargetStock_TY";
        /// <summary>
        /// TagManagement and Tags are separate from the Tags_ListCaption and Manage_Tags_Title keys
        /// above.
        /// </summary>
        public const string TagManagement = "TagManagement";
        public const string Tags = "Tags";
        /// <summary>
        /// ReturnCurrency_Different and ReturnStatus_Crediting_Cannot_Perform are unrelated
        /// messages declared side by side.
        /// </summary>
        public const string ReturnCurrency_Different = "ReturnCurrency_Different";
        public const string ReturnStatus_Crediting_Cannot_Perform = "ReturnStatus_Crediting_Cannot_Perform";
        public const string Orders = "Orders";
        /// <summary>
        /// Returns_QuantityValidation is the only returns quantity message. Its wording is resolved
        /// from its own entry.
        /// </summary>
        public const string Returns_QuantityValidation = "Returns_QuantityValidation";
        public const string Boxes = "Boxes";
        /// <summary>
        /// OneSS_Not_Allowed is used as spelled and is distinct from Delivery_1ssItem.
        /// </summary>
        public const string OneSS_Not_Allowed = "OneSS_Not_Allowed";
        /// <summary>
        /// Scan_In, the ScanIn_ keys and Scan_In_InBoxAction use two prefix spellings, with and
        /// without an underscore. A search must cover both.
        /// </summary>
        public const string Scan_In = "Scan_In";
        public const string ScanIn_BarcodeNotFound = "ScanIn_BarcodeNotFound";
        public const string ScanIn_MissingLocation = "ScanIn_MissingLocation";
        public const string ScanIn_NotAllowed = "ScanIn_NotAllowed";
        public const string ScanIn_NoOrderFound = "ScanIn_NoOrderFound";
        public const string ScanIn_PicklistNotFound = "ScanIn_PicklistNotFound";
        public const string ScanIn_TransportBinOnExpiredPicklist = "ScanIn_TransportBinOnExpiredPicklist";
        /// <summary>
        /// The serial-number validation keys give one message per check: not integer, not valid,
        /// integer out of bounds, not unique, and string out of bounds.
        /// </summary>
        public const string Validation_SerialNotInteger = "Validation_SerialNotInteger";
        public const string Validation_SerialNotValid = "Validation_SerialNotValid";
        public const string Validation_SerialNumberIntegerOutOfBoundaries = "Validation_SerialNumberIntegerOutOfBoundaries";
        public const string Validation_SerialNumberNotUnique = "Validation_SerialNumberNotUnique";
        public const string Validation_SerialNumberStringOutOfBoundaries = "Validation_SerialNumberStringOutOfBoundaries";
        public const string Scan_In_InBoxAction = "Scan_In_InBoxAction";
        public const string ScanIn_WentWrong = "ScanIn_WentWrong";
        /// <summary>
        /// BoxrangeChanged is the success counterpart of the Boxrange error keys and is its own
        /// entry.
        /// </summary>
        public const string BoxrangeChanged = "BoxrangeChanged";
        public const string Error_ScanIn_Boxrange_BoxNotExists = "Error_ScanIn_Boxrange_BoxNotExists";
        public const string Error_ScanIn_Boxrange_Express_boxes = "Error_ScanIn_Boxrange_Express_boxes";
        public const string Error_ScanIn_Boxrange_Normal_boxes = "Error_ScanIn_Boxrange_Normal_boxes";
        public const string Error_ScanIn_Boxrange_NotChanged_DefaultDescription = "Error_ScanIn_Boxrange_NotChanged_DefaultDescription";
        public const string Error_ScanIn_Boxrange_WrongValues = "Error_ScanIn_Boxrange_WrongValues";
        /// <summary>
        /// Generic_Error is separate from Error and from Error_GeneralError_Title.
        /// </summary>
        public const string Generic_Error = "Generic_Error";
        public const string ScanIn_Item_Already_Processed = "ScanIn_Item_Already_Processed";
        /// <summary>
        /// ShipOut and the ShipOut_ keys sit beside Error_ShipOut_ keys. ShipOut_NoBox and
        /// Error_ShipOut_NoBox both exist as separate strings, as do ShipOut_ShippingLock and
        /// Error_ShipOut_ShippingLock.
        /// </summary>
        public const string ShipOut = "ShipOut";
        public const string ShipOut_NoBox = "ShipOut_NoBox";
        public const string ShipOut_NoSuchInvoice = "ShipOut_NoSuchInvoice";
        public const string ShipOut_ShippingLock = "ShipOut_ShippingLock";
        public const string ShipOut_DirectScanOut = "ShipOut_DirectScanOut";
        public const string ShipOut_TemporaryBoxNotRemoved = "ShipOut_TemporaryBoxNotRemoved";
        public const string ShipOut_ShipVendorNotExist = "ShipOut_ShipVendorNotExist";
        public const string ShipOut_PackageTypeMissing = "ShipOut_PackageTypeMissing";
        public const string Error_LocationDoesNotExist = "Error_LocationDoesNotExist";
        public const string Error_ShipOut_BoxNoInvoice = "Error_ShipOut_BoxNoInvoice";
        public const string Error_ShipOut_InvoiceNotPaid = "Error_ShipOut_InvoiceNotPaid";
        public const string Error_ShipOut_NoBox = "Error_ShipOut_NoBox";
        public const string Error_ShipOut_NoInvoice_WaitForSend = "Error_ShipOut_NoInvoice_WaitForSend";
        public const string Error_ShipOut_OrderShippingLock = "Error_ShipOut_OrderShippingLock";
        public const string Error_ShipOut_ShippingLock = "Error_ShipOut_ShippingLock";
        public const string Error_ShipOut_SqlException = "Error_ShipOut_SqlException";
        /// <summary>
        /// Error_ShipOut_ErrorActionDescription_NotTranslated is a key like any other. Its value
        /// holds no text of its own beyond its name.
        /// </summary>
        public const string Error_ShipOut_ErrorActionDescription_NotTranslated = "Error_ShipOut_ErrorActionDescription_NotTranslated";
        public const string Widget_AmazonIDU = "Widget_AmazonIDU";
        public const string AmazonIDU_Error = "AmazonIDU_Error";
        public const string AmazonIDU_Pending = "AmazonIDU_Pending";
        public const string AmazonIDU_Processed = "AmazonIDU_Processed";
        public const string AmazonIDU_Channel = "AmazonIDU_Channel";
        public const string Amazon_menu = "Amazon_menu";
        /// <summary>
        /// ShipOut_MultiplePackages_LabelCreationFailed and
        /// ShipOut_MultiplePackages_InvoicePackageInvalid share a stem with
        /// ShipOut_MultiplePackages_MaxWeightExceeded further down. They are three keys.
        /// </summary>
        public const string ShipOut_MultiplePackages_LabelCreationFailed = "ShipOut_MultiplePackages_LabelCreationFailed";
        public const string ShipOut_MultiplePackages_InvoicePackageInvalid = "ShipOut_MultiplePackages_InvoicePackageInvalid";
        public const string Amazon_IDU = "Amazon_IDU";
        public const string AmazonIDU_NoDataToDisplay = "AmazonIDU_NoDataToDisplay";
        /// <summary>
        /// Widget_AutoEMails heads the AutoEMails_ keys. The digit in AutoEMails_SentLast3Days is
        /// only part of the key text.
        /// </summary>
        public const string Widget_AutoEMails = "Widget_AutoEMails";
        public const string AutoEMails_Drafts = "AutoEMails_Drafts";
        public const string AutoEMails_OutboxAll = "AutoEMails_OutboxAll";
        public const string AutoEMails_OutboxFailed = "AutoEMails_OutboxFailed";
        public const string AutoEMails_SentLast3Days = "AutoEMails_SentLast3Days";
        public const string AutoEMails_EMailCreation = "AutoEMails_EMailCreation";
        public const string AutoEMails_EMailSending = "AutoEMails_EMailSending";
        public const string AutoEMails_ManualSending = "AutoEMails_ManualSending";
        public const string AutoEMails_OFF = "AutoEMails_OFF";
        public const string AutoEMails_ON = "AutoEMails_ON";
        public const string AutoEMails_TestMode = "AutoEMails_TestMode";
        /// <summary>
        /// ShippingStations, PackageDeliveryNote_ExportFileName and DeliveryNote are independent.
        /// The _ExportFileName key holds its own name, not a file name.
        /// </summary>
        public const string ShippingStations = "ShippingStations";
        public const string PackageDeliveryNote_ExportFileName = "PackageDeliveryNote_ExportFileName";
        public const string DeliveryNote = "DeliveryNote";
        /// <summary>
        /// ShipOut_ComposeShipment_PackageObligatory and ShipOut_CarrierProvider_LabelNotGenerated
        /// are separate shipping messages.
        /// </summary>
        public const string ShipOut_ComposeShipment_PackageObligatory = "ShipOut_ComposeShipment_PackageObligatory";
        public const string ShipOut_CarrierProvider_LabelNotGenerated = "ShipOut_CarrierProvider_LabelNotGenerated";
        /// <summary>
        /// Error_SessionExpired and ModelStateError_SessionExpired are two keys for the same
        /// situation. Each caller picks the one it names.
        /// </summary>
        public const string Error_SessionExpired = "Error_SessionExpired";
        public const string ModelStateError_SessionExpired = "ModelStateError_SessionExpired";
        /// <summary>
        /// ItemLabel, NewItemLabelTemplate_Header, Template, LabelTemplate, NumberOfCopies,
        /// Printer, PrintItemLabel_Header and Print are separate printing keys.
        /// </summary>
        public const string ItemLabel = "ItemLabel";
        public const string NewItemLabelTemplate_Header = "NewItemLabelTemplate_Header";
        public const string Template = "Template";
        public const string LabelTemplate = "LabelTemplate";
        public const string NumberOfCopies = "NumberOfCopies";
        public const string Printer = "Printer";
        public const string PrintItemLabel_Header = "PrintItemLabel_Header";
        public const string Print = "Print";
        /// <summary>
        /// The Item_ label-field keys, from Item_BnBbd to Item_Quantity, give one key per field and
        /// are used as spelled.
        /// </summary>
        public const string Item_BnBbd = "Item_BnBbd";
        public const string Item_BatchNumber = "Item_BatchNumber";
        public const string Item_BBD = "Item_BBD";
        public const string Item_BinName = "Item_BinName";
        public const string Item_EAN = "Item_EAN";
        public const string Item_Quantity = "Item_Quantity";
        public const string DefaultText_ItemLabelTemplateField = "DefaultText_ItemLabelTemplateField";
        public const string DefaultText_WebShippingPrinterField = "DefaultText_WebShippingPrinterField";
        /// <summary>
        /// PrintJobFailed and PrintJobSent are one key per print outcome.
        /// </summary>
        public const string PrintJobFailed = "PrintJobFailed";
        public const string PrintJobSent = "PrintJobSent";
        public const string ShipOut_MultiplePackages_MaxWeightExceeded = "ShipOut_MultiplePackages_MaxWeightExceeded";
        /// <summary>
        /// Item_Bin and Item_BinWithThisItem are distinct from Item_BinName above.
        /// </summary>
        public const string Item_Bin = "Item_Bin";
        public const string Item_BinWithThisItem = "Item_BinWithThisItem";
        public const string Item_Image = "Item_Image";
        public const string Current_Supplier = "Current_Supplier";
        /// <summary>
        /// The InvLog_ keys give one column caption each, and InventoryBinItemLogTitle heads them
        /// under a different stem.
        /// </summary>
        public const string InvLog_Reason = "InvLog_Reason";
        public const string InvLog_SMOName = "InvLog_SMOName";
        public const string InvLog_SMTName = "InvLog_SMTName";
        public const string InvLog_UpdateDate = "InvLog_UpdateDate";
        public const string InvLog_UpdateEmp = "InvLog_UpdateEmp";
        public const string InventoryBinItemLogTitle = "InventoryBinItemLogTitle";
        /// <summary>
        /// Item_ExportToChannels has _Error and _Success twins; the caller picks one by outcome.
        /// </summary>
        public const string Item_ExportToChannels = "Item_ExportToChannels";
        public const string Item_ExportToChannels_Error = "Item_ExportToChannels_Error";
        public const string Item_ExportToChannels_Success = "Item_ExportToChannels_Success";
        /// <summary>
        /// Item_DeleteConfirmation, Item_DeletionFailure and Item_DeletionSuccess cover the
        /// question and both outcomes.
        /// </summary>
        public const string Item_DeleteConfirmation = "Item_DeleteConfirmation";
        public const string Item_DeletionFailure = "Item_DeletionFailure";
        public const string Item_DeletionSuccess = "Item_DeletionSuccess";
        public const string Item_ShipRushPrinterTipId = "Item_ShipRushPrinterTipId";
        /// <summary>
        /// The bundle keys, Confirmation_RemoveItemFromBundle,
        /// Validation_CantDeleteAllItemsInBundle, Remove, Notification_DuplicateBundleItem,
        /// Item_SetToBundle, Item_BundleIsAlreadyOnStock and Confirmation_SaveEmptyBundle, are all
        /// separate.
        /// </summary>
        public const string Confirmation_RemoveItemFromBundle = "Confirmation_RemoveItemFromBundle";
        public const string Validation_CantDeleteAllItemsInBundle = "Validation_CantDeleteAllItemsInBundle";
        public const string Remove = "Remove";
        public const string Notification_DuplicateBundleItem = "Notification_DuplicateBundleItem";
        public const string Item_SetToBundle = "Item_SetToBundle";
        public const string Item_BundleIsAlreadyOnStock = "Item_BundleIsAlreadyOnStock";
        public const string Confirmation_SaveEmptyBundle = "Confirmation_SaveEmptyBundle";
        /// <summary>
        /// ItemCustoms, ItemCustomsCountryOfOrigin, ItemCustomsTariffNumber and
        /// ItemCustomsTariffText are separate field keys.
        /// </summary>
        public const string ItemCustoms = "ItemCustoms";
        public const string ItemCustomsCountryOfOrigin = "ItemCustomsCountryOfOrigin";
        public const string ItemCustomsTariffNumber = "ItemCustomsTariffNumber";
        public const string ItemCustomsTariffText = "ItemCustomsTariffText";
        /// <summary>
        /// Item_SelfReferenceError and Item_OpenPurchaseOrders are unrelated. The purchase-order
        /// column keys that follow are separate captions.
        /// </summary>
        public const string Item_SelfReferenceError = "Item_SelfReferenceError";
        public const string Item_OpenPurchaseOrders = "Item_OpenPurchaseOrders";
        public const string Delivered_Header = "Delivered_Header";
        public const string NotDelivered_Header = "NotDelivered_Header";
        public const string PurchaseOrderNumber_Header = "PurchaseOrderNumber_Header";
        public const string Quantity_Header = "Quantity_Header";
        /// <summary>
        /// Validation_NotNegativeNotZeroValue forbids zero as well, unlike
        /// Validation_NotNegativeValue. Both messages exist as separate keys.
        /// </summary>
        public const string Validation_NotNegativeNotZeroValue = "Validation_NotNegativeNotZeroValue";
        public const string ShopItemNumber = "ShopItemNumber";
        /// <summary>
        /// Validation_SupplierWithBarcodeExits and Validation_DuplicateSupplierBarcodeEntry are two
        /// separate barcode messages.
        /// </summary>
        public const string Validation_SupplierWithBarcodeExits = "Validation_SupplierWithBarcodeExits";
        public const string Validation_DuplicateSupplierBarcodeEntry = "Validation_DuplicateSupplierBarcodeEntry";
        /// <summary>
        /// Return_NormalReturn, Return_SpecialCaseCompleteReturn and Return_SpecialCaseItem use the
        /// singular Return_ prefix, unlike Returns_.
        /// </summary>
        public const string Return_NormalReturn = "Return_NormalReturn";
        public const string Return_SpecialCaseCompleteReturn = "Return_SpecialCaseCompleteReturn";
        public const string Return_SpecialCaseItem = "Return_SpecialCaseItem";
        /// <summary>
        /// SOSApplyRoundingOnRequiredQty and SOSApplyRoundingOnRequiredQtyHelpTxt are an option and
        /// its help text, with separate entries.
        /// </summary>
        public const string SOSApplyRoundingOnRequiredQty = "SOSApplyRoundingOnRequiredQty";
        public const string SOSApplyRoundingOnRequiredQtyHelpTxt = "SOSApplyRoundingOnRequiredQtyHelpTxt";
        /// <summary>
        /// TotalReservedQty_Header, AvailableStock_Header, Reservations, ReservationDate_Header and
        /// ItemReservation_Quantity_Header are separate reservation captions.
        /// </summary>
        public const string TotalReservedQty_Header = "TotalReservedQty_Header";
        public const string AvailableStock_Header = "AvailableStock_Header";
        public const string Reservations = "Reservations";
        public const string ReservationDate_Header = "ReservationDate_Header";
        public const string ItemReservation_Quantity_Header = "ItemReservation_Quantity_Header";
        /// <summary>
        /// The PrintAction keys give one key per print action, such as PrintActionPrintToPrinter
        /// and PrintActionPrintToPrinterDesktop, which are two distinct strings.
        /// </summary>
        public const string PrintActionDontPrint = "PrintActionDontPrint";
        public const string PrintActionPrintToPrinter = "PrintActionPrintToPrinter";
        /// <summary>
        /// Invoice, InvoiceTemplate, CreditTemplate and ReturnFormTemplate are keys only. The
        /// _ExportFileName keys among them hold their own names, not file names.
        /// </summary>
        public const string Invoice = "Invoice";
        public const string InvoiceTemplate = "InvoiceTemplate";
        public const string Invoice_ExportFileName = "Invoice_ExportFileName";
        public const string CreditTemplate = "CreditTemplate";
        public const string Credit_ExportFileName = "Credit_ExportFileName";
        public const string ReturnForm_ExportFileName = "ReturnForm_ExportFileName";
        public const string ReturnFormTemplate = "ReturnFormTemplate";
        public const string PrintActionPrintAndSave = "PrintActionPrintAndSave";
        public const string PrintActionPrintToPrinterDesktop = "PrintActionPrintToPrinterDesktop";
        public const string PrintActionSaveToFile = "PrintActionSaveToFile";
        public const string Shops = "Shops";
        /// <summary>
        /// The Picklist_Error keys give one message per box-assignment or box-deletion failure.
        /// </summary>
        public const string Picklist_ErrorAssignNonEmptyBoxes = "Picklist_ErrorAssignNonEmptyBoxes";
        public const string Picklist_ErrorBoxesNotExisting = "Picklist_ErrorBoxesNotExisting";
        public const string Picklist_ErrorCouldNotAssignBoxes = "Picklist_ErrorCouldNotAssignBoxes";
        public const string Picklist_ErrorBoxesAlreadyAssignedToDifferentPicklist = "Picklist_ErrorBoxesAlreadyAssignedToDifferentPicklist";
        public const string Picklist_ErrorDeletingBoxes = "Picklist_ErrorDeletingBoxes";
        public const string Picklist_ErrorDeletingNonEmptyBoxes = "Picklist_ErrorDeletingNonEmptyBoxes";
        /// <summary>
        /// Test and Example, further down, are ordinary keys with values "Test" and "Example".
        /// </summary>
        public const string Test = "Test";
        /// <summary>
        /// The replenishment keys use both Replenishments_ and Replenishment_ prefixes. A search
        /// for one form misses the other.
        /// </summary>
        public const string Replenishments_FromLocError = "Replenishments_FromLocError";
        public const string Replenishments_QtyPerDoc = "Replenishments_QtyPerDoc";
        public const string Replenishments_ToLocError = "Replenishments_ToLocError";
        public const string Replenishments_BadLocParams = "Replenishments_BadLocParams";
        public const string Replenishments_NoDocCreated = "Replenishments_NoDocCreated";
        public const string Replenishments_ParallelDocCreation = "Replenishments_ParallelDocCreation";
        public const string Replenishments_MaxRowError = "Replenishments_MaxRowError";
        public const string Replenishments_MinDocNrError = "Replenishments_MinDocNrError";
        public const string Replenishments_SearchNoDocument = "Replenishments_SearchNoDocument";
        public const string Replenishments_StatusError = "Replenishments_StatusError";
        public const string Replenishments_NoLines = "Replenishments_NoLines";
        public const string Replenishment_AssigneeDoesNotExist = "Replenishment_AssigneeDoesNotExist";
        public const string Replenishment_DocumentDoesNotExist = "Replenishment_DocumentDoesNotExist";
        public const string Replenishment_DocumentIdParamError = "Replenishment_DocumentIdParamError";
        public const string Replenishment_ReplenishmentStatusParamError = "Replenishment_ReplenishmentStatusParamError";
        public const string Replenishment_StatusDoesNotExist = "Replenishment_StatusDoesNotExist";
        public const string Replenishment_StatusFlowError = "Replenishment_StatusFlowError";
        public const string Replenishment_StatusFlowErrorBinsNotEmpty = "Replenishment_StatusFlowErrorBinsNotEmpty";
        public const string Replenishment_StatusFlowErrorLinesNotClosed = "Replenishment_StatusFlowErrorLinesNotClosed";
        public const string Replenishment_UpdateApiParemetersNullError = "Replenishment_UpdateApiParemetersNullError";
        public const string Replenishment_UserDoesNotExist = "Replenishment_UserDoesNotExist";
        public const string Replenishments_MissingParameters = "Replenishments_MissingParameters";
        /// <summary>
        /// Replenishment_TransportBinDoesNotExist here and Replenishment_TransportBinDoesNotExists
        /// further down are two distinct keys. Text written for one is not found through the other.
        /// </summary>
        public const string Replenishment_TransportBinDoesNotExist = "Replenishment_TransportBinDoesNotExist";
        public const string Replenishment_DocNotExist = "Replenishment_DocNotExist";
        public const string Replenishment_LineDoesNotExist = "Replenishment_LineDoesNotExist";
        public const string Replenishment_DocInWrongStatus = "Replenishment_DocInWrongStatus";
        public const string Replenishment_InvalidQty = "Replenishment_InvalidQty";
        public const string Replenishment_TransportBinAssignedToOtherDoc = "Replenishment_TransportBinAssignedToOtherDoc";
        /// <summary>
        /// Validation_CheckRequiredParametersMsg sits among the replenishment keys but has its own
        /// prefix. Replenishment_RequiredParametersMissing is separate.
        /// </summary>
        public const string Validation_CheckRequiredParametersMsg = "Validation_CheckRequiredParametersMsg";
        public const string Replenishment_NotDeletedRoleback = "Replenishment_NotDeletedRoleback";
        public const string Replenishment_NotInStatusNew = "Replenishment_NotInStatusNew";
        public const string Replenishment_NotDeleted = "Replenishment_NotDeleted";
        public const string Replenishment_InvBinScanInError = "Replenishment_InvBinScanInError";
        public const string Replenishment_RequiredParametersMissing = "Replenishment_RequiredParametersMissing";
        public const string Replenishment_PickNotDone = "Replenishment_PickNotDone";
        public const string Replenishment_ScanInError_PICK = "Replenishment_ScanInError_PICK";
        public const string Replenishment_TakeOutError_PICK = "Replenishment_TakeOutError_PICK";
        public const string Replenishment_NoDocumentInStatusReadyToPick = "Replenishment_NoDocumentInStatusReadyToPick";
        public const string Replenishment_NoOverViewData = "Replenishment_NoOverViewData";
        public const string Replenishments_InvalidTransportBin = "Replenishments_InvalidTransportBin";
        public const string Replenishment_TransportBinAlreadyEmpty = "Replenishment_TransportBinAlreadyEmpty";
        public const string Replenishment_TransportBinDoesNotExists = "Replenishment_TransportBinDoesNotExists";
        public const string Replenishment_ReplenishmentNotFoundInStatusNewReadyToPick = "Replenishment_ReplenishmentNotFoundInStatusNewReadyToPick";
        public const string Replenishment_TransportBinNameParamError = "Replenishment_TransportBinNameParamError";
        public const string Replenishment_ParametersInvalid = "Replenishment_ParametersInvalid";
        public const string Replenishment_TransportIdParamError = "Replenishment_TransportIdParamError";
        public const string Replenishment_NoLinesForProvidedParameters = "Replenishment_NoLinesForProvidedParameters";
        public const string Replenishment_ItemDataIsRequired = "Replenishment_ItemDataIsRequired";
        public const string Replenishment_NoDocumentInStatusReadyToPut = "Replenishment_NoDocumentInStatusReadyToPut";
        public const string Replenishment_PutQtyGreaterThanPickedQty = "Replenishment_PutQtyGreaterThanPickedQty";
        public const string Replenishment_ScanInError_PUT = "Replenishment_ScanInError_PUT";
        public const string Replenishment_TakeOutError_PUT = "Replenishment_TakeOutError_PUT";
        public const string Replenishment_LinetIdParamError = "Replenishment_LinetIdParamError";
        public const string Replenishment_UpdateLineQtyParametersNullError = "Replenishment_UpdateLineQtyParametersNullError";
        public const string Replenishment_UserIdNotValid = "Replenishment_UserIdNotValid";
        /// <summary>
        /// Downloads is a general key placed among the replenishment ones.
        /// </summary>
        public const string Downloads = "Downloads";
        public const string Replenishment_DocumentLineIdParamError = "Replenishment_DocumentLineIdParamError";
        public const string velnovioHelpCurrentReleaseNotes = "velnovioHelpCurrentReleaseNotes";
        /// <summary>
        /// AddressWasNotValidated is one message key. Address validation happens elsewhere.
        /// </summary>
        public const string AddressWasNotValidated = "AddressWasNotValidated";
        /// <summary>
        /// The ShipmentTranslator_ and ShipmentTrnaslator_ keys use two prefix spellings. A search
        /// for either finds only some of them.
        /// </summary>
        public const string ShipmentTranslator_ProvideTarrifTextAndWeight = "ShipmentTranslator_ProvideTarrifTextAndWeight";
        public const string ShipmentTrnaslator_InternationalServiceSendingNotInternational = "ShipmentTrnaslator_InternationalServiceSendingNotInternational";
        public const string ShipmentTrnaslator_MissmatchBetweenCustomsAndShipmentInvoiceLines = "ShipmentTrnaslator_MissmatchBetweenCustomsAndShipmentInvoiceLines";
        /// <summary>
        /// List and Merge are single-word keys; ShippingVendors heads the ShipVendor_ keys.
        /// </summary>
        public const string List = "List";
        public const string Merge = "Merge";
        public const string ShippingVendors = "ShippingVendors";
        /// <summary>
        /// The ShipVendor_ keys give one caption per vendor setting, and their values are caption
        /// keys, not setting values.
        /// </summary>
        public const string ShipVendor_LabelTitle = "ShipVendor_LabelTitle";
        public const string ShipVendor_TrackingTitle = "ShipVendor_TrackingTitle";
        public const string ShipVendor_Code = "ShipVendor_Code";
        public const string ShipVendor_Name = "ShipVendor_Name";
        public const string ShipVendor_CheckedForPickList = "ShipVendor_CheckedForPickList";
        public const string ShipVendor_DoScanOutOnInvoiceCreate = "ShipVendor_DoScanOutOnInvoiceCreate";
        public const string ShipVendor_WeightInputOnReprint = "ShipVendor_WeightInputOnReprint";
        public const string ShipVendor_UseOnlyInvoiceNrInFilename = "ShipVendor_UseOnlyInvoiceNrInFilename";
        public const string ShipVendor_PrintReturnLabel = "ShipVendor_PrintReturnLabel";
        public const string ShipVendor_AskPackageType = "ShipVendor_AskPackageType";
        public const string ShipVendor_Disabled = "ShipVendor_Disabled";
        public const string ShipVendor_DisabledDescription = "ShipVendor_DisabledDescription";
        public const string ShipVendor_CarrierCode = "ShipVendor_CarrierCode";
        public const string ShipVendor_CarrierServiceCode = "ShipVendor_CarrierServiceCode";
        public const string ShipVendor_Tracking = "ShipVendor_Tracking";
        public const string ShipVendor_TrackingURL = "ShipVendor_TrackingURL";
        public const string ShipVendor_ImportFolder = "ShipVendor_ImportFolder";
        public const string ShipVendor_RetTrackIDprefix = "ShipVendor_RetTrackIDprefix";
        public const string ShipVendor_RetTrackIDdynLen = "ShipVendor_RetTrackIDdynLen";
        public const string ShipVendor_AutoGenerateReturnTrackingId = "ShipVendor_AutoGenerateReturnTrackingId";
        public const string ShipVendor_FunctinalityVersion = "ShipVendor_FunctinalityVersion";
        public const string ShipVendor_ConnectedChannelId = "ShipVendor_ConnectedChannelId";
        public const string ShipVendor_ConnectedChannelIdDescription = "ShipVendor_ConnectedChannelIdDescription";
        public const string ShipVendor_PollLabelTemplate = "ShipVendor_PollLabelTemplate";
        public const string ShipVendor_ExportFileExtension = "ShipVendor_ExportFileExtension";
        public const string ShipVendor_ExportFolder = "ShipVendor_ExportFolder";
        /// <summary>
        /// ShipVendor_SQLproc, ShipVendor_SQLprocDetail1 and ShipVendor_SQLprocDetail2 hold only
        /// key names, not procedure names.
        /// </summary>
        public const string ShipVendor_SQLproc = "ShipVendor_SQLproc";
        public const string ShipVendor_SQLprocDetail1 = "ShipVendor_SQLprocDetail1";
        public const string ShipVendor_SQLprocDetail2 = "ShipVendor_SQLprocDetail2";
        public const string ShipVendor_PollingFileEncoding = "ShipVendor_PollingFileEncoding";
        /// <summary>
        /// AccountingExport, AccountingExport_Profiles and AccountingExport_Exports are separate.
        /// AccountingExport_DuplicateAccNrCurrencyCombo is declared far away.
        /// </summary>
        public const string AccountingExport = "AccountingExport";
        public const string AccountingExport_Profiles = "AccountingExport_Profiles";
        public const string AccountingExport_Exports = "AccountingExport_Exports";
        /// <summary>
        /// The Shop_ keys give one caption per shop setting and are distinct from the bare keys
        /// with similar names, such as City and Shop_City.
        /// </summary>
        public const string Shop_General = "Shop_General";
        public const string Shop_Code = "Shop_Code";
        public const string Shop_Name = "Shop_Name";
        public const string Shop_Short = "Shop_Short";
        public const string Shop_StreetGeneral = "Shop_StreetGeneral";
        public const string Shop_HouseNr = "Shop_HouseNr";
        public const string Shop_City = "Shop_City";
        public const string Shop_ZIP = "Shop_ZIP";
        public const string Shop_Country = "Shop_Country";
        public const string Shop_Contact = "Shop_Contact";
        public const string Shop_State = "Shop_State";
        public const string Shop_Phone = "Shop_Phone";
        public const string Shop_Phone2 = "Shop_Phone2";
        public const string Shop_Fax = "Shop_Fax";
        public const string Shop_Fax2 = "Shop_Fax2";
        /// <summary>
        /// Shop_EmailErrors, Shop_Email2, Shop_EMail, Shop_EmailBCC and Shop_BCCEmail differ in
        /// word order and case. Ordinal comparison treats each as a separate key.
        /// </summary>
        public const string Shop_EmailErrors = "Shop_EmailErrors";
        public const string Shop_Email2 = "Shop_Email2";
        public const string Shop_Note = "Shop_Note";
        public const string Shop_EnableCCP = "Shop_EnableCCP";
        public const string Shop_VATCountry = "Shop_VATCountry";
        public const string Shop_EmailBCC = "Shop_EmailBCC";
        public const string Shop_AddressOrOrderNr = "Shop_AddressOrOrderNr";
        public const string Shop_ShopURL = "Shop_ShopURL";
        public const string Shop_URLForTermsAndConditions = "Shop_URLForTermsAndConditions";
        public const string Shop_URLForImport = "Shop_URLForImport";
        public const string Shop_URLForLogo = "Shop_URLForLogo";
        public const string Shop_ExtCustomerId = "Shop_ExtCustomerId";
        public const string Shop_ExtOrderNr = "Shop_ExtOrderNr";
        public const string Shop_AutoBoxShipLock = "Shop_AutoBoxShipLock";
        public const string Shop_ShopFilter = "Shop_ShopFilter";
        public const string Shop_Invoice = "Shop_Invoice";
        /// <summary>
        /// The Shop_InvNr keys give one caption per invoice-number setting, covering length,
        /// leading zeros, start and end characters, and sequence start.
        /// </summary>
        public const string Shop_InvNrLength = "Shop_InvNrLength";
        public const string Shop_InvNrLeadingZeros = "Shop_InvNrLeadingZeros";
        public const string Shop_InvNrEndChars = "Shop_InvNrEndChars";
        public const string Shop_InvNrStartChars = "Shop_InvNrStartChars";
        public const string Shop_InvNrSeqStartValue = "Shop_InvNrSeqStartValue";
        public const string Shop_ShopInfo = "Shop_ShopInfo";
        public const string Shop_Headline = "Shop_Headline";
        public const string Shop_WebAddress = "Shop_WebAddress";
        public const string Shop_Address = "Shop_Address";
        public const string Shop_StreetInfo = "Shop_StreetInfo";
        public const string Shop_LogoName = "Shop_LogoName";
        public const string Shop_LogoLeft = "Shop_LogoLeft";
        public const string Shop_LogoTop = "Shop_LogoTop";
        public const string Shop_LogoWidth = "Shop_LogoWidth";
        public const string Shop_LogoHeight = "Shop_LogoHeight";
        public const string Shop_Footline1 = "Shop_Footline1";
        public const string Shop_Footline2 = "Shop_Footline2";
        public const string Shop_Footline3 = "Shop_Footline3";
        public const string Shop_Footline4 = "Shop_Footline4";
        public const string Shop_EMail = "Shop_EMail";
        public const string Shop_BCCEmail = "Shop_BCCEmail";
        public const string Shop_EmailConfirmation = "Shop_EmailConfirmation";
        public const string Shop_EmailHAL = "Shop_EmailHAL";
        public const string Shop_EmailNLB = "Shop_EmailNLB";
        public const string Shop_EmailAUS = "Shop_EmailAUS";
        public const string Shop_EmailDLY = "Shop_EmailDLY";
        public const string Shop_EmailDLYFol = "Shop_EmailDLYFol";
        public const string Shop_EmailCCReq = "Shop_EmailCCReq";
        public const string Shop_EmailCCExp = "Shop_EmailCCExp";
        public const string Shop_EmailSTO = "Shop_EmailSTO";
        public const string Shop_EmailNot = "Shop_EmailNot";
        public const string Shop_FTP = "Shop_FTP";
        public const string Shop_DBFulfillment = "Shop_DBFulfillment";
        public const string Shop_Orders = "Shop_Orders";
        public const string Shop_OrdersUsername = "Shop_OrdersUsername";
        /// <summary>
        /// Shop_OrdersPassword and Shop_ReportsPassword hold only their own key names,
        /// "Shop_OrdersPassword" and "Shop_ReportsPassword", and contain no credential values.
        /// </summary>
        public const string Shop_OrdersPassword = "Shop_OrdersPassword";
        public const string Shop_Reports = "Shop_Reports";
        public const string Shop_ReportsUsername = "Shop_ReportsUsername";
        public const string Shop_ReportsPassword = "Shop_ReportsPassword";
        public const string Shop_EncDecryptData = "Shop_EncDecryptData";
        public const string Shop_BankInfo = "Shop_BankInfo";
        public const string Shop_MaxMonthlyOrders = "Shop_MaxMonthlyOrders";
        public const string Shop_CardName = "Shop_CardName";
        public const string Shop_CardType = "Shop_CardType";
        public const string Shop_CardNr = "Shop_CardNr";
        public const string Shop_ExpiryDate = "Shop_ExpiryDate";
        public const string Shop_BillingAddress = "Shop_BillingAddress";
        public const string Shop_BillingCity = "Shop_BillingCity";
        public const string Shop_BillingZIP = "Shop_BillingZIP";
        public const string Shop_BillingCountry = "Shop_BillingCountry";
        public const string Shop_AffiliateCode = "Shop_AffiliateCode";
        public const string Shop_EasyLogSenderRef = "Shop_EasyLogSenderRef";
        public const string Shop_Created = "Shop_Created";
        public const string Shop_CreatedBy = "Shop_CreatedBy";
        public const string Shop_Updated = "Shop_Updated";
        public const string Shop_UpdatedBy = "Shop_UpdatedBy";
        /// <summary>
        /// The Shop_DTAUS keys are used as spelled. Shop_BIC and Shop_IBAN are separate from the
        /// bare BIC and IBAN.
        /// </summary>
        public const string Shop_DTAUSAccountName = "Shop_DTAUSAccountName";
        public const string Shop_DTAUSAccountNr = "Shop_DTAUSAccountNr";
        public const string Shop_DTAUSBLZ = "Shop_DTAUSBLZ";
        public const string Shop_DTAUSCity = "Shop_DTAUSCity";
        public const string Shop_DTAUSReason = "Shop_DTAUSReason";
        public const string Shop_BankName = "Shop_BankName";
        public const string Shop_BIC = "Shop_BIC";
        public const string Shop_IBAN = "Shop_IBAN";
        public const string Shop_CreditorId = "Shop_CreditorId";
        public const string Shop_PaymentExecutionTime = "Shop_PaymentExecutionTime";
        public const string Shop_DebitType = "Shop_DebitType";
        public const string Shop_SourceIdForExchangeRate = "Shop_SourceIdForExchangeRate";
        public const string Shop_CurrencyId = "Shop_CurrencyId";
        public const string Shop_CostCenter = "Shop_CostCenter";
        public const string Shop_ESRId = "Shop_ESRId";
        public const string Shop_QRIBAN = "Shop_QRIBAN";
        /// <summary>
        /// Shop_SMTP and the mail-server keys that follow are captions. Shop_PortNumber holds its
        /// name, not a port.
        /// </summary>
        public const string Shop_SMTP = "Shop_SMTP";
        public const string Shop_SMTPEnabled = "Shop_SMTPEnabled";
        public const string Shop_MailServer = "Shop_MailServer";
        public const string Shop_SenderName = "Shop_SenderName";
        public const string Shop_SenderEmail = "Shop_SenderEmail";
        public const string Shop_ReplyEmail = "Shop_ReplyEmail";
        public const string Shop_SSLEnabled = "Shop_SSLEnabled";
        public const string Shop_PortNumber = "Shop_PortNumber";
        /// <summary>
        /// SourceForExchangeRate_ECB and SourceForExchangeRate_API give one key per source, and
        /// Shop_SourceIdForExchangeRate is the caption key.
        /// </summary>
        public const string SourceForExchangeRate_ECB = "SourceForExchangeRate_ECB";
        public const string SourceForExchangeRate_API = "SourceForExchangeRate_API";
        /// <summary>
        /// The UserAdministration_ keys give one message per user or role case.
        /// UserAdministration_Password_To_Short and UserAdministration_Password_To_Long are
        /// separate length messages.
        /// </summary>
        public const string UserAdministration = "UserAdministration";
        public const string UserAdministration_Roles = "UserAdministration_Roles";
        public const string UserAdministration_Users = "UserAdministration_Users";
        public const string UserAdministration_UserNotCreated = "UserAdministration_UserNotCreated";
        public const string UserAdministration_Email_Not_Valid_Fromat = "UserAdministration_Email_Not_Valid_Fromat";
        public const string UserAdministration_Email_To_Long = "UserAdministration_Email_To_Long";
        public const string UserAdministration_Password_To_Long = "UserAdministration_Password_To_Long";
        public const string UserAdministration_Password_To_Short = "UserAdministration_Password_To_Short";
        public const string UserAdministration_Username_To_Long = "UserAdministration_Username_To_Long";
        public const string UserAdministration_ExpiresOn = "UserAdministration_ExpiresOn";
        public const string UserAdministration_UserInformation = "UserAdministration_UserInformation";
        public const string UserAdministration_PasswordInformation = "UserAdministration_PasswordInformation";
        public const string UserAdministration_AccountExpiresOn = "UserAdministration_AccountExpiresOn";
        public const string UserAdministration_PasswordExpiresOn = "UserAdministration_PasswordExpiresOn";
        public const string UserAdministration_PasswordExpirationFrequency = "UserAdministration_PasswordExpirationFrequency";
        public const string UserAdministration_UserNotUpdated = "UserAdministration_UserNotUpdated";
        public const string UserAdministration_Password_NotUpdated = "UserAdministration_Password_NotUpdated";
        public const string AccountingExport_DuplicateAccNrCurrencyCombo = "AccountingExport_DuplicateAccNrCurrencyCombo";
        /// <summary>
        /// The PwdExpiredNotification_ and PwdChangedEmail_ keys split each notice into parts, such
        /// as title, description, buttons, subject and body.
        /// </summary>
        public const string PwdExpiredNotification_Desc = "PwdExpiredNotification_Desc";
        public const string PwdExpiredNotification_Title = "PwdExpiredNotification_Title";
        public const string PwdExpiredNotification_Btn_Change = "PwdExpiredNotification_Btn_Change";
        public const string PwdExpiredNotification_Btn_Ignore = "PwdExpiredNotification_Btn_Ignore";
        public const string PwdChangedEmail_Subject = "PwdChangedEmail_Subject";
        public const string PwdChangedEmail_Body = "PwdChangedEmail_Body";
        public const string UserAdministration_Password_Empty = "UserAdministration_Password_Empty";
        public const string UserAdministration_RoleNotUpdated = "UserAdministration_RoleNotUpdated";
        public const string UserAdministration_RoleDescMissing = "UserAdministration_RoleDescMissing";
        public const string UserAdministration_RoleEmployeeMissing = "UserAdministration_RoleEmployeeMissing";
        public const string UserAdministration_RoleIdNotValid = "UserAdministration_RoleIdNotValid";
        public const string UserAdministration_RoleNameMissing = "UserAdministration_RoleNameMissing";
        public const string UserAdministration_RoleUpdate_ParamsMissing = "UserAdministration_RoleUpdate_ParamsMissing";
        public const string UserAdministration_RolePermissionIdNotValid = "UserAdministration_RolePermissionIdNotValid";
        public const string UserAdministration_UserIdNotValid = "UserAdministration_UserIdNotValid";
        public const string UserAdministration_UserExpired = "UserAdministration_UserExpired";
        /// <summary>
        /// Stock, TakeFromStock, PutToStock and BinLabel are bare keys. ItemId_NotFound follows
        /// under its own stem.
        /// </summary>
        public const string Stock = "Stock";
        public const string TakeFromStock = "TakeFromStock";
        public const string PutToStock = "PutToStock";
        public const string BinLabel = "BinLabel";
        public const string ItemId_NotFound = "ItemId_NotFound";
        /// <summary>
        /// Bin_Group, Max_Items, Sort_Nr and Transport_Bin use an underscore between words, unlike
        /// most bare keys.
        /// </summary>
        public const string Bin_Group = "Bin_Group";
        public const string Max_Items = "Max_Items";
        public const string Sort_Nr = "Sort_Nr";
        public const string Transport_Bin = "Transport_Bin";
        /// <summary>
        /// ScanIn_TransportBinNoPicklist, ScanIn_TransportBinNotFound and
        /// Picklist_TransportBinInUse are three separate transport-bin messages.
        /// </summary>
        public const string ScanIn_TransportBinNoPicklist = "ScanIn_TransportBinNoPicklist";
        public const string ScanIn_TransportBinNotFound = "ScanIn_TransportBinNotFound";
        public const string Picklist_TransportBinInUse = "Picklist_TransportBinInUse";
        public const string Example = "Example";
        /// <summary>
        /// Reporting, Reporting_Profiles and Reporting_Reports parallel the AccountingExport keys
        /// but are separate strings.
        /// </summary>
        public const string Reporting = "Reporting";
        public const string Reporting_Profiles = "Reporting_Profiles";
        public const string Reporting_Reports = "Reporting_Reports";
        public const string Error_FailedToCreateFile = "Error_FailedToCreateFile";
        /// <summary>
        /// SupplierOrder_SetDiscount and DiscountValue are separate from the other discount keys
        /// above.
        /// </summary>
        public const string SupplierOrder_SetDiscount = "SupplierOrder_SetDiscount";
        public const string DiscountValue = "DiscountValue";
        public const string Error_ContactTechnicalSupport = "Error_ContactTechnicalSupport";
        /// <summary>
        /// Error_ChangesNotSavedMaxChar is a message key. The character limit itself is not held
        /// here.
        /// </summary>
        public const string Error_ChangesNotSavedMaxChar = "Error_ChangesNotSavedMaxChar";
        /// <summary>
        /// InvoicePackage_TrackingIdHist and InvoicePackage_ReturnTrackingIdHist differ only in
        /// Return and need two entries.
        /// </summary>
        public const string InvoicePackage_TrackingIdHist = "InvoicePackage_TrackingIdHist";
        public const string InvoicePackage_ReturnTrackingIdHist = "InvoicePackage_ReturnTrackingIdHist";
        public const string ShipRush_ConnectionTesting_MissingTokens = "ShipRush_ConnectionTesting_MissingTokens";
        public const string ShipRush_ConnectionTesting_MissingUrl = "ShipRush_ConnectionTesting_MissingUrl";
        public const string ShipRush_ConnectionTesting_NoErrorReturned = "ShipRush_ConnectionTesting_NoErrorReturned";
        public const string ShipRush_ConnectionTesting_Success = "ShipRush_ConnectionTesting_Success";
        /// <summary>
        /// ReportExportProfileOptions is a bare key, distinct from the Reporting_ keys.
        /// </summary>
        public const string ReportExportProfileOptions = "ReportExportProfileOptions";
        public const string ShipVendor_AutomationRuleId = "ShipVendor_AutomationRuleId";
        /// <summary>
        /// Reporting_XLSX_DataSheet and the Reproting_XLSX_ keys that follow have different
        /// prefixes. A text search for either prefix finds only part of this set.
        /// </summary>
        public const string Reporting_XLSX_DataSheet = "Reporting_XLSX_DataSheet";
        public const string Reproting_XLSX_InfoSheet = "Reproting_XLSX_InfoSheet";
        public const string Reproting_XLSX_DatasetName = "Reproting_XLSX_DatasetName";
        public const string Reproting_XLSX_RecordCreatedOn = "Reproting_XLSX_RecordCreatedOn";
        public const string Reproting_XLSX_ReportGroupName = "Reproting_XLSX_ReportGroupName";
        public const string Reproting_XLSX_ReportName = "Reproting_XLSX_ReportName";
        public const string Reproting_XLSX_ReportOptions = "Reproting_XLSX_ReportOptions";
        /// <summary>
        /// Copy_suffix holds the text "Copy_suffix", not a suffix to append. Any suffix text comes
        /// from its entry.
        /// </summary>
        public const string Copy_suffix = "Copy_suffix";
        public const string Reproting_XLSX_DatasetDescription = "Reproting_XLSX_DatasetDescription";
        /// <summary>
        /// Reporting_ReportData and Reporting_ReportLayout return to the Reporting_ prefix and are
        /// separate keys.
        /// </summary>
        public const string Reporting_ReportData = "Reporting_ReportData";
        public const string Reporting_ReportLayout = "Reporting_ReportLayout";
        /// <summary>
        /// TimePeriod_Week_Header completes the TimePeriod_ header keys with Month, Quarter and
        /// Year. A new period needs its own constant, with its value equal to its name.
        /// </summary>
        public const string TimePeriod_Week_Header = "TimePeriod_Week_Header";
    }
}
