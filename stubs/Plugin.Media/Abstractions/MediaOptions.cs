// Stand-in for Plugin.Media's media options: the settings the app's CameraService passes.
namespace Plugin.Media.Abstractions
{
    /// <summary>
    /// Only MaxWidthHeight here; Plugin.Media also has Small, Medium, Large, Full, Custom.
    /// </summary>
    public enum PhotoSize
    {
        MaxWidthHeight
    }

    public class PickMediaOptions
    {
        public int CompressionQuality { get; set; } = 100;

        public int? MaxWidthHeight { get; set; }

        public PhotoSize PhotoSize { get; set; }
    }

    public class StoreCameraMediaOptions
    {
        public int CompressionQuality { get; set; } = 100;

        public int? MaxWidthHeight { get; set; }

        public PhotoSize PhotoSize { get; set; }

        public bool SaveToAlbum { get; set; }

        public string Directory { get; set; }

        public string Name { get; set; }
    }
}
