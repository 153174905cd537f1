// Stands in for Xamarin.Essentials DeviceInfo and DeviceDisplay: a physical handheld with a 720x1280 screen.
namespace Xamarin.Essentials
{
    public static class DeviceInfo
    {
        public static DeviceType DeviceType => DeviceType.Physical;
    }

    public enum DeviceType
    {
        Unknown = 0,
        Physical = 1,
        Virtual = 2
    }

    public static class DeviceDisplay
    {
        /// <summary>In pixels, portrait; the host may set another screen.</summary>
        public static DisplayInfo MainDisplayInfo { get; set; } = new DisplayInfo(720, 1280);
    }

    public readonly struct DisplayInfo
    {
        public DisplayInfo(double width, double height)
        {
            Width = width;
            Height = height;
        }

        public double Width { get; }

        public double Height { get; }
    }
}
