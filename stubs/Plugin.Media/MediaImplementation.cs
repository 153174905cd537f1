// Stand-in for Plugin.Media's camera and gallery: the photo is a file a host hands in (NextPhotoPath).
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media
{
    public class MediaImplementation : IMedia
    {
        private static string _nextPhotoPath;

        /// <summary>
        /// For a host: the image file the next TakePhotoAsync or PickPhotoAsync returns. It is used
        /// once; with none handed in, the user is taken to have cancelled (null).
        /// </summary>
        public static string NextPhotoPath
        {
            get => Volatile.Read(ref _nextPhotoPath);
            set => Volatile.Write(ref _nextPhotoPath, value);
        }

        /// <summary>
        /// Where taken photos are stored, in a folder per StoreCameraMediaOptions.Directory.
        /// </summary>
        private static readonly string PicturesFolder = Path.Combine(Path.GetTempPath(), "Plugin.Media", "Pictures");

        public bool IsCameraAvailable => true;

        public bool IsTakePhotoSupported => true;

        public bool IsPickPhotoSupported => true;

        /// <summary>
        /// The camera stores the photo under PicturesFolder/Directory/Name (.jpg added when the
        /// name has no extension, a number when the name is taken). The image is not re-encoded:
        /// size and quality options are not applied.
        /// </summary>
        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options)
        {
            string photo = TakeNextPhoto();
            if (photo == null)
            {
                return Task.FromResult<MediaFile>(null);
            }

            string folder = Path.Combine(PicturesFolder, options?.Directory ?? string.Empty);
            Directory.CreateDirectory(folder);

            string name = string.IsNullOrEmpty(options?.Name) ? $"IMG_{DateTime.Now:yyyyMMdd_HHmmss}" : options.Name;
            string extension = Path.HasExtension(name) ? Path.GetExtension(name) : ".jpg";
            string baseName = Path.HasExtension(name) ? Path.GetFileNameWithoutExtension(name) : name;

            string target = Path.Combine(folder, baseName + extension);
            for (int i = 1; File.Exists(target); i++)
            {
                target = Path.Combine(folder, $"{baseName}_{i}{extension}");
            }

            File.Copy(photo, target);
            return Task.FromResult(new MediaFile(target));
        }

        /// <summary>
        /// The gallery returns the handed-in file where it is.
        /// </summary>
        public Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null)
        {
            string photo = TakeNextPhoto();
            return Task.FromResult(photo == null ? null : new MediaFile(Path.GetFullPath(photo)));
        }

        private static string TakeNextPhoto()
        {
            string photo = Interlocked.Exchange(ref _nextPhotoPath, null);
            if (photo != null && !File.Exists(photo))
            {
                throw new FileNotFoundException("The photo handed in does not exist.", photo);
            }

            return photo;
        }
    }
}
