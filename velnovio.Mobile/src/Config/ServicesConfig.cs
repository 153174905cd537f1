/*
 * Builds the app's Unity container in two steps: BootstrapCore registers device services, the
 * mapper, sign-in, the API clients and the services, and BootstrapPerLoginLifetimeObjects then
 * adds per-user settings and caches to that same container. The API clients and the services in
 * BootstrapCore are registered without a lifetime, so each resolve builds a new instance, while
 * sign-in and HTTP plumbing are singletons. Values that change while the app runs, such as the API
 * address, language, session cookies, location code and network state, reach clients through
 * delegates read when invoked rather than captured at registration.
 */
using System.Collections.Generic;
using System.Net;
using AutoMapper;
using Unity;
using velnovio.Infrastructure.Common.Standard.Constants;
using velnovio.Infrastructure.Common.Standard.Core;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Interfaces.Factories;
using velnovio.Infrastructure.Common.Standard.Interfaces.ServiceClients;
using velnovio.Mobile.Core.Services;
using velnovio.Mobile.Helpers;
using velnovio.Mobile.Interfaces;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.Mobile.Providers;
using velnovio.Mobile.ServiceClient;
using velnovio.Mobile.Services.Analytics;
using velnovio.Mobile.Services.Archive;
using velnovio.Mobile.Services.Authentication;
using velnovio.Mobile.Services.BatchManagement;
using velnovio.Mobile.Services.Camera;
using velnovio.Mobile.Services.Delivery;
using velnovio.Mobile.Services.Invoice;
using velnovio.Mobile.Services.InvoicePackage;
using velnovio.Mobile.Services.Item;
using velnovio.Mobile.Services.Picklist;
using velnovio.Mobile.Services.Replenishment;
using velnovio.Mobile.Services.Return;
using velnovio.Mobile.Services.Stock;
using velnovio.Mobile.Services.VelnovioSettings;
using velnovio.MobileShared.Core.Licensing;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Interfaces.Core.Services;
using velnovio.MobileShared.Providers.Interfaces;
using velnovio.MobileShared.ServiceClient;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.Analytics.Interfaces;
using velnovio.MobileShared.Services.Archive;
using velnovio.MobileShared.Services.Authentication;
using velnovio.MobileShared.Services.BatchManagement;
using velnovio.MobileShared.Services.CodeTables;
using velnovio.MobileShared.Services.FeatureFlag;
using velnovio.MobileShared.Services.Inventory;
using velnovio.MobileShared.Services.Invoice;
using velnovio.MobileShared.Services.InvoicePackage;
using velnovio.MobileShared.Services.Item;
using velnovio.MobileShared.Services.Messaging;
using velnovio.MobileShared.Services.Picklist;
using velnovio.MobileShared.Services.Replenishment;
using velnovio.MobileShared.Services.Stock;
using velnovio.MobileShared.Services.Supplier;
using velnovio.MobileShared.Services.VelnovioSettings;
using Xamarin.Essentials;
using Xamarin.Forms;
using ClientsServiceClient = velnovio.Mobile.ServiceClient.ClientsServiceClient;

