/*
 * Receives CameraX capture results. It copies the first plane's bytes and passes them to
 * OnFrameReady with the rotation and format. Failures are reported as warnings. It always signals
 * completion and then closes the image, so the owner can accept the next capture.
 */
using AndroidX.Camera.Core;
using Android.Graphics;
using System;
using Xamarin.Forms.Internals;
using Java.Lang;

namespace GARVEVEX.Foundation.Camera.Core.Droid
{
	public class ImageCaptureListener : ImageCapture.OnImageCapturedCallback
	{
		/// <summary>
		/// Arguments are the image bytes, the rotation in degrees, and the image format.
		/// </summary>
		public Action<byte[], int, ImageFormatType> OnFrameReady;
		public Action<MediaFailedEventArgs> OnImageCaptureFailed;
		/// <summary>
		/// Raised on success, on error and on early return, before the image is closed.
		/// </summary>
		public Action OnImageCaptureFinished;

		public override void OnCaptureSuccess(IImageProxy image)
		{
			try
			{
				if (image == null)
				{
					// Returning here still runs the finally block, so the finish callback still
					// fires.
					return;
				}

				var rotationDegrees = image.ImageInfo.RotationDegrees;
                // Times only the byte copy and adds it to the image manipulation metric.
                var imageReadTimerId = PerformanceCounter.Start();
				var imageBytes = GetImageData(image);
                PerformanceCounter.AddTimeToKeyMetric(PerformanceCounter.KeyMetric.ImageManipulation, PerformanceCounter.Stop(imageReadTimerId).TotalMilliseconds);
				if (imageBytes == null)
				{
					return;
				}

				//raise next steps on captured picture
				OnFrameReady?.Invoke(imageBytes, rotationDegrees, (ImageFormatType)image.Format);

            }
			catch (System.Exception e)
			{
                Log.Warning("Camera Image Manip Error", e.Message);
                OnImageCaptureFailed?.Invoke(new MediaFailedEventArgs(MediaFailedEventArgs.ErrorLevel.Warning,
				$"Image manipulation error: {e.Message}"));
			}
			finally
			{
                OnImageCaptureFinished?.Invoke();
                
				//close the image so we can read the next one
				try
				{
					image?.Close();
				}
				catch (System.Exception e)
				{
                    Log.Warning("Camera Image Close Error", e.Message);
                    OnImageCaptureFailed?.Invoke(new MediaFailedEventArgs(MediaFailedEventArgs.ErrorLevel.Warning,
						$"Warning! Image close error: {e.Message}"));
				}
			}
		}

		/// <summary>
		/// Clears the owner's busy state before reporting, so a failed capture never blocks later
		/// ones.
		/// </summary>
		public override void OnError(ImageCaptureException exception)
		{
			OnImageCaptureFinished?.Invoke();
            Log.Warning("Could not capture image:", exception.Message);
            OnImageCaptureFailed?.Invoke(new MediaFailedEventArgs(MediaFailedEventArgs.ErrorLevel.Warning, "Could not capture image:" + exception.Message));
		}

		/// <summary>
		/// Reads plane 0 only, into an array sized by the buffer's capacity. Errors are reported
		/// and give null.
		/// </summary>
		public byte[] GetImageData(IImageProxy image)
		{
			try
			{
				var buffer = image.GetPlanes()?[0].Buffer;
				if(buffer == null)
				{
					return null;
				}

				var imgBytes = new byte[buffer.Capacity()];
				buffer.Get(imgBytes);
				// Resets the buffer's position and limit; the bytes already copied are unaffected.
				buffer.Clear();
				return imgBytes;
			}
			catch (System.Exception e)
			{
                Log.Warning("Camera image extraction error", e.Message);
                OnImageCaptureFailed?.Invoke(new MediaFailedEventArgs(MediaFailedEventArgs.ErrorLevel.Warning, "Could not capture image:" + e.Message));
            }

			return null;
		}
	}
}
