/*
 * Connects a FrameAnalyser to ZXing decoding. Init subscribes StartScan and SendDebugFrame to
 * every ready frame and routes analyser errors to OnError. StartScan wraps the Y bytes as a
 * luminance source, crops it, and rotates 90 and 270 degree frames before the base ExecuteScan
 * decodes and confirms them. In debug mode only, SendDebugFrame encodes the same frame as a JPEG
 * for ImageReady.
 */
using System;
using System.IO;
using System.Text;
using Android.Graphics;
using Android.Util;
using GARVEVEX.Foundation.Camera.Core;
using GARVEVEX.Foundation.Camera.Scanner.Shared;
using Java.Util;
using Xamarin.Essentials;
using ZXing;
using ZXing.Common;
using static GARVEVEX.Foundation.Camera.Core.MediaFailedEventArgs;

namespace GARVEVEX.Foundation.Camera.Scanner.Droid
{
    internal class ZXingScannerController : ScannerController
    {
        public FrameAnalyser FrameAnalyser { get; private set; }

        public ZXingScannerController(BarcodeReaderOptions options) : base(options)
        {
            BarcodeReaderBuilder = new BarcodeReaderBuilder();
            ChangeOptions(options);
        }

        public void Init()
        {
            FrameAnalyser = new FrameAnalyser();
            // Multicast handlers run in subscription order, so each frame is decoded before its
            // debug image is built; both receive the same array.
            FrameAnalyser.OnFrameReady += StartScan;
            FrameAnalyser.OnFrameReady += SendDebugFrame;
            // This subscribes whatever OnError holds at this moment, and a later SetCallbacks does
            // not reach the analyser. SetCallbacks must therefore run before Init for analyser
            // errors to be reported.
            FrameAnalyser.OnProcessError += OnError;
        }

        /// <summary>
        /// Runs only when CanAnalyzeFrame allows it. ProcessingFrame rejects overlapping frames and
        /// is cleared in finally, even when preparation or decoding throws; such exceptions are
        /// reported through LogWarning.
        /// </summary>
        public void StartScan(byte[] data, Size imageSize, int rotation, Rect cropRect)
        {
            if (CanAnalyzeFrame())
            {
                string pcid = string.Empty;

                try
                {
                    ProcessingFrame = true;

                    PrepareLuminance(data, imageSize, rotation, cropRect, out pcid, out LuminanceSource luminanceSource);
                    ExecuteScan(luminanceSource);
                }
                catch (Exception ex)
                {
                    PerformanceCounter.Stop(pcid);
                    LogWarning("Decode Action failed", ex);
                }
                finally
                {
                    ProcessingFrame = false;
                }
            }
        }

        /// <summary>
        /// ElapsedRealtime counts milliseconds since boot, including deep sleep, so the base
        /// class's frame-delay and duplicate-publish intervals are not affected by wall-clock
        /// changes.
        /// </summary>
        protected override long GetElapsedUptimeMs()
        {
            return Android.OS.SystemClock.ElapsedRealtime();
        }

        private static void PrepareLuminance(byte[] data, Size imageSize, int rotation, Rect cropRect, out string pcid, out LuminanceSource luminanceSource)
        {
            // Only 90 and 270 degrees trigger a rotation; frames at 0 and 180 are decoded as
            // captured.
            bool wrongOrientation = rotation == 90 || rotation == 270;

            pcid = PerformanceCounter.Start();

            luminanceSource = new PlanarYUVLuminanceSource(data, imageSize.Width, imageSize.Height, 0, 0, imageSize.Width, imageSize.Height, false);
            PerformanceCounter.AddTimeToKeyMetric(PerformanceCounter.KeyMetric.ScannerPlanarYUVLuminanceSourceTime, PerformanceCounter.Stop(pcid).TotalMilliseconds);

            pcid = PerformanceCounter.Start();
            // Cropping comes before rotation because cropRect is given in the coordinates of the
            // unrotated frame.
            luminanceSource = luminanceSource.crop(cropRect.Left, cropRect.Top, cropRect.Width(), cropRect.Height());
            PerformanceCounter.AddTimeToKeyMetric(PerformanceCounter.KeyMetric.ScannerCropTime, PerformanceCounter.Stop(pcid).TotalMilliseconds);

            if (wrongOrientation)
            {
                pcid = PerformanceCounter.Start();
                luminanceSource = luminanceSource.rotateCounterClockwise();
                PerformanceCounter.AddTimeToKeyMetric(PerformanceCounter.KeyMetric.ScannerRotationTime, PerformanceCounter.Stop(pcid).TotalMilliseconds);
            }
        }

