namespace velnovio.MobileShared.Constants
{
    public static class MobileConstants
    {
        /// <summary>
        /// Keys of App.xaml colour resources.
        /// </summary>
        public const string ColorGreen = "GreenColor";
        public const string ColorAccent = "AccentColor";

        /// <summary>
        /// Application property that keeps the device's generated id.
        /// </summary>
        public const string UuidKey = "VelnovioMobileUuid";
    }
}
