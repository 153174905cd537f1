/*
 * Downloads an application update package from a fixed URL into a file in the updates directory
 * and then hands that file to the platform application service to install. Callers use
 * CreateDownloadFileAsync, then DownloadAsync with the returned file, then StartUpdate with that
 * file's path. CancelDownload may be called from elsewhere while DownloadAsync runs. The two share
 * a cancellation source and the DownloadInProgress flag. Download progress is published through
 * DownloadProgressEvent, and failures are sent to the analytics service.
 */
using velnovio.Infrastructure.Common.Standard.Core;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Providers.Interfaces;
using velnovio.MobileShared.Services.Analytics.Interfaces;
using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using UnifiedStorage;
using System.Net.Http;

namespace velnovio.Mobile.Services.Application
{
    public class ApplicationUpdateService : IApplicationUpdateService
    {
        private readonly IApplication _applicationService;
        private readonly IFileSystem _fileSystem;
        private CancellationTokenSource _currentCancellationToken;
        private readonly string _apkUrlPath;
        private readonly IAnalyticsService _analyticsService;

        public string CurrentApplicationVersion => _applicationService.GetApplicationVersion();

        public event EventHandler<MobileShared.Services.Application.DownloadProgress> DownloadProgressEvent;

        public bool DownloadInProgress { get; private set; } = false;

        public ApplicationUpdateService(string apkUrlPath, IFileSystem fileSystem, IApplicationProvider applicationProvider,
            IAnalyticsService analyticsService)
        {
            _fileSystem = fileSystem;
            _apkUrlPath = apkUrlPath;

            _applicationService = applicationProvider.GetApplicationService();
            _analyticsService = analyticsService;
        }

        /// <summary>
        /// Errors from the directory lookup or file creation are reported to analytics and
        /// swallowed, so callers get null on failure and must check for it before downloading.
        /// </summary>
        public async Task<IFile> CreateDownloadFileAsync()
        {
            IFile file = null;
            try
            {
                string updatesDirectory = _applicationService.GetUpdatesDirectory();

                var folder = await _fileSystem.GetDirectoryFromPathAsync(updatesDirectory);

                file = await folder.CreateFileAsync("velnovioMobile.update.apk");
            }
            catch (Exception ex)
            {
                _analyticsService.SendError(ex);
            }

            return file;
        }

        public async Task<bool> DownloadAsync(IFile file)
        {
            // A new source is made for each download, so a cancelled earlier download does not
            // stop this one.
            _currentCancellationToken = new CancellationTokenSource();

            HttpClient client = new HttpClient(VelnovioHttpClient.GetHttpClientHandler(new CookieContainer()));
            int bufferSize = 4096;
            byte[] buffer = new byte[bufferSize];

            // ResponseHeadersRead returns once the headers arrive, so the body is streamed in
            // chunks below instead of being held in memory. This call sits outside the try block,
            // so network errors here reach the caller as exceptions instead of a false result.
            var response = await client.GetAsync(_apkUrlPath, HttpCompletionOption.ResponseHeadersRead, _currentCancellationToken.Token);

            // The total size from Content-Length is needed to work out percentages, so a response
            // without it counts as a failure just like an error status.
            if (!response.IsSuccessStatusCode || !response.Content.Headers.ContentLength.HasValue)
            {
                _analyticsService.SendError("Unable to download update.");
                return false;
            }

            // Set only after the headers have been checked, so CancelDownload has no effect while
            // the request itself is still pending.
            DownloadInProgress = true;

            var downloadProgress = new MobileShared.Services.Application.DownloadProgress(response.Content.Headers.ContentLength.Value);
            // Raised once at the start so listeners learn the total size before any bytes arrive.
            DownloadProgressEvent?.Invoke(this, downloadProgress);

            try
            {
                using (var responseStream = await response.Content.ReadAsStreamAsync())
                using (var fileStream = await file.OpenAsync(FileAccessOption.WriteCreateOrOpen, _currentCancellationToken.Token))
                {
                    int bytesRead;

                    int previousPercentage = downloadProgress.DownloadPercentage;

                    while ((bytesRead = responseStream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        fileStream.Write(buffer, 0, bytesRead);

                        downloadProgress.AddToByteDownloaded(bytesRead);

                        // Cancellation is checked after each chunk has been written, so a
                        // cancelled download leaves a partly written file behind and returns
                        // false.
                        if (_currentCancellationToken.Token.IsCancellationRequested)
                        {
                            return false;
                        }

                        // Listeners are notified only when the percentage changes, not once for
                        // every 4096-byte chunk.
                        if (previousPercentage != downloadProgress.DownloadPercentage)
                        {
                            previousPercentage = downloadProgress.DownloadPercentage;
                            DownloadProgressEvent?.Invoke(this, downloadProgress);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _analyticsService.SendError(ex);
                return false;
            }

            DownloadInProgress = false;

            return true;
        }

        /// <summary>
        /// Does nothing unless a download has passed its header check; clearing the flag here lets
        /// the download loop end on its next chunk without a second cancel.
        /// </summary>
        public void CancelDownload()
        {
            if (DownloadInProgress)
            {
                _currentCancellationToken.Cancel();
                DownloadInProgress = false;
            }
        }

        public bool StartUpdate(string fromFile)
        {
            // Passes the file path straight to the platform application service, which decides
            // whether the update can be applied.
            return _applicationService.ApplyUpdate(fromFile);
        }
    }
}