        private void SendDebugFrame(byte[] data, Size imageSize, int rotation, Rect cropRect)
        {
            if (ReaderOptions.UseDebugMode)
            {
                if (DeviceInfo.DeviceType == DeviceType.Virtual)
                {
                    return;
                }

                // The data may hold only the Y plane, so neutral chroma is appended before it is
                // wrapped as NV21 for the JPEG encoder.
                int frameSize = imageSize.Width * imageSize.Height;
                // Example: 640x480 gives frameSize 307200 plus 320*240*2 = 153600 chroma bytes, so
                // nv21Size is 460800; odd dimensions round the halves up.
                int nv21Size = frameSize + ((imageSize.Width + 1) / 2) * ((imageSize.Height + 1) / 2) * 2;
                byte[] nv21 = data;
                if (data.Length < nv21Size)
                {
                    nv21 = new byte[nv21Size];
                    Array.Copy(data, nv21, Math.Min(data.Length, frameSize));
                    for (int i = frameSize; i < nv21Size; i++)
                    {
                        nv21[i] = 128;
                    }
                }
                YuvImage yuvImage = new YuvImage(nv21, ImageFormatType.Nv21, imageSize.Width, imageSize.Height, null); //  NV21 => {ImageFormat.NV21, 17}

                MemoryStream stream = new MemoryStream();
                // Only the crop rectangle is encoded, at quality 100, so the debug image covers
                // the same region that was decoded.
                yuvImage.CompressToJpeg(cropRect, 100, stream);

                byte[] jpegData = stream.ToArray();
                stream.Close();

                // The frame's rotation is applied through a decoded Bitmap; this extra decode and
                // re-encode happens only for nonzero rotation.
                if (rotation != 0)
                {
                    Bitmap original = BitmapFactory.DecodeByteArray(jpegData, 0, jpegData.Length);
                    Matrix matrix = new Matrix();
                    matrix.PostRotate(rotation);

                    Bitmap rotated = Bitmap.CreateBitmap(original, 0, 0, original.Width, original.Height, matrix, true);
                    // CreateBitmap can return the source bitmap itself, so the original is
                    // recycled only when a separate rotated copy exists.
                    if (rotated != original)
                    {
                        original.Recycle();
                    }
                    stream = new MemoryStream();
                    rotated.Compress(Bitmap.CompressFormat.Jpeg, 100, stream);
                    rotated.Recycle();

                    byte[] jpegRotated = stream.ToArray();
                    stream.Close();

                    ImageReady?.Invoke(new MemoryStream(jpegRotated));
                }
                else
                {
                    ImageReady?.Invoke(new MemoryStream(jpegData));
                }
            }
        }

        private void LogWarning(string desc, Exception systemException = null)
        {
            var message = GetAndLogFailure("Warning: " + desc, systemException);
            OnError?.Invoke(new MediaFailedEventArgs(ErrorLevel.Warning, message));
        }

        private void LogError(string desc, Exception systemException = null)
        {
            var message = GetAndLogFailure("Error: " + desc, systemException);
            OnError?.Invoke(new MediaFailedEventArgs(ErrorLevel.Error, message));
        }

        /// <summary>
        /// Appends the exception's message and stack trace on new lines when one is given, logs the
        /// text at warning level whatever the caller's level, and returns it for the
        /// MediaFailedEventArgs.
        /// </summary>
        private string GetAndLogFailure(string desc, Exception systemException = null)
        {
            var newLine = Environment.NewLine;
            var messages = new StringBuilder(desc);

            if (systemException != null)
            {
                messages.Append(newLine + "ErrorMessage: " + systemException.Message + newLine + "Stacktrace: " + systemException.StackTrace);
            }

            var message = messages.ToString();
            Xamarin.Forms.Internals.Log.Warning("CameraView", message);

            return message;
        }
    }
}
