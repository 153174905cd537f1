/*
 * Gathers the values the services must agree on: settings and cookie names, sentinel ids, paging
 * limits, API route fragments, validation message keys, media types, file extensions and report
 * export address templates. Several route constants are built by concatenating a shorter one, so
 * changing a base fragment changes every route derived from it. Most members are const, and the
 * compiler copies a const value into each calling assembly, so a changed value reaches callers
 * only when they are rebuilt; the static readonly and static fields are read at run time instead.
 * The export templates place the master service base at {0} and already end with an id query set
 * to NewItem, -1, when the class is initialized. DefaultCachingExpireTime is the only member that
 * computes a new value on each read.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace velnovio.Infrastructure.Common.Standard.Constants
{
	/// <summary>
	/// Static holder whose members are almost all compile-time constants; the few static fields are
	/// set once when the type is initialized, so nothing here needs setting up before use.
	/// </summary>
	public static class VelnovioConfig
	{
		/// <summary>
		/// Name of the Client Identifier Web Config Setting
		/// </summary>
		public const string ClientId = "ClientId";

		/// <summary>
		/// License Cookie name stored locally in browser
		/// </summary>
		public const string LicenseCookieName = "VelnovioSession";

		/// <summary>
		/// used by Spring Code
		/// </summary>
		public const string XsrfTokenHeader = "x-xsrf-token";

		/// <summary>
		/// used by Spring Code
		/// </summary>
		public const string XsrfToken = "XSRF-TOKEN";

		/// <summary>
		/// Velnovio User Info cookie name that is used when we do not authenticate with form authentication and we still need User Info
		/// </summary>
		public const string VelnovioUserInfo = "VelnovioUserInfo";

		/// <summary>
		/// Form authentication cookie name
		/// </summary>
		public const string FormsCookieName = ".ASPXAUTH";

		/// <summary>
		/// Time in days before Local License cookie expires
		/// </summary>
		public const int LicenseCookieExpirationDays = 1825;

		/// <summary>
		/// Name of the key in app settings where idle timeout is specified 
		/// </summary>
		public const string LicenseSlidingExpirationInMinutesConfigKey = "LicenseSlidingExpirationInMinutes";

		/// <summary>
		/// Name of the key in app settings where keep live interval is specified 
		/// </summary>
		public const string LicenseKeepLiveIntervalInSecondsConfigKey = "LicenseKeepLiveIntervalInSeconds";

		/// <summary>
		/// Link to Velnovio's root.
		/// </summary>
		public const string RootUrl = "~/";

		/// <summary>
		/// Name of the key used to store the source of redirection which resulted a FileNotFoundException
		/// </summary>
		public const string RedirectSourceQueryString = "redirectSource";

		/// <summary>
		/// Shares the value -1 with NewItem, NotFocusedRow and SystemReportDefinition; these are
		/// independent constants, so code that meets a bare -1 has to know from context which of
		/// them applies, and changing one does not move the others.
		/// </summary>
		public const int SuccessOnExecuteStoredProcedureWithoutResultset = -1;

		/// <summary>
		/// indicates that something we add is new
		/// </summary>
		public const int NewItem = -1;

		/// <summary>
		/// indicates that something does not exist in the db
		/// </summary>
		public const int NullItem = -999;

		/// <summary>
		/// Default Location ID when not set by user
		/// </summary>
		public const int DefaultLocationId = 1;

		/// <summary>
		/// Multiple locations id
		/// </summary>
		public const int MultipleLocationId = -9;

		/// <summary>
		/// Location with code 001 is default location, ID is 1
		/// </summary>
		public const string LocationDefaultCode = "001";

		/// <summary>
		/// Default country, code "D" for Deutschland
		/// </summary>
		public const string CountryDefaultCode = "D";

		/// <summary>
		/// Default sorting column
		/// </summary>
		public const string PagingDefaultSortColumnName = "Id";

		/// <summary>
		/// Default sorting type
		/// </summary>
		public const string PagingDefaultSortColumnOrder = "Asc";

		/// <summary>
		/// Default page to show when request not specified
		/// </summary>
		public const int PagingDefaultPageIndex = 0;

		/// <summary>
		/// If page size is ignored. (-1 doesn't work!). Service filters this number to some value 
		/// that it supports.
		/// </summary>
		public const int PagingBiggestPageSize = 2000;

		/// <summary>
		/// If page size is ignored or not set. (-1 doesn't work!). Service filters this number to some value 
		/// that it supports.
		/// </summary>
		public const int SupplierBiggestPageSize = 5000;

		/// <summary>
		/// Meaning that user wants to know more then specific page - more than 1000 results
		/// </summary>
		public const int MaxSearchResultSize = 1000;

		/// <summary>
		/// Json IODS contains this for paging
		/// </summary>
		public const string PagingDefaultParameterName = "pagingParameters";

		/// <summary>
		/// Json IODS contains this for codelist paging
		/// </summary>
		public const string CodeListParameters = "codeListParameters";

		/// <summary>
		/// Json IODS contains this for suggestion check paging + language setting
		/// </summary>
		public const string SuggestionCheckParameters = "suggestionCheckParameters";

		/// <summary>
		/// Default of 50 rows, against 1000 for MaxSearchResultSize, 2000 for PagingBiggestPageSize
		/// and 5000 for SupplierBiggestPageSize; nothing in this class ties these numbers together,
		/// so changing one leaves the others as they are.
		/// </summary>
		public const int DefaultPageSize = 50;

		/// <summary>
		/// name of our configuration file
		/// </summary>
		public const string VelnovioConfigFileName = "Web.config";

		/// <summary>
		/// name of the velnovio config section
		/// </summary>
		public const string VelnovioConfigurationSectionName = "velnovioSettings";

		/// <summary>
		/// parameters names in webapi routing
		/// </summary>
		public const string ApiIdRouteParameterName = "id";

		/// <summary>
		/// indicates that the label URL provider returns null
		/// </summary>
		public const string NoLabelUrlFromProvider = "NO URL FROM PROVIDER";

		#region Api URL

		/// <summary>
		/// Within this class only SecurityApiBase embeds this value, giving api/v0.1/security; the
		/// v0.2 routes below spell their version as literal text and do not follow a change here,
		/// and MasterServiceApiVersion holds the same text as a separate constant.
		/// </summary>
		public const string ApiVersion = "v0.1";

		/// <summary>
		/// Velnovio API base for security (old style webapi).
		/// </summary>
		public const string SecurityApiBase = "api/" + ApiVersion + "/security";

		/// <summary>
		/// Velnovio API for login.
		/// </summary>
		public const string LoginApi = "login/";

		/// <summary>
		/// Velnovio API for mobile login.
		/// </summary>
		public const string MobileLoginApi = "mobilelogin/";

		/// <summary>
		/// Velnovio API for velnovio Toolbox login.
		/// </summary>
		public const string ToolBoxLogin = "toolboxlogin/";

		/// <summary>
		/// Velnovio API for StockMovementTypes (application-under-security).
		/// </summary>
		public const string StockMovementTypeApi = "api/v0.2/StockMovementType";

		/// <summary>
		/// Velnovio API for bins (application-under-security).
		/// </summary>
		public const string BinApi = "api/v0.2/bins";

		/// <summary>
		/// Velnovio API for boxes (application-under-security).
		/// </summary>
		public const string BoxesApi = "api/v0.2/boxes";

		/// <summary>
		/// Velnovio API for Picklists.
		/// </summary>
		public const string PicklistApi = "api/v0.2/picklist";

		/// <summary>
		/// Written with the literal v0.2 version like the other resource routes, not derived from
		/// ApiVersion, so it keeps this text whatever that constant holds.
		/// </summary>
		public const string ReplenishmentsApi = "api/v0.2/replenishments";

		/// <summary>
		/// Holds the same api/v0.1/ text that SecurityApiBase builds from ApiVersion, but as a
		/// literal, so the two stay in step only when both are edited. Unlike the v0.2 prefixes it
		/// ends with a slash, so appending SupplierApi gives api/v0.1/supplier/ with no extra
		/// separator.
		/// </summary>
		public const string ApiV1Prefix = "api/v0.1/";

		/// <summary>
		/// Velnovio API for suppliers
		/// </summary>
		public const string SupplierApi = "supplier/";

		/// <summary>
		/// Velnovio API for countries (application-under-security). 
		/// </summary>
		public const string CountriesApi = "api/v0.2/countries";

		/// <summary>
		/// Velnovio API for offers
		/// </summary>
		public const string OfferApi = "offer/";
		
		/// <summary>
		/// Velnovio API for offer history
		/// </summary>
		public const string OfferHistoryApi = OfferApi + "history/";
		
		/// <summary>
		/// Velnovio API for offers calculation
		/// </summary>
		public const string OfferCalculationApi = "calculation";
		
		/// <summary>
		/// Velnovio API for currency (application-under-security)
		/// </summary>
		public const string CurrencyApi = "api/v0.2/currency";

        /// <summary>
        /// Velnovio API for VelnovioDbSetting
        /// </summary>
        public const string VelnovioDbSettingApi = "velnovioDbSetting/";

        /// <summary>
        /// Velnovio API for payments
        /// </summary>
        public const string PaymentTypesApi = "api/v0.2/payments";

        /// <summary>
        /// Velnovio API for routing of velnovio settings
        /// </summary>
        public const string SettingsApiV2 = "api/v0.2/pixisettings";

		/// <summary>
		/// Velnovio API for routing of suppliers
		/// </summary>
		public const string SuppliersApi = "api/v0.2/suppliers";

		/// <summary>
		/// Velnovio API for supplier orders
		/// </summary>
		public const string SupplierOrderApi = "supplier/order/";

        /// <summary>
        /// Velnovio API for supplier orders calculation
        /// </summary>
        public const string SupplierOrderCalculationApi = SupplierOrderApi + "calculation/";

        /// <summary>
        /// Velnovio API for supplier orders lines move
        /// </summary>
        public const string SupplierOrderMoveOrderlinesApi = SupplierOrderApi + "moveorderlines/";

        /// <summary>
        /// Velnovio API for supplier orders prepare email
        /// </summary>
        public const string SupplierOrderSendViaEmailApi = SupplierOrderApi + "sendviaemail/";

        /// <summary>
        /// Velnovio API for offers prepare email
        /// </summary>
        public const string OfferSendViaEmailApi = OfferApi + "sendviaemail/";

		/// <summary>
		/// Velnovio API for getting the distinct addresses on the offer lines of the same offer
		/// </summary>
		public const string GetDistinctAddressesApi = OfferApi + "getdistinctaddresses/";

		/// <summary>
		/// Velnovio API to validate if code length is as expected
		/// </summary>
		public const string CodeLengthValidationApi = "ValidationAttribute/codelengthvalidation/";

		/// <summary>
		/// Velnovio API that checks if the supplier order can be confirmed / closed or not
		/// </summary>
		public const string SupplierOrderConfirmClosureApi = SupplierOrderApi + "confirmclosure/";

		/// <summary>
		/// Velnovio API to send supplier order to supplier
		/// </summary>
		public const string SentToSupplierApi = SupplierOrderApi + "senttosupplier/";

		/// <summary>
		/// Velnovio API for duplicating supplier orders
		/// </summary>
		public const string DuplicateSupplierOrderApi = SupplierOrderApi + "supplierorderduplicate/";

		/// <summary>
		/// Velnovio API for supplier order buying conditions
		/// </summary>
		public const string SupplierOrderBuyingConditionsApi = SupplierOrderApi + "supplierorderbuyingconditions/";

		/// <summary>
		/// Velnovio API for routing of supplier orders
		/// </summary>
		public const string SupplierOrdersApi = "api/v0.2/supplierorders";

		/// <summary>
		/// Has neither a leading nor a trailing slash and carries no version, so whatever base it
		/// is joined to must supply both the separator and the versioned prefix.
		/// </summary>
		public const string SupplierOrdersEstimatedDeliveryDateApi = "orderlines/deliverydate";

		/// <summary>
		/// Shares the orderlines/ segment with SupplierOrdersEstimatedDeliveryDateApi; both are
		/// separate literals, so renaming that segment means editing each of them.
		/// </summary>
		public const string SupplierOrdersLinesUpdateNotDeliveredItemsQuantityApi = "orderlines/updatenotdelivereditemsquantity";

		/// <summary>
		/// Velnovio API for offer
		/// </summary>
		public const string OffersApi = "api/v0.2/offers";

        /// <summary>
        /// Velnovio API for licensing (mobile session).
        /// </summary>
        public const string LicensingApi = "api/v0.2/licensing";

        /// <summary>
        /// Velnovio API for items
        /// </summary>
        public const string ItemsApi = "api/v0.2/items";

		/// <summary>
		/// Velnovio API for tags
		/// </summary>
		public const string TagsApi = "api/v0.2/tags";

		/// <summary>
		/// Velnovio API for stockshortage
		/// </summary>
		public const string StockShortageApi = "api/v0.2/stockshortage";

	    /// <summary>
	    /// Unlike most v0.2 prefixes, this one has two segments after the version, shipping and
	    /// invoicepackages, rather than a single resource name.
	    /// </summary>
	    public const string InvoicePackageApi = "api/v0.2/shipping/invoicepackages";

		/// <summary>
		/// Velnovio API for routing of clients
		/// </summary>
		public const string ClientsApi = "api/v0.2/clients";

		/// <summary>
		/// Get Oversold Items
		/// </summary>
		public const string OversoldItemsApi = "oversold";

		/// <summary>
		/// Item Batch Update
		/// </summary>
		public const string ItemBatchUpdateApi = "batchupdate";

		/// <summary>
		/// Deliveries which are created from Template (sales)
		/// </summary>
		public const string DeliveryCreateFromTemplateApiResource = "template";

		/// <summary>
		/// Add tags API
		/// </summary>
		public const string ItemAddTagsApi = "tags/add";

		/// <summary>
		/// Remove tags API
		/// </summary>
		public const string ItemRemoveTagsApi = "tags/remove";

		/// <summary>
		/// Item mobile api
		/// </summary>
		public const string ItemsInfoMobileApi = "mobile";

		/// <summary>
		/// Item put to stock api
		/// </summary>
		public const string ItemPutToStockApi = "puttostock";

		/// <summary>
		/// Item take from stock api
		/// </summary>
		public const string ItemTakeFromStockApi = "takefromstock";

		/// <summary>
		/// Item relocate api
		/// </summary>
		public const string ItemRelocateApi = "relocate";

		/// <summary>
		/// Bin relocate api
		/// </summary>
		public const string BinRelocateApi = "relocate/all";

		/// <summary>
		/// Item stock levels api
		/// </summary>
		public const string ItemStockLevelsApi = "stockLevels/";

        /// <summary>
        /// Item prices api
        /// </summary>
        public const string ItemPriceApi = "/prices";

        /// <summary>
        /// Item historical supplier api
        /// </summary>
        public const string ItemHistoricalSupplierPriceApi = "/historicalSupplierPrices";
        /// <summary>
        /// Starts without a slash, while ItemHistoricalSupplierPriceApi just above starts with one;
        /// joined to a base that ends in a slash, the two strings give different paths, so they are
        /// not interchangeable.
        /// </summary>
        public const string SetItemHistoricalSupplierPriceApi = "historicalSupplierPrices/set";

        /// <summary>
        /// Item supplier api
        /// </summary>
        public const string ItemSupplierPriceApi = "/supplierPrices";

		/// <summary>
		/// Items delivery info
		/// </summary>
		public const string DeilveryInfo = "{id:int:min(1)}/deliveryinfo";

		/// <summary>
		/// Ends with a slash like the other v0.1-style fragments, so an id or further segment can
		/// follow directly; SupplierOrderHistoryApi below repeats the supplier/ text as its own
		/// literal instead of building on this one.
		/// </summary>
		public const string SupplierHistoryApi = "supplier/history/";

		/// <summary>
		/// Velnovio API for return supplier order calculation as new or updated value when order information is changed
		/// </summary>
		public const string SupplierOrderInformationStatisticsApi = "supplier/orderinformationstatistics/";

		/// <summary>
		/// Velnovio API for return supplier statistics
		/// </summary>
		public const string SupplierStatisticsApi = "supplier/statistics/";

		/// <summary>
		/// Velnovio API for return item statistics
		/// </summary>
		public const string ItemStatisticsApi = "item/statistics/";

		/// <summary>
		/// Item API for getting stock information
		/// </summary>
		public const string ItemStockInformationApi = "item/stockinformation/";

		/// <summary>
		/// Its text equals SupplierOrderApi followed by history/, but it is a separate literal
		/// rather than a concatenation, so a change to SupplierOrderApi does not carry over here.
		/// </summary>
		public const string SupplierOrderHistoryApi = "supplier/order/history/";

		/// <summary>
		/// Uses a lowercase item/ prefix while ItemApi further down uses Item/; the two are
		/// separate literals and neither is derived from the other.
		/// </summary>
		public const string ItemHistoryApi = "item/history/";

		/// <summary>
		/// Velnovio API that checks if valid supplier can be deleted (not last)
		/// </summary>
		public const string ItemValidateDeleteSupplierApi = "item/validatedeletesupplier/";

		/// <summary>
		/// Velnovio API to create a supplier order suggestion
		/// </summary>
		public const string SupplierOrderSuggestionCreateApi = "supplier/order/suggestion/create/";

		/// <summary>
		/// Velnovio API to check that there is no supplier order that has already the same settings
		/// </summary>
		public const string SupplierOrderSuggestionCheckAlreadyExistsApi = "supplier/order/suggestion/checkalreadyexists/";

		/// <summary>
		/// Velnovio API to check if confirmation dialog about overwriting supplier order when recalculating suggestion should be shown
		/// </summary>
		public const string SupplierOrderSuggestionCheckBeforeRecalculatingApi = "supplier/order/suggestion/checkbeforerecalculating/";

		/// <summary>
		/// Velnovio API to confirm suggestion
		/// </summary>
		public const string SupplierOrderSuggestionConfirmApi = "supplier/order/suggestion/confirm/";

		/// <summary>
		/// Velnovio API to return added supplier order suggestion or already existing order after confirmation
		/// </summary>
		public const string SuggestionProfileApi = "supplier/order/suggestion/profile/";

		/// <summary>
		/// Fragment in the Name/ form with a trailing slash and no api/ or version prefix, unlike
		/// SecurityApiBase, which is a separate full path.
		/// </summary>
		public const string SecurityApi = "Security/";

		/// <summary>
		///  Velnovio API for user.
		/// </summary>
		public const string UserApi = "User/";

		/// <summary>
		/// Follows the same Name/ pattern as UserApi and ItemApi, with a trailing slash.
		/// </summary>
		public const string TestApi = "Test/";

		/// <summary>
		///  Velnovio API for Items.
		/// </summary>
		public const string ItemApi = "Item/";

		/// <summary>
		/// Velnovio API for item import.
		/// </summary>
		public const string ItemImportApi = ItemApi + "Import/";

		/// <summary>
		/// Velnovio API for item export.
		/// </summary>
		public const string ItemExportApi = "item/export/";

		/// <summary>
		/// Advanced search fragment in the Name/ form; the three advanced search constants are
		/// written out separately and share no common base constant.
		/// </summary>
		public const string ItemAdvancedSearchApi = "ItemAdvancedSearch/";

		public const string SupplierOrderAdvancedSearchApi = "SupplierOrderAdvancedSearch/";

		/// <summary>
		/// Its value ends in Api/, unlike the two advanced search fragments above; the text is used
		/// exactly as written.
		/// </summary>
		public const string OfferAdvancedSearchApi = "OfferAdvancedSearchApi/";

		 /// <summary>
		///  Velnovio API for Tags.
		/// </summary>
		public const string TagApi = "Tag/";

		/// <summary>
		/// Velnovio API for Value to Value Mapping, VELNOVIO specific API not advised to developers.
		/// </summary>
		public const string LegacyApi = "Legacy/";

		/// <summary>
		/// Velnovio API for Locations.
		/// </summary>
		public const string LocationApi = "Location/";

		/// <summary>
		/// Full v0.2 path for locations, a different string from the relative LocationApi fragment
		/// above, so the two cannot stand in for each other.
		/// </summary>
		public const string LocationsApi = "api/v0.2/locations";

		/// <summary>
		/// Velnovio API for Shops.
		/// </summary>
		public const string ShopApi = "shop/";

		/// <summary>
		/// Velnovio API for DefaultLayout.
		/// </summary>
		public const string DefaultLayoutApi = "DefaultLayout/";

		/// <summary>
		///  Velnovio API for Layout.
		/// </summary>
		public const string LayoutApi = "Layout/";
		
		/// <summary>
		/// Fragment in the same Name/ form as LayoutApi and CodeListApi.
		/// </summary>
		public const string LogApi = "Log/";
	
		/// <summary>
		///  Velnovio API for CodeList.
		/// </summary>
		public const string CodeListApi = "CodeList/";

		/// <summary>
		///  Velnovio API for Category.
		/// </summary>
		public const string CategoryApi = "Category/";
		/// <summary>
		/// Velnovio API for NotDeliveredItem
		/// </summary>
		public const string NotDeliveredItemApi = "NotDeliveredItem/";

		/// <summary>
		///  Velnovio API for Version.
		/// </summary>
		public const string VersionApi = "Version/";

		/// <summary>
		/// Velnovio API for DefaultReportDefinition.
		/// </summary>
		public const string DefaultReportDefinitionApi = "DefaultReportDefinition/";

		/// <summary>
		/// Velnovio API for ReportDefintion
		/// </summary>
		public const string ReportDefinitionApi = "ReportDefinition/";

		/// <summary>
		/// Velnovio API for UserReportDefintion
		/// </summary>
		public const string UserReportDefinitionApi = "UserReportDefinition/";

		/// <summary>
		/// Velnovio API for SupplierOrderReportDefinition
		/// </summary>
		public const string SupplierOrderReportDefinitionApi = "SupplierOrderReportDefinition/";

		/// <summary>
		/// Velnovio API for OfferReportDefinition
		/// </summary>
		public const string OfferReportDefinitionApi = "OfferReportDefinition/";

		/// <summary>
		///  Velnovio API for Active session.
		/// </summary>
		public const string ActiveSessionActionApi = "ActiveSessions";

		/// <summary>
		/// Velnovio API for CheckLicense.
		/// </summary>
		public const string CheckLicense = "CheckLicense/";

		/// <summary>
		/// Mobile licensing session
		/// </summary>
		public const string LicensingSessionRequest = "mobile/session/request";
		
		/// <summary>
		/// Mobile licensing session
		/// </summary>
		public const string LicensingSessionClose = "mobile/session/close";

		/// <summary>
		/// Same v0.1 text as ApiVersion but an independent constant, so the master service version
		/// and the security route version can change apart.
		/// </summary>
		public const string MasterServiceApiVersion = "v0.1";

		/// <summary>
		/// Returns connection info when we:
		/// a) try to login
		/// b) have token that we should remove
		/// </summary>
		public const string ConnectionInfoApi = "ConnectionInfo";

		/// <summary>
		/// Returns connection info for current velnovio database
		/// </summary>
		public const string DatabaseConnectionInfoApi = "DatabaseConnectionInfo";

		/// <summary>
		/// Plain user name text; being const, its value is compiled into every caller that reads
		/// it.
		/// </summary>
		public const string MasterUserName = "master";

		/// <summary>
		/// Returns connection info when we want some specific client
		/// </summary>
		public const string EndpointApi = "Endpoint";

		/// <summary>
		/// Returns connection info when we want some specific client
		/// </summary>
		public const string ClientEndpointsApi = "ClientEndpoints";

		/// <summary>
		/// Returns if soap should be used when calling old velnovio for some actions
		/// </summary>
		public const string SoapInfoApi = "SoapConnectionInfo";

		/// <summary>
		/// Bare endpoint name in the same form as EndpointApi and ClientEndpointsApi, with no
		/// trailing slash.
		/// </summary>
		public const string ReportingEndpointApi = "ReportingEndpoint";

		/// <summary>
		/// Velnovio function API at master service level
		/// </summary>
		public const string PipiFunctionApi = "PipiFunction";

		/// <summary>
		/// Velnovio logic for getting version
		/// </summary>
		public const string LatestReleaseVersionApi = "releaseversion/latest";

		/// <summary>
		/// Declared here only as a number; ObjectTrayName and ObjectTraySupplierOrderSuggestionKey
		/// below are the related tray names.
		/// </summary>
		public const int ObjectTrayMaxItems = 3;

		/// <summary>
		/// DevExpress code list combobox does not have string as value. Parameter value is char!
		/// </summary>
		public const string ItemNrScanInEnabled = "1";

        /// <summary>
        /// Supplier order delete object key in client.
        /// </summary>
        public const string SupplierOrderDeleteKey = "supplierOrderDeleteKey";

		/// <summary>
		/// Concurrency violation key in client.
		/// </summary>
		public const string ConcurrencyViolationKey = "concurrencyViolationKey";

		/// <summary>
		/// Database validation translation constant: item code scannable is not unique
		/// </summary>
		public const string ItemCodeScannableNotUnique = "itemCodeScannableNotUnique";

		/// <summary>
		/// Resource key whose value equals the constant name with an uppercase first letter,
		/// whereas ItemCodeScannableNotUnique above starts lowercase, so the case of each key has
		/// to be kept as written.
		/// </summary>
		public const string ItemCodeNotValidLength = "ItemCodeNotValidLength";

		/// <summary>
		/// Paired with ItemCodeCannotBeEdited below: one key for a rejected insert and one for a
		/// rejected edit of an item code.
		/// </summary>
		public const string ItemCodeCannotBeInserted = "ItemCodeCannotBeInserted";

		public const string ItemCodeCannotBeEdited = "ItemCodeCannotBeEdited";

		/// <summary>
		/// Item supplier cannot be deleted due to mainsupplier or link with blue order
		/// </summary>
		public const string ItemSupplierCanNotBeDeleted = "ItemSupplierCanNotBeDeleted";

		/// <summary>
		/// Starts a group of serial number validation keys; each value equals its own constant
		/// name, so a key can be found in text by searching for the name.
		/// </summary>
		public const string SerialNumberLengthOutOfRange = "SerialNumberLengthOutOfRange";
		
		public const string SerialNumberValuesOutOfRange = "SerialNumberValuesOutOfRange";
		
		public const string SerialNumberWrongType = "SerialNumberWrongType";
		
		public const string SerialNumberDoesExist = "SerialNumberDoesExist";
		
		public const string SerialNumberNotValid = "SerialNumberNotValid";

		public const string SerialNumberNotUnique = "SerialNumberNotUnique";

		/// <summary>
		/// Item supplier barcode not unique
		/// </summary>
		public const string ItemSupplierBarcodeNotUnique = "ItemSupplierBarcodeNotUnique";

		/// <summary>
		/// Item bundle is already on stock, it can not be changed to article
		/// </summary>
		public const string ItemBundleIsAlreadyOnStock = "ItemBundleIsAlreadyOnStock";

		/// <summary>
		/// Item ID numbers for Shop ID on item are not unique.
		/// </summary>
		public const string ItemShopIdNumberNotUnique = "ItemShopIdNumberNotUnique";

		/// <summary>
		/// Name of object tray.
		/// </summary>
		public const string ObjectTrayName = "objectTrayData";

		/// <summary>
		/// Its value SOS_Suggestion does not match the constant name, unlike most keys in this
		/// class, so a text search for the constant name will not find the value.
		/// </summary>
		public const string ObjectTraySupplierOrderSuggestionKey = "SOS_Suggestion";

		/// <summary>
		/// OfferCustomerNotUnique exception key from resource.
		/// </summary>
		public const string OfferCustomerNotUnique = "OfferCustomerNotUnique";

        /// <summary>
        /// CustomerNotUnique exception key from resource.
        /// </summary>
        public const string CustomerNotUnique = "CustomerNotUnique";

        /// <summary>
        /// Complete or sales address is not correctly filled out, used when Offer is sent via email.
        /// </summary>
        public const string MissingAddress = "MissingAddress";

		/// <summary>
		/// Message key whose value equals its name; like the other message keys in this region it
		/// sits under Api URL although it is not a route.
		/// </summary>
		public const string BundleOrderlineExists = "BundleOrderlineExists";

		#endregion Api URL

		#region Keys in Cache
		/// <summary>
		/// Default time for each caching item
		/// </summary>
		public const int DefaultCachingTime = 30;
		#endregion Keys in Cache

		#region Caching Items
		/// <summary>
		/// Codelist Days key
		/// </summary>
		public const string DaysCodeList = "codelist/days";

		/// <summary>
		/// Computed on every read, so two reads a moment apart return different instants; with
		/// DefaultCachingTime at 30, a read at time T returns T plus 30 minutes, always as a UTC
		/// DateTime.
		/// </summary>
		public static DateTime DefaultCachingExpireTime
		{
			// AddMinutes treats DefaultCachingTime as minutes, as DefaultCachingTimeSpan does.
			get { return DateTime.UtcNow.AddMinutes(DefaultCachingTime); }
		}

		/// <summary>
		/// Long term default expiration date.
		/// </summary>
		public static readonly TimeSpan CookieTimeExpirationVeryLong = new TimeSpan(365, 00, 00, 00);


		/// <summary>
		/// long term caching time
		/// </summary>
		public static TimeSpan LongTermCachingTimeSpan = TimeSpan.FromMinutes(LongTermCachingMinutes);
		#endregion Caching Items

		/// <summary>
		/// Value for "not yet set" items (mostly for translations).
		/// </summary>
		public const string UnknownValue = "unknown";

		/// <summary>
		/// Key for exception of type Exception.
		/// </summary>
		public const string CurrentRequestException = "CurrentRequestException";

		/// <summary>
		/// Long term caching time in minutes.
		/// </summary>
		public const int LongTermCachingMinutes = 120;

		#region Content

		#region MediaType types

		/// <summary>
		/// text/csv, while MediaTypeCsv further down is application/csv; the two are separate
		/// constants and a caller picks one explicitly.
		/// </summary>
		public const string MediaTypeTextCsv = "text/csv";

		/// <summary>
		/// Same text as the literal that HttpContentMappers.ToJsonHttpContent sets, which does not
		/// read this constant, so a change here does not reach that method.
		/// </summary>
		public const string MediaTypeJson = "application/json";

		/// <summary>
		/// Type for the older .xls workbook format, paired with FileExtensionXls.
		/// </summary>
		public const string MediaTypeXls = "application/vnd.ms-excel";

		/// <summary>
		/// Type for .xlsx workbooks, paired with FileExtensionXlsx.
		/// </summary>
		public const string MediaTypeXlsx = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";

		#endregion MediaType types

		/// <summary>
		/// Ends with a slash, which matches the export templates, since they put their path
		/// directly after {0} with no separator of their own.
		/// </summary>
		public const string DefaultMasterServiceUri = "http://masterservice.test.example/";

		/// <summary>
		/// Given as a full absolute address rather than a relative route like the API fragments
		/// above.
		/// </summary>
		public const string DefaultTemplateLocation = "http://templates.sandbox.example/velnovio.TemplateEditor.application";

		/// <summary>
		/// Holds only the name of the setting for the application key; the key value itself is not
		/// part of this class.
		/// </summary>
		public const string ApplicationKey = "ApplicationKey";

		/// <summary>
		/// Holds only the name of the setting for the application secret, not any secret value.
		/// </summary>
		public const string ApplicationSecret = "ApplicationSecret";


		/// <summary>
		/// Scheme name text; HmacAuthenticationScheme further down is a different scheme string, so
		/// the two are not interchangeable.
		/// </summary>
		public const string SymmetricVelnovioAuthKeyScheme = "velnovio";

		/// <summary>
		/// A client id value, as opposed to ClientId, which is the name of the setting that holds
		/// one.
		/// </summary>
		public const string ClientIdLocal = "local";

		#endregion Content

		#region File extensions and media types

		#region File extensions
		/// <summary>
		/// Extensions in this group include the leading dot, so appending one to a base file name
		/// gives a complete name; FileExtensionRepx is the exception.
		/// </summary>
		public const string FileExtensionJson = ".json";

		public const string FileExtensionXls = ".xls";

		public const string FileExtensionXlsx = ".xlsx";

		public const string FileExtensionMht = ".mht";

		public const string FileExtensionTxt = ".txt";

		public const string FileExtensionHtml = ".html";

		public const string FileExtensionPdf = ".pdf";

		public const string FileExtensionCsv = ".csv";

		public const string FileExtensionRtf = ".rtf";

		/// <summary>
		/// Bare extension without the leading dot, unlike the other extension constants, so
		/// appending it to a file name as is gives no dot separator.
		/// </summary>
		public const string FileExtensionRepx = "repx";

		#endregion

		#region Media types

		/// <summary>
		/// Type for PDF output, paired with FileExtensionPdf.
		/// </summary>
		public const string MediaTypePdf = "application/pdf";

		/// <summary>
		/// application/csv, distinct from MediaTypeTextCsv above, which is text/csv.
		/// </summary>
		public const string MediaTypeCsv = "application/csv";

		public const string MediaTypeRtf = "application/rtf";

		/// <summary>
		/// Generic binary type, used here for repx files, which have no more specific type among
		/// these constants.
		/// </summary>
		public const string MediaTypeRepX = "application/octet-stream";

		public const string MediaTypeText = "text/plain";

		#endregion

		/// <summary>
		/// Content-Disposition value that asks a browser to save the response as a download rather
		/// than show it.
		/// </summary>
		public const string DispositionAttachment = "attachment";

		/// <summary>
		/// Content-Disposition value that lets a browser show the response in place.
		/// </summary>
		public const string DispositionInline = "inline";

		/// <summary>
		/// HTTP header name that takes DispositionAttachment or DispositionInline as its value.
		/// </summary>
		public const string ContentDisposition = "Content-Disposition";

		#endregion File extensions and media types

		#region Accept-Language

		/// <summary>
		/// HTTP request header name that carries the client's preferred languages.
		/// </summary>
		public const string AcceptLanguage = "Accept-Language";

		#endregion

		/// <summary>
		/// The pattern needs one or more groups of word characters or hyphens each followed by a
		/// dot, then 2 to 5 lowercase letters, then optional slash-led segments. It has no ^ or $
		/// anchors and starts with .*, so a match search succeeds wherever such a fragment appears
		/// inside the input, and [a-z] admits only lowercase letters unless a case-insensitive
		/// option is passed.
		/// </summary>
		public const string RegexForUrlValidation = ".*([\\w-]+\\.)+[a-z]{2,5}(/[\\w-]+)*";

		/// <summary>
		/// Single pipe character; splitting on it turns a value that itself contains | into extra
		/// parts.
		/// </summary>
		public const char DataDelimiter = '|';

		public const string DefaultEntryPoint = "DefaultEntryPoint";

		/// <summary>
		/// AllowedIps and AllowedSubnet below are two separate setting names, not one combined
		/// setting.
		/// </summary>
		public const string AllowedIps = "AllowedIps";

		public const string AllowedSubnet = "AllowedSubnet";

		/// <summary>
		/// Format string with one {0} placeholder for the sub entity's name; string.Format called
		/// with no argument for it throws FormatException.
		/// </summary>
		public const string DeletableValidationMessage = "If sub entity's ({0}) Id is 0, it must be flagged as NewItem";

		public const string IsDebugMode = "IsDebugMode";

		/// <summary>
		/// -1 marks no focused row, the same value as NewItem and the other -1 sentinels in this
		/// class.
		/// </summary>
		public const int NotFocusedRow = -1;

		/// <summary>
		/// Limit of 1000 parameters; for 2500 values, staying within it takes three batches of
		/// 1000, 1000 and 500.
		/// </summary>
		public const int DefaultSqlNumberOfParametersLimit = 1000;

		/// <summary>
		/// Held as the string 100 rather than a number, and independent of SqlCommandTimeout below,
		/// a TimeSpan of two hours.
		/// </summary>
		public const string NhibernateCommandTimeout = "100";

		/// <summary>
		/// Row cap held as a plain int; nothing in this class enforces it.
		/// </summary>
		public const int ExcelRowLimit = 65400;

		/// <summary>
		/// Connection string template with a single {0} for the workbook path in Data Source;
		/// HDR=YES tells the provider that the first row holds column names.
		/// </summary>
		public const string WriteToExcelOldOleDBConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties=\"Excel 8.0;HDR=YES\";";

		/// <summary>
		/// Same shape as the older template but with provider 16.0 and Excel 12.0 Xml, against 12.0
		/// and Excel 8.0 there.
		/// </summary>
		public const string WriteToExcelOleDBConnectionString = "Provider=Microsoft.ACE.OLEDB.16.0;Data Source={0};Extended Properties=\"Excel 12.0 Xml;HDR=YES\";";

		/// <summary>
		/// Reading template; it adds IMEX=1 to the writing template's properties, which makes the
		/// provider read columns of mixed types as text.
		/// </summary>
		public const string ReadFromExcelOleDBConnectionString = "Provider=Microsoft.ACE.OLEDB.16.0;Data Source={0};Extended Properties=\"Excel 12.0 Xml;HDR=YES;IMEX=1\";";

		/// <summary>
		/// Header name that carries the user name alongside the scheme named by
		/// HmacAuthenticationScheme.
		/// </summary>
		public const string HmacUsernameHeader = "X-HmacApiAuth-Username";

		public const string HmacAuthenticationScheme = "HmacApiAuth";

		public const string HmacDefaultAppId = "VelnovioRestClient";

		/// <summary>
		/// Same text as SQLMatchPercent further down; the two are separate constants.
		/// </summary>
		public const string PercentSymbol = "%";

		/// <summary>
		/// Single asterisk used as a marker character for special stock.
		/// </summary>
		public const string SpecialStockIndicator = "*";

		/// <summary>
		/// Export supplier order to PDF url. Parameters to format it at usage: MasterServiceUri, Id.
		/// </summary>
		public static readonly string SupplierOrderExportToPdfUri = "{0}SupplierOrderReport/ExportSupplierOrderToPdf/?id=" + VelnovioConfig.NewItem;

		/// <summary>
		/// Export supplier order to CSV url. Parameters to format it at usage: MasterServiceUri, Id.
		/// </summary>
		public static readonly string SupplierOrderExportToCsvUri = "{0}SupplierOrderReport/ExportSupplierOrderToCsv/?id=" + VelnovioConfig.NewItem;

		/// <summary>
		/// Export supplier order to Rtf url. Parameters to format it at usage: MasterServiceUri, Id.
		/// </summary>
		public static readonly string SupplierOrderExportToRtfUri = "{0}SupplierOrderReport/ExportSupplierOrderToRtf/?id=" + VelnovioConfig.NewItem;

		/// <summary>
		/// Export supplier order to Xls url. Parameters to format it at usage: MasterServiceUri, Id.
		/// </summary>
		public static readonly string SupplierOrderExportToXlsUri = "{0}SupplierOrderReport/ExportSupplierOrderToXls/?id=" + VelnovioConfig.NewItem;

		/// <summary>
		/// Export offer to PDF url. Parameters to format it at usage: MasterServiceUri, Id.
		/// </summary>
		public static readonly string OfferExportToPdfUri = "{0}OfferReport/ExportOfferToPdf/?id=" + VelnovioConfig.NewItem + "&reportDefinitionId=" + VelnovioConfig.NewItem;

		/// <summary>
		/// Export offer to CSV url. Parameters to format it at usage: MasterServiceUri, Id.
		/// </summary>
		public static readonly string OfferExportToCsvUri = "{0}OfferReport/ExportOfferToCsv/?id=" + VelnovioConfig.NewItem + "&reportDefinitionId=" + VelnovioConfig.NewItem;

		/// <summary>
		/// Export offer to Rtf url. Parameters to format it at usage: MasterServiceUri, Id.
		/// </summary>
		public static readonly string OfferExportToRtfUri = "{0}OfferReport/ExportOfferToRtf/?id=" + VelnovioConfig.NewItem + "&reportDefinitionId=" + VelnovioConfig.NewItem;

		/// <summary>
		/// Picklist to PDF url. Parameters to format it at usage: MasterServiceUri, Id.
		/// </summary>
		public static readonly string PicklistExportToPdfUri = "{0}PicklistReport/ExportPicklistToPdf/?picklistId=" + VelnovioConfig.NewItem;

		/// <summary>
		/// Package delivery note to PDF url. Parameters to format it at usage: MasterServiceUri, Id.
		/// </summary>
		public static readonly string PackageDeliveryNoteExportToPdfUri = "{0}PackageDeliveryNoteReport/ExportPackageDeliveryNoteToPdf/?id=" + VelnovioConfig.NewItem;

        /// <summary>
        /// Invoice Form to PDF url. Parameters to format it at usage: MasterServiceUri.
        /// </summary>
        public static readonly string InvoiceExportToPdfUri = "{0}InvoiceReport/ExportInvoiceToPdf/";

        /// <summary>
        /// Return Form to PDF url. Parameters to format it at usage: MasterServiceUri.
        /// </summary>
        public static readonly string ReturnFormExportToPdfUri = "{0}ReturnFormReport/ExportReturnFormToPdf/";

	    /// <summary>
	    /// Credit Form to PDF url. Parameters to format it at usage: MasterServiceUri
	    /// </summary>
	    public static readonly string ExportCreditFormToPdf = "{0}CreditReport/ExportCreditToPdf/";

	    /// <summary>
		/// Export report document to Xlsx url. Parameters to format it at usage: MasterServiceUri, Id.
		/// </summary>
		public static readonly string ReportDocumentExportToXlsxUri = "{0}ReportingExport/ExportToXlsx/?id=" + VelnovioConfig.NewItem;
		#region Requests

		/// <summary>
		/// Value for default discount
		/// </summary>
		public const int DefaultDiscountType = 0;

		/// <summary>
		/// Default of one unit; DefaultPackageUnit below is also 1 but a separate constant, so each
		/// can change without the other.
		/// </summary>
		public const int DefaultQuantity = 1;
		
		public const int DefaultPackageUnit = 1;
		#endregion Requests

		/// <summary>
		/// Minimal password lenght according to the account policy.
		/// This is not set in the config because the VELNOVIO admin would only decrease
		/// security with a smaller value than this.
		/// </summary>
		public const int AccountPolicyMinimalPasswordLenght = 6;

		/// <summary>
		/// Key parameter for redirection to the Custom Error Page.
		/// </summary>
		public const string CustomErrorPathQueryString = "errorpath";

		/// <summary>
		/// Request timeout
		/// </summary>
		public const int ShortRequestTimeout = 10000;

		/// <summary>
		/// Determines the value of the reportDefinitionId of SQL results that originate from System Report Definitions.
		/// </summary>
		public const int SystemReportDefinition = -1;

		/// <summary>
		/// SQL LIKE wildcard matching any run of characters, including none; wrapping a term as
		/// %term% matches it anywhere in a column value.
		/// </summary>
		public const string SQLMatchPercent = "%";

        /// <summary>
        /// Two percent signs; in a SQL LIKE pattern this matches the same values as a single %,
        /// since each sign matches any run of characters.
        /// </summary>
        public const string SQLMatchDoublePercent = "%%";

		/// <summary>
		/// Offer delete object key in client.
		/// </summary>
		public const string OfferDeleteKey = "offerDeleteKey";

        /// <summary>
        /// Tag insert object key in client.
        /// </summary>
        public const string TagInsertKey = "tagInsertKey";

        /// <summary>
        /// Tag delete object key in client.
        /// </summary>
        public const string TagDeleteKey = "tagDeleteKey";

		/// <summary>
		/// Single-character symbol strings; InfoSymbol below is the letter i.
		/// </summary>
		public const string QuestionMarkSymbol = "?";

		public const string InfoSymbol = "i";


		/// <summary>
		/// Relative address with no leading slash, so it resolves against the current base rather
		/// than the site root.
		/// </summary>
		public const string ApiProxyUrl = "API.axd";

		public const string MobileApplicationName = "velnovio Mobile";

		public const string UserDomainSeparator = @"\";

		/// <summary>
		/// Error message when item category does not exist
		/// </summary>
		public const string ItemCategoryDoesNotExist = "itemCategoryDoesNotExist";

		/// <summary>
		/// Error message when item supplier does not exist
		/// </summary>
		public const string ItemSupplierDoesNotExist = "itemSupplierDoesNotExist";

		/// <summary>
		/// With two places, a value such as 12.345 has to be rounded; the MidpointRounding the
		/// caller uses decides the result, 12.34 when rounding to even or 12.35 when rounding away
		/// from zero.
		/// </summary>
		public const int DefaultNumberOfDecimalPlaces = 2;

		/// <summary>
		/// This is used as ReportNameKey to generate a release stock delivery note.
		/// After release the delivery status of the invoice is changed temporarily to "released"
		/// until the "confirm" button is pressed.
		/// </summary>
		public const string DirectInvoiceStockRelease = "DirectInvStockRelease";

		/// <summary>
		/// Used for not implemented tests.
		/// </summary>
		public const string NotImplementedTest = "Not Implemented";
		/// <summary>
		/// configured ShippingRush client version
		/// </summary>
		public const int ShipRushClientSdkVersion = 127553;
		/// <summary>
		/// shipping vendor service address used in tests
		/// </summary>
		public const string RemoteServerAddress = "shippingvendors.test.example";

		/// <summary>
		/// Weight unit name abbreviated as kg, while the two linear unit names below are spelled
		/// out as centimeters and inches.
		/// </summary>
		public const string BaseWeightUnitNameKg = "kg";
		public const string BaseLinearUnitNameCm = "centimeters";
		public const string BaseLinearUnitNameIn = "inches";

		public const string LabelFormatZpl = "ZPL";

        /// <summary>
        /// Key id for string used for encryption/decryption.
        /// </summary>
        public const string RabbitMqKeyId = "velnovio_mq_key_1";

        /// <summary>
        /// Identifies the velnovio server.
        /// </summary>
        public const string RabbitMqServerId = "velnovio_mq_server";

        /// <summary>
        /// Identifies the velnovio toolbox client.
        /// </summary>
        public const string RabbitMqClientId = "velnovio_toolbox";

        /// <summary>
        /// Application symbol text; the three LoginRouter constants below are setting keys, not
        /// values.
        /// </summary>
        public const string LoginRouterAppSymbol = "VELNOVIO";

        public const string LoginRouterUrlKey = "LoginRouterUrl";

        public const string LoginRouterEnabledKey = "LoginRouterEnabled";

        /// <summary>
        /// Setting key for the earliest supported version; the version itself comes from the
        /// setting, not from this class.
        /// </summary>
        public const string LoginRouterEarliestSupportedVersionKey = "LoginRouterEarliestSupportedVersion";

        public const string MDLPEarliestSupportedVersion = "MDLPEarliestSupportedVersion";
        /// <summary>
        /// Holds the name of a setting, not a key value itself, like MDLPEarliestSupportedVersion
        /// above.
        /// </summary>
        public const string PendoAPIKey = "PendoAPIKey";

        /// <summary>
        /// ReadUncommitted lets a read see rows that other transactions have changed but not yet
        /// committed, and takes no shared locks while reading.
        /// </summary>
        public const IsolationLevel DefaultReadTransactionIsolationLevel = IsolationLevel.ReadUncommitted;

        /// <summary>
        /// Fourteen days; the session key for the same dialog is in the constant that follows.
        /// </summary>
        public const int DaysBeforePasswordChangeDialog = 14;

        public const string DaysBeforePasswordChangeDialogShownSessionSlug = "PasswordChangeNagShown";

        /// <summary>
        /// A mutable static field rather than a const, set to DefaultCachingTime minutes when the
        /// type is initialized; any assignment to it changes the value for every reader.
        /// </summary>
        public static TimeSpan DefaultCachingTimeSpan = TimeSpan.FromMinutes(DefaultCachingTime);

        /// <summary>
        /// System e-mail address.
        /// </summary>
        public const string VelnovioSystemEmail = "system-mail@company.example";

        /// <summary>
        /// TimeSpan(hours, minutes, seconds) with 0, 20, 0 gives 20 minutes.
        /// </summary>
        public static readonly TimeSpan HttpClientTimeout = new TimeSpan(0, 20, 0);

        /// <summary>
        /// TimeSpan(2, 0, 0) is two hours, six times HttpClientTimeout's 20 minutes.
        /// </summary>
        public static readonly TimeSpan SqlCommandTimeout = new TimeSpan(2, 0, 0);

        /// <summary>
        /// Return label messages are plain English text rather than resource keys like the message
        /// keys earlier; only the vendor message below has a {0} placeholder.
        /// </summary>
        public const string ReturnLabelPrintNoLabelUrl = "Return label URL is not defined";
        /// <summary>
        /// string.Format fills {0} with the shipping vendor name, which then appears inside single
        /// quotes.
        /// </summary>
        public const string ReturnLabelPrintPrintingDisabledForShippingVendor = "Printing of return label is disabled for shipping vendor '{0}'";
        public const string ReturnLabelPrintBadLabelUrl = "A return label could not be downloaded from the provided URL.";
        public const string ReturnLabelPrintNotSupported = "The provided return label URL is not supported.";
        public const string ReturnLabelPrintUnknownError = "An unknown error occurred while trying to print the return label.";

        /// <summary>
        /// Default discount key.
        /// </summary>
        public const decimal DefaultDiscount = 0M;

		/// <summary>
		/// static readonly, so assigned once when the class is initialized and fixed for the rest
		/// of the process; the value is Release.
		/// </summary>
		public static readonly SystemEnvironmentEnum SystemEnvironment = SystemEnvironmentEnum.Release;

	    /// <summary>
	    /// Supported Browsers
	    /// </summary>
	    public static readonly List<string> SupportedBrowsers = new List<string> { "Firefox", "Chrome" };
	}

	/// <summary>
	/// Non-static outer class that only groups the nested Authentication constants; it has no
	/// members of its own.
	/// </summary>
	public class VelnovioWebApiConstants
	{

		/// <summary>
		/// Authentication action fragments written without any slashes.
		/// </summary>
		public static class Authentication
		{
			public const string MDLPLogin = "mdlplogin";
			public const string GetMDLPProfile = "getprofile";
		}
	}
}
