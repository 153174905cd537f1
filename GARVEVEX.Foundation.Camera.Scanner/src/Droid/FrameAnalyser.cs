/*
 * Takes CameraX analysis frames, copies the luminance (Y) plane into a tightly packed byte array
 * and closes the frame. It then raises OnFrameReady with the bytes, size, rotation and crop
 * rectangle. Failures close the frame and are reported as warnings through OnProcessError. A
 * volatile flag makes calls that arrive while one is still running return without work.
 */
using System;
using Android.Graphics;
using Android.Util;
using AndroidX.Camera.Core;
using GARVEVEX.Foundation.Camera.Core;
using GARVEVEX.Foundation.Camera.Scanner.Shared;
using static GARVEVEX.Foundation.Camera.Core.MediaFailedEventArgs;
using IImageAnalyzer = AndroidX.Camera.Core.ImageAnalysis.IAnalyzer;
using Log = Xamarin.Forms.Internals.Log;

namespace GARVEVEX.Foundation.Camera.Scanner.Droid
{
    public class FrameAnalyser : Java.Lang.Object, IImageAnalyzer
    {
        /// <summary>
        /// Set for the length of one Analyze call; while it is true, further calls skip all work.
        /// The finally block clears it on every exit, including the early returns.
        /// </summary>
        private volatile bool working = false;

        public event Action<byte[], Size, int, Rect> OnFrameReady;
        public event Action<MediaFailedEventArgs> OnProcessError;

        public void Analyze(IImageProxy image)
        {
            string pcid = string.Empty;
            // closed records whether Close already ran, so the catch block does not close the
            // frame a second time when an OnFrameReady handler throws.
            bool closed = false;

            try
            {
                if (!working)
                {
                    working = true;

                    if (image == null)
                    {
                        return;
                    }

                    pcid = PerformanceCounter.Start();

                    byte[] data = GetYPlaneData(image);

                    if (data == null)
                    {
                        Log.Warning("Image Manip Error", "No image data extracted");
                        OnProcessError?.Invoke(new MediaFailedEventArgs(ErrorLevel.Warning, "No image data extracted"));

                        return;
                    }

                    // Size, rotation and crop rectangle are read while the proxy is still open;
                    // after Close, only these copies and the byte array are used.
                    Size imageSize = new Size(image.Width, image.Height);
                    int rotation = image.ImageInfo.RotationDegrees;
                    Rect cropRect = image.CropRect;

                    image?.Close();
                    closed = true;
                    PerformanceCounter.AddTimeToKeyMetric(PerformanceCounter.KeyMetric.ScannerImageClosedTime, PerformanceCounter.Stop(pcid).TotalMilliseconds);

                    OnFrameReady?.Invoke(data, imageSize, rotation, cropRect);
                }
            }
            catch (Exception ex)
            {
                if (!closed)
                {
                    image?.Close();
                }

                PerformanceCounter.Stop(pcid);

                Log.Warning("Image Manip Error", ex.Message);
                OnProcessError?.Invoke(new MediaFailedEventArgs(ErrorLevel.Warning, $"Image manipulation error: {ex.Message}"));
            }
            finally
            {
                working = false;
            }
        }

        /// <summary>
        /// Returns width*height bytes with row padding removed. When RowStride exceeds Width, for
        /// example width 640 with stride 704, source row r starts at r*704 and lands at r*640.
        /// </summary>
        private byte[] GetYPlaneData(IImageProxy image)
        {
            int size = image.Width * image.Height;
            byte[] data = new byte[size];

            //use the y plane
            var yPlane = image.GetPlanes()[0];

            //load the buffer
            var yBuffer = yPlane.Buffer;
            var yPixelBytes = new byte[yBuffer.Limit()];
            yBuffer.Get(yPixelBytes, 0, yPixelBytes.Length);

            //this is the stride of the image's y plane
            var yRowStride = yPlane.RowStride;
            int offset = 0;
            int destOffset = 0;

            if (yRowStride == image.Width)
            {
                //easy, copy everything
                Array.Copy(yPixelBytes, 0, data, 0, size);
            }
            else
            {
                //copy row at a time, avoid stride
                for (; destOffset < size; destOffset += image.Width)
                {
                    Array.Copy(yPixelBytes, offset, data, destOffset, image.Width);
                    offset += yRowStride;
                }
            }

            // Clear only resets the buffer's position and limit after the Get above advanced them;
            // the bytes are not erased.
            yBuffer.Clear();
            return data;
        }
    }
}
