// Stand-in for FFImageLoading.Forms' CachedImage: a Xamarin.Forms Image with the loading settings the app sets.
using FFImageLoading.Cache;
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public class CachedImage : Image
    {
        public static readonly BindableProperty DownsampleToViewSizeProperty =
            BindableProperty.Create(nameof(DownsampleToViewSize), typeof(bool), typeof(CachedImage), false);

        public static readonly BindableProperty LoadingPlaceholderProperty =
            BindableProperty.Create(nameof(LoadingPlaceholder), typeof(ImageSource), typeof(CachedImage));

        public static readonly BindableProperty ErrorPlaceholderProperty =
            BindableProperty.Create(nameof(ErrorPlaceholder), typeof(ImageSource), typeof(CachedImage));

        public static readonly BindableProperty RetryCountProperty =
            BindableProperty.Create(nameof(RetryCount), typeof(int), typeof(CachedImage), 0);

        public static readonly BindableProperty CacheTypeProperty =
            BindableProperty.Create(nameof(CacheType), typeof(CacheType?), typeof(CachedImage));

        public bool DownsampleToViewSize
        {
            get => (bool)GetValue(DownsampleToViewSizeProperty);
            set => SetValue(DownsampleToViewSizeProperty, value);
        }

        /// <summary>
        /// Shown while Source loads.
        /// </summary>
        public ImageSource LoadingPlaceholder
        {
            get => (ImageSource)GetValue(LoadingPlaceholderProperty);
            set => SetValue(LoadingPlaceholderProperty, value);
        }

        /// <summary>
        /// Shown when Source cannot be loaded after RetryCount retries.
        /// </summary>
        public ImageSource ErrorPlaceholder
        {
            get => (ImageSource)GetValue(ErrorPlaceholderProperty);
            set => SetValue(ErrorPlaceholderProperty, value);
        }

        public int RetryCount
        {
            get => (int)GetValue(RetryCountProperty);
            set => SetValue(RetryCountProperty, value);
        }

        public CacheType? CacheType
        {
            get => (CacheType?)GetValue(CacheTypeProperty);
            set => SetValue(CacheTypeProperty, value);
        }
    }
}
