/*
 * Contract for photo capture: check camera support, take a photo into a named directory and file,
 * or pick an existing photo from the gallery.
 */
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace velnovio.Mobile.Services.Camera
{
    public interface ICameraService
    {
        bool IsSupported();
        Task<MediaFile> TakePhoto(string directory, string name);
        Task<MediaFile> GetPhotoFromGallery();
    }
}
