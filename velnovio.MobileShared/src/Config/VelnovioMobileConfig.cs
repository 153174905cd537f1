/*
 * Compile-time settings shared across the app: identifiers, the default API address, resource
 * root, update file name and stock movement reason. Nested groups hold batch tags, put-to-stock
 * bin suggestion counts and image cache limits. All members are const or static, so no setup or
 * call order is needed.
 */
namespace velnovio.MobileShared.Config
{
    using System;
    using Constants;

    /// <summary>
    /// Static configuration class for velnovio Mobile
    /// </summary>
    public static class VelnovioMobileConfig
    {
        public const string AppId = "velnovio.Mobile";
        public const string AppName = "velnovio Mobile";
        public const string RootResourceName = "velnovio.MobileShared.Resources.VelnovioMobileResource";

        public const string DefaultApiUri = "https://mobile.velnovio.example/";

        public const string VelnovioMobileAppCenterSecret = "android=<app-center-secret>;";
        public const string PendoAPIKey = "<pendo-api-key>";
        public const string ApplicationUpdateTemporaryFileName = "velnovioMobile.update.apk";
        public const string DefaultStockMovementReason = "velnovio Mobile";

        /// <summary>
        /// nameof makes each value its own name, "ClientId" and "UserName", so renaming the
        /// constant also changes the text.
        /// </summary>
        public const string ClientId = nameof(ClientId);
        public const string UserName = nameof(UserName);

        public const string SerialNumberTag = "SN";

        public static class BatchManagement
        {
            public const string BestBeforeDate = "Best Before Date";
            public const string BatchNumber = "Batch Number";

            /// <summary>
            /// Expression-bodied, so every read builds a new two-element array and no caller can
            /// alter another's copy.
            /// </summary>
            public static string[] Tags => new[]
            {
                BestBeforeDate, BatchNumber
            };
        }

        public static class PutToStock
        {
            public const int SuggestedBinsCount = 4;
            public const int SuggestedEmptyBinsCount = 1;
            /// <summary>
            /// Computed on each read: 4 suggested minus 1 empty gives 3 full bins.
            /// </summary>
            public static int SuggestedFullBinsCount => SuggestedBinsCount - SuggestedEmptyBinsCount;
        }

        public static class ImageServiceConfig
        {
            /// <summary>
            /// 256 * 1024 * 1024 = 268,435,456 bytes, which still fits in int.
            /// </summary>
            public const int MaxMemoryCacheSize = 256 * 1024 * 1024;
            public static readonly TimeSpan DiskCacheDuration = TimeSpan.FromDays(7);
        }
    }
}
