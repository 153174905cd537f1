/*
 * Contract for fetching and installing an application update. Callers create a target file with
 * CreateDownloadFileAsync and pass it to DownloadAsync, listening to DownloadProgressEvent for
 * progress. They may call CancelDownload while the download runs. Afterwards they call StartUpdate
 * with the file's name to begin installation.
 */
using System;
using System.Threading.Tasks;
using velnovio.MobileShared.Services.Application;
using UnifiedStorage;

namespace velnovio.Mobile.Services.Application
{
    /// <summary>
    /// StartUpdate takes a file name rather than the IFile, so the caller has to keep the name of
    /// the file it downloaded into.
    /// </summary>
    public interface IApplicationUpdateService
    {
        /// <summary>
        /// Gets/sets the event handler for download progress
        /// </summary>
        event EventHandler<DownloadProgress> DownloadProgressEvent;

        /// <summary>
        /// Gets the current application version
        /// </summary>
        string CurrentApplicationVersion { get; }

        /// <summary>
        /// Create a filo that is in a cross platform storage accessablle directory
        /// </summary>
        /// <returns>IFile that can be used to store download file</returns>
        Task<IFile> CreateDownloadFileAsync();

        /// <summary>
        /// Downloads the file
        /// </summary>
        /// <param name="file">Create IFile to store download file</param>
        Task<bool> DownloadAsync(IFile file);

        /// <summary>
        /// Cancels the download
        /// </summary>
        void CancelDownload();

        /// <summary>
        /// Starts the update proces
        /// </summary>
        /// <param name="fileName">Name of the file to install</param>
        /// <returns>true if file found to install, false otherwise</returns>
        bool StartUpdate(string fileName);
    }
}