namespace velnovio.Mobile.Config
{
    /// <summary>
    /// The app's Unity registrations: the services of the app's lifetime, and the caches of one
    /// signed-in user.
    /// </summary>
    public static class ServicesConfig
    {
        /// <summary>
        /// The database settings the app reads, loaded together with the first one read.
        /// </summary>
        private static readonly VelnovioDbSettingsEnum[] SettingsToLoad =
        {
            VelnovioDbSettingsEnum.AdditionalInfoTag, VelnovioDbSettingsEnum.BatchAndBestBeforeDateInPickAndPutInScreensEnabled,
            VelnovioDbSettingsEnum.BroadWaySerialNumberType, VelnovioDbSettingsEnum.CrossDockBatchModeEnabled,
            VelnovioDbSettingsEnum.DefaultKeyboardInput, VelnovioDbSettingsEnum.DisableDraftPicklist,
            VelnovioDbSettingsEnum.EnableExtendedBatchManagement, VelnovioDbSettingsEnum.Galvanex_UseSerialNumbersRalsaroOnly,
            VelnovioDbSettingsEnum.HibcMode, VelnovioDbSettingsEnum.ItemSaveUPCTo13Digits, VelnovioDbSettingsEnum.Item_Instore_Add0toUPC,
            VelnovioDbSettingsEnum.LogRedundantVelnovioSettingsReads, VelnovioDbSettingsEnum.MaxPickSplittingQuantity,
            VelnovioDbSettingsEnum.MaxStockOperationLimit, VelnovioDbSettingsEnum.Mob_EnableBatchManagement,
            VelnovioDbSettingsEnum.Mob_EnableSerialNumbers, VelnovioDbSettingsEnum.Mob_WarningLvlDeliveredItems,
            VelnovioDbSettingsEnum.Mob_showWarningIfItemNotInDelivery, VelnovioDbSettingsEnum.MobileAnalyticsCollection,
            VelnovioDbSettingsEnum.MobilePutToStockLookupBinsPps, VelnovioDbSettingsEnum.OrderScanContinuousScanning,
            VelnovioDbSettingsEnum.PERFORM_INVENTORY_WITHOUT_ONGOING_INVENTORY_PROMPT, VelnovioDbSettingsEnum.PickToBoxFeatureEnabled,
            VelnovioDbSettingsEnum.PickingBinsEnabled, VelnovioDbSettingsEnum.Picklist_PickToBox_SplitLoosePiecesFromCartons_Threshold,
            VelnovioDbSettingsEnum.Picklist_QuantityConfirmation, VelnovioDbSettingsEnum.Picklist_TransportBins,
            VelnovioDbSettingsEnum.ScanQrBarcodeReturnTo, VelnovioDbSettingsEnum.SetUp_SerialNumbers_Controls_AmountOfBoxesPerUser,
            VelnovioDbSettingsEnum.Setting_Misc_Str_SerialNumber_InputType, VelnovioDbSettingsEnum.SmartPickingThreshold,
            VelnovioDbSettingsEnum.SnSubmitTypeAsString, VelnovioDbSettingsEnum.SystemSettings_PopupEntry_SerialNumber_KeyBoardMode,
            VelnovioDbSettingsEnum.TransportBinTransfer, VelnovioDbSettingsEnum.USE_CONTINOUS_SCAN_AND_BATCH_MANAGEMENT_PREF,
            VelnovioDbSettingsEnum.UpcAddZeroOption, VelnovioDbSettingsEnum.VelnovioMobile_General_AllowContinuousScanning,
            VelnovioDbSettingsEnum.VelnovioSetting_DecimalsInputValue
        };

