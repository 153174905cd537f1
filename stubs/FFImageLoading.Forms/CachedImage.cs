// Stand-in for FFImageLoading.Forms' CachedImage: a Xamarin.Forms Image with the loading settings the app sets.
using FFImageLoading.Cache;
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public class CachedImage : Image
    {
        public bool DownsampleToViewSize { get; set; }

        public ImageSource LoadingPlaceholder { get; set; }

        public ImageSource ErrorPlaceholder { get; set; }

        public int RetryCount { get; set; }

        public CacheType? CacheType { get; set; }
    }
}
