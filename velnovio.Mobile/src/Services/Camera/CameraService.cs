/*
 * Takes photos and picks gallery images through the Media plugin, with both scaled to at most 1200
 * pixels on the longer side at compression quality 92. The platform-specific init action passed in
 * runs in the constructor, before any plugin call.
 */
using Plugin.Media;
using Plugin.Media.Abstractions;
using System;
using System.Threading.Tasks;

namespace velnovio.Mobile.Services.Camera
{
    public class CameraService : ICameraService
    {
        private readonly StoreCameraMediaOptions _cameraOptions = new StoreCameraMediaOptions
        {
            CompressionQuality = 92,
            MaxWidthHeight = 1200,
            PhotoSize = PhotoSize.MaxWidthHeight,
            SaveToAlbum = false
        };

        private readonly PickMediaOptions _galleryOptions = new PickMediaOptions
        {
            CompressionQuality = 92,
            MaxWidthHeight = 1200,
            PhotoSize = PhotoSize.MaxWidthHeight
        };

        public CameraService(Action initAction)
        {
            initAction();
        }

        public bool IsSupported()
        {
            // Reports support only when a camera exists and both taking and picking photos are
            // supported.
            return CrossMedia.Current.IsCameraAvailable && CrossMedia.Current.IsTakePhotoSupported && CrossMedia.Current.IsPickPhotoSupported;
        }

        /// <summary>
        /// The options object is shared across calls, so a null directory or name keeps the value
        /// set by an earlier call.
        /// </summary>
        public async Task<MediaFile> TakePhoto(string directory, string name)
        {
            if (directory != null)
            {
                _cameraOptions.Directory = directory;
            }

            if (name != null)
            {
                _cameraOptions.Name = name;
            }

            return await CrossMedia.Current.TakePhotoAsync(_cameraOptions);
        }

        public async Task<MediaFile> GetPhotoFromGallery()
        {
            return await CrossMedia.Current.PickPhotoAsync(_galleryOptions);
        }
    }
}