        /// <summary>
        /// Creates a fresh container and fills it. The mapper is the only object built during this
        /// call, so an AutoMapper map with an unmapped member throws out of this method.
        /// </summary>
        public static IUnityContainer BootstrapCore()
        {
            var container = new UnityContainer();

            // Device and platform
            container.RegisterSingleton<ILoginSettings, LoginSettings>();
            container.RegisterSingleton<IAppSettings, AppSettings>();
            container.RegisterSingleton<IApplicationProvider, ApplicationProvider>();
            container.RegisterSingleton<ILanguageProvider, LanguageProvider>();
            // Each resolve returns whatever the platform project registered with
            // DependencyService, or null if none; the notification sounds service below works the
            // same way.
            container.RegisterFactory<ISnackbar>(c => DependencyService.Get<ISnackbar>());
            container.RegisterFactory<INotificationSoundsService>(c => DependencyService.Get<INotificationSoundsService>());
            // Each resolve builds a new CameraService, handed an action that does nothing.
            container.RegisterFactory<ICameraService>(c => new CameraService(() => { }));

            // View model infrastructure
            container.RegisterSingleton<IAlert, Alert>();
            container.RegisterSingleton<ICoreMobileServicesFactory, CoreMobileServicesFactory>();
            container.RegisterSingleton<IMessageCenter, MessageCenter>();
            container.RegisterSingleton<IApiUriProvider, ApiUriProvider>();
            // Configure runs once, here, and every consumer gets this same mapper instance.
            // Because Configure validates every map, a model property left unmapped makes
            // BootstrapCore throw.
            container.RegisterInstance<IMapper>(AutoMapperConfigMobile.Configure());

            // Sign-in, licence and analytics
            container.RegisterSingleton<IAnalyticsService, AnalyticsService>();
            // A singleton, so SessionCookies, which resolves this service on each call, always
            // reads the same signed-in User and cookies.
            container.RegisterSingleton<IAuthenticationService, AuthenticationService>();
            container.RegisterSingleton<ILicensingService, LicensingService>();
            // Transient. Each client gets URI and language delegates that re-read the login
            // settings and the language provider whenever the client invokes them, so a changed
            // server address or language is picked up without re-registering.
            container.RegisterFactory<ISecurityServiceClient>(c => new SecurityServiceClient(
                () => c.Resolve<ILoginSettings>().ApiUri,
                () => c.Resolve<ILanguageProvider>().LanguageCode));

            // API clients
            container.RegisterSingleton<IApiErrorHandler, VelnovioMobileApiErrorHandler>();
            // One factory for the app's lifetime. The error handler is resolved once, when the
            // factory is first built. The API address, session cookies, language and network state
            // are delegates evaluated whenever the factory calls them, so a login, logout or loss
            // of network applies to later requests; before sign-in, for example, User is null and
            // the cookie delegate yields no cookies.
            container.RegisterFactory<IVelnovioHttpClientFactory>(c => new VelnovioHttpClientFactory(
                () => c.Resolve<ILoginSettings>().ApiUri,
                () => SessionCookies(c.Resolve<IAuthenticationService>()),
                c.Resolve<IApiErrorHandler>(),
                () => c.Resolve<ILanguageProvider>().LanguageCode,
                () => Connectivity.NetworkAccess == NetworkAccess.Internet), FactoryLifetime.Singleton);
            // RegisterType without a lifetime means each resolve builds a new client.
            container.RegisterType<IArchiveServiceClient, ArchiveServiceClient>();
            container.RegisterType<IBinServiceClient, BinServiceClient>();
            container.RegisterType<IBoxesServiceClient, BoxesServiceClient>();
            container.RegisterType<IClientsServiceClient, ClientsServiceClient>();
            container.RegisterType<ICustomerOrderServiceClient, CustomerOrderServiceClient>();
            container.RegisterType<IDocumentStorageServiceClient, DocumentStorageServiceClient>();
            container.RegisterType<IFeatureFlagServiceClient, FeatureFlagServiceClient>();
            container.RegisterType<IGoodsReceiptServiceClient, GoodsReceiptServiceClient>();
            container.RegisterType<IInvoicePackageServiceClient, InvoicePackageServiceClient>();
            container.RegisterType<IInvoiceServiceClient, InvoiceServiceClient>();
            container.RegisterType<IItemStockServiceClient, ItemStockServiceClient>();
            container.RegisterType<IItemsServiceClient, ItemsServiceClient>();
            container.RegisterType<ILicensingServiceClient, LicensingServiceClient>();
            container.RegisterType<ILocationsServiceClient, LocationsServiceClient>();
            container.RegisterType<IMessagingServiceClient, MessagingServiceClient>();
            container.RegisterType<IPicklistServiceClient, PicklistServiceClient>();
            container.RegisterType<IReplenishmentServiceClient, ReplenishmentServiceClient>();
            container.RegisterType<IReturnServiceClient, ReturnServiceClient>();
            container.RegisterType<IStockMovementTypeServiceClient, StockMovementTypeServiceClient>();
            container.RegisterType<IStockShortageServiceClient, StockShortageServiceClient>();
            container.RegisterType<ISuppliersServiceClient, SuppliersServiceClient>();
            container.RegisterType<IVelnovioDbSettingServiceClient, VelnovioDbSettingServiceClient>();

            // Services
            container.RegisterType<IActivePicklistService, ActivePicklistService>();
            container.RegisterType<IArchiveService, ArchiveService>();
            container.RegisterType<IBatchManagementService, BatchManagementService>();
            container.RegisterType<IBinService, BinService>();
            // Built by hand so the delivery service gets the location code through a delegate that
            // reads AppSettings when invoked, so a location changed later is still seen.
            container.RegisterFactory<IDeliveryService>(c => new DeliveryService(c.Resolve<IGoodsReceiptServiceClient>(), () => c.Resolve<IAppSettings>().LocationCode));
            container.RegisterType<IInventoryService, InventoryService>();
            container.RegisterType<IInvoicePackageService, InvoicePackageService>();
            container.RegisterType<IInvoiceService, InvoiceService>();
            container.RegisterType<IItemService, ItemService>();
            container.RegisterType<IPicklistQuantityViewModelService, PicklistQuantityViewModelService>();
            container.RegisterType<IPicklistSerialNumberViewModelService, PicklistSerialNumberViewModelService>();
            container.RegisterType<IPicklistService, PicklistService>();
            container.RegisterType<IReplenishmentService, ReplenishmentService>();
            container.RegisterType<IReturnService, ReturnService>();
            container.RegisterType<IStockOperationsService, StockOperationsService>();
            container.RegisterType<IStockShortageService, StockShortageService>();

            // Per-login settings and caches are not registered yet;
            // BootstrapPerLoginLifetimeObjects must add them to this container before they can be
            // resolved.
            return container;
        }

