// Stand-in for Plugin.Media's CrossMedia: the media (camera and gallery) implementation.
using Plugin.Media.Abstractions;

namespace Plugin.Media
{
    public static class CrossMedia
    {
        public static IMedia Current { get; } = new MediaImplementation();
    }
}
