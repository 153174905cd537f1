using System;
using System.IO;
using GARVEVEX.Foundation.Camera.Core;
using GARVEVEX.Foundation.Camera.Scanner.Droid;
using ZXing;

namespace GARVEVEX.Foundation.Camera.Scanner.Shared
{
    /// <summary>
    /// Platform-independent scan logic covering frame throttling, confirmation of repeated reads,
    /// and suppression of duplicate publishes.
    /// </summary>
    internal abstract class ScannerController
    {
        private int valueScannedCount = 0;
        private long lastFrameAnalysisTime = 0;
        private long lastPublishedScanTime = 0;
        private Result lastResult;
        private Result lastPublishedResult;

        protected bool IsAnalyzing { get; set; }
        protected bool ProcessingFrame { get; set; }

        protected BarcodeReaderOptions ReaderOptions { get; set; }
        protected BarcodeReaderBuilder BarcodeReaderBuilder { get; set; }
        protected BarcodeReaderGeneric BarcodeReader { get; set; }

        protected Action<Result> BarcodeFound { get; set; }
        protected Action<Stream> ImageReady { get; set; }
        protected Action<MediaFailedEventArgs> OnError { get; set; }

        public ScannerController(BarcodeReaderOptions options)
        {
            ProcessingFrame = false;
            BarcodeReaderBuilder = new BarcodeReaderBuilder();
            ChangeOptions(options);
        }

        public void ChangeOptions(BarcodeReaderOptions options)
        {
            // A null options argument falls back to the defaults, and the reader is rebuilt so the
            // new options take effect.
            ReaderOptions = options ?? BarcodeReaderOptions.Default;
            BarcodeReader = BarcodeReaderBuilder.SetOptions(ReaderOptions).Build();
        }

        public void PauseAnalysis()
        {
            IsAnalyzing = false;
        }

        public void ResumeAnalysis()
        {
            IsAnalyzing = true;
        }

        public void SetCallbacks(Action<Result> scanResultCallback, Action<MediaFailedEventArgs> onErrorCallback, Action<Stream> imageReadyCallback)
        {
            BarcodeFound = scanResultCallback;
            OnError = onErrorCallback;
            ImageReady = imageReadyCallback;
        }

        protected bool CanAnalyzeFrame()
        {
            if (!IsAnalyzing)
            {
                // Not analyzing
                return false;
            }

            if (BarcodeFound == null)
            {
                // Not needed
                return false;
            }

            if (ProcessingFrame)
            {
                // Already processing a frame
                return false;
            }

            // Throttles decoding so that at most one frame is decoded per FrameAnalysisDelayMSec.
            if (GetElapsedUptimeMs() - lastFrameAnalysisTime < ReaderOptions.FrameAnalysisDelayMSec)
            {
                // Too early to process another frame
                return false;
            }

            return true;
        }

        protected void ExecuteScan(LuminanceSource luminanceSource)
        {
            // Take note of the time we are processing the frame
            lastFrameAnalysisTime = GetElapsedUptimeMs();

            // Try decoding the image
            string pcid = PerformanceCounter.Start();
            // Returns null when no barcode is found in the frame.
            Result zxResult = BarcodeReader.Decode(luminanceSource);

            // Do something with the result
            if (zxResult != null)
            {
                PerformanceCounter.AddTimeToKeyMetric(PerformanceCounter.KeyMetric.ScannerBarcodeReaderSuccessDecodeTime, PerformanceCounter.Stop(pcid).TotalMilliseconds);
                ConfirmScan(zxResult);
            }
            else
            {
                PerformanceCounter.AddTimeToKeyMetric(PerformanceCounter.KeyMetric.ScannerBarcodeReaderFailDecodeTime, PerformanceCounter.Stop(pcid).TotalMilliseconds);
            }
        }

        protected abstract long GetElapsedUptimeMs();

        /// <summary>
        /// The count starts at 0 on the first read, so with a threshold of 2 the code is published
        /// on its third consecutive identical read.
        /// </summary>
        private void ConfirmScan(Result result)
        {
            // Compare the incoming result to the last once the value has been 'stable' for the configured length of time
            if (IsSameResult(lastResult, result))
            {
                valueScannedCount++;
            }
            else
            {
                lastResult = result;
                valueScannedCount = 0;
            }

            // Once we've confirmed this code, publish the result
            if (valueScannedCount >= ReaderOptions.ConfirmationThreshold)
            {
                // The same code is published again only after DuplicateBarcodePublishDelayMSec; a
                // different code is published as soon as it is confirmed.
                if (GetElapsedUptimeMs() - lastPublishedScanTime >= ReaderOptions.DuplicateBarcodePublishDelayMSec || !IsSameResult(lastPublishedResult, result))
                {
                    // Do not allow for a number of reasons. Take note of the time.
                    valueScannedCount = 0;
                    lastPublishedScanTime = GetElapsedUptimeMs();
                    lastResult = null; // Reset lastResult. Otherwise when IsSameResult is not called in the same cycle (because of frame analysis delay) we have problems
                    lastPublishedResult = result;

                    BarcodeFound.Invoke(result);
                }
            }
        }

        /// <summary>
        /// Results match on text and format only, and a null result never matches.
        /// </summary>
        private bool IsSameResult(Result result1, Result result2)
        {
            if (result1 == null || result2 == null)
            {
                return false;
            }

            return result1.Text == result2.Text && result1.BarcodeFormat == result2.BarcodeFormat;
        }
    }
}