        /// <summary>
        /// Settings and caches of the signed-in user; each login makes them anew.
        /// </summary>
        public static void BootstrapPerLoginLifetimeObjects(IUnityContainer container)
        {
            // A singleton within this registration. The settings client is resolved when the
            // service is first built and is given the fixed SettingsToLoad list. Calling this
            // method again re-registers every type here, so the next resolve after a new login
            // creates new instances instead of handing back the previous user's.
            container.RegisterFactory<IVelnovioSettingsService>(c => new VelnovioSettingsService(c.Resolve<IVelnovioDbSettingServiceClient>(), SettingsToLoad), FactoryLifetime.Singleton);
            // Each singleton holds one instance per registration, so a cache is shared by every
            // consumer until the next login replaces the registration.
            container.RegisterSingleton<IBinsCache, BinsCache>();
            container.RegisterSingleton<ICodeTableValueCache, CodeTableValueCache>();
            container.RegisterSingleton<IFeatureFlagService, FeatureFlagService>();
            container.RegisterSingleton<IMessagingService, MessagingService>();
            container.RegisterSingleton<IStockMovementTypeService, StockMovementTypeService>();
            container.RegisterSingleton<ISupplierService, SupplierService>();
        }

        /// <summary>
        /// The session and XSRF cookies of the signed-in user and its client id.
        /// </summary>
        private static IEnumerable<Cookie> SessionCookies(IAuthenticationService authenticationService)
        {
            // This check runs when the sequence is enumerated, not when SessionCookies is called,
            // so each request sees the user as it is at that moment; with no user the sequence is
            // empty.
            if (authenticationService.User == null)
            {
                yield break;
            }

            // Both cookies are read from the authentication service at enumeration time.
            yield return authenticationService.Cookie;
            yield return authenticationService.CsrfCookie;
            // The client id cookie is built anew on every enumeration, named by
            // VelnovioConfig.ClientId and holding the user's ClientId.
            yield return new Cookie(VelnovioConfig.ClientId, authenticationService.User.ClientId);
        }
    }
}
