// Stand-in for FFImageLoading's CacheType: where a loaded image is cached.
namespace FFImageLoading.Cache
{
    public enum CacheType
    {
        Memory
    }
}
