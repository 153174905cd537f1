/*
 * Runs an Android CameraX session. The caller creates the preview view, requests camera
 * permission, then starts the camera. The first start fetches the camera provider asynchronously.
 * It then builds a group of use cases and binds that group to the context's lifecycle. The group
 * always has a preview, plus image capture and/or image analysis depending on the mode. Later
 * option or resolution changes unbind the session and bind it again. Captured pictures go to
 * ImageCaptureListener, whose finish callback clears IsBusy. Failures are logged and raised
 * through MediaCaptureFailed rather than thrown.
 */
using Android.Content;
using Android.Views;
using Android.Graphics;
using AndroidX.Camera.Core;
using AndroidX.Camera.Lifecycle;
using AndroidX.Camera.View;
using AndroidX.Core.Content;
using AndroidX.Lifecycle;
using Google.Common.Util.Concurrent;
using Java.Lang;
using Java.Util.Concurrent;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms.Internals;
using Environment = System.Environment;
using JavaObject = Java.Lang.Object;
using Object = System.Object;

namespace GARVEVEX.Foundation.Camera.Core.Droid
{
	/// <summary>
	/// Hybrid passes both the Photo and the Scan checks in VerifyMode, so both capture and analysis
	/// are built.
	/// </summary>
	public enum CameraMode
	{
		Photo,
		Scan,
		Hybrid
	}
	public class CameraManager
	{
		public const int MAX_PICTURE_WIDTH = 1280;
		public const int MAX_PICTURE_HEIGHT = 768;
		/// <summary>
		/// Upper bounds only: ChangeAnalyserResolution clamps larger requests down and keeps
		/// smaller ones as given.
		/// </summary>
		public const int MAX_ANALYSER_WIDTH = 1980;
		public const int MAX_ANALYSER_HEIGHT = 720;

		/// <summary>
		/// Raised with true after each successful bind; the shown code never passes false.
		/// </summary>
		public Action<bool> OnAvailable;
		/// <summary>
		/// Set by TakePicture and cleared when the listener reports success or error, so only one
		/// capture runs at a time.
		/// </summary>
		private bool busy;
		public bool IsBusy
		{
			get { return busy; }
			set { busy = value; }
		}
		public Action<MediaFailedEventArgs> MediaCaptureFailed;
		public ImageCaptureListener ImageCaptureListener;

		/// <summary>
		/// Only CheckCameraPermissions sets this; until it is true, StartCamera just stores the
		/// requested option.
		/// </summary>
		private bool cameraPermissionsGranted = false;
		/// <summary>
		/// Once true, StartCamera rebinds with the existing provider instead of fetching it again;
		/// Dispose resets it.
		/// </summary>
		private bool cameraStarted = false;
		/// <summary>
		/// Refreshed from the bound camera's HasFlashUnit on every bind and gates all flash and
		/// torch calls.
		/// </summary>
		private bool flashSupported = false;

		private int requestedAnalyserWidth;
		private int requestedAnalyserHeight;

		private CameraOption cameraOption = CameraOption.Back;
		private ImageCapture imageCapture;
		private ImageAnalysis imageAnalyzer;
		private ProcessCameraProvider cameraProvider;
		private CameraSelector cameraSelector;
		private Preview cameraPreview;
		private PreviewView previewView;
		private Context context;
		/// <summary>
		/// Single-threaded, so analyser callbacks run one at a time off the main thread.
		/// </summary>
		private IExecutorService cameraExecutor;
		private ICamera camera;
		private CameraMode cameraXMode;
		private UseCaseGroup useCases;

		/// <summary>
		/// The listener's finish callback is wired here so every capture outcome releases IsBusy.
		/// </summary>
		public CameraManager(Context context, CameraMode mode)
		{
			this.context = context;
			cameraExecutor = Executors.NewSingleThreadExecutor();

			ImageCaptureListener = new ImageCaptureListener();
			ImageCaptureListener.OnImageCaptureFinished = CaptureFinished;

			cameraXMode = mode;

			requestedAnalyserWidth = MAX_ANALYSER_WIDTH;
			requestedAnalyserHeight = MAX_ANALYSER_HEIGHT;
		}

		/// <summary>
		/// Unbinds the use cases before disposing the camera and shutting down the analyser
		/// executor.
		/// </summary>
		public void Dispose()
		{
			cameraProvider?.UnbindAll();

			camera?.Dispose();
			camera = null;

			previewView?.Dispose();

			cameraExecutor?.Shutdown();
			cameraExecutor?.Dispose();

			cameraStarted = false;
		}

		/// <summary>
		/// Must be called before StartCamera, because building the use cases reads this view's
		/// surface provider and viewport.
		/// </summary>
		public View CreateView()
		{
			previewView = new PreviewView(context);
			return previewView;
		}

		/// <summary>
		/// On the first call, the listener runs on the main executor once the provider is ready. It
		/// then builds the use cases and binds them. Later calls rebind with the new option only.
		/// </summary>
		public void StartCamera(CameraOption cameraOption)
		{
			this.cameraOption = cameraOption;
			if (cameraPermissionsGranted)
			{
				if (cameraStarted)
				{
					UpdateCamera();
				}
				else
				{
					IListenableFuture cameraProviderFuture = ProcessCameraProvider.GetInstance(context);

					cameraProviderFuture.AddListener(new Java.Lang.Runnable(() =>
					{
                        cameraProvider = (ProcessCameraProvider)cameraProviderFuture.Get();
                        InitializeUseCases();
                        UpdateCamera();
                    }),ContextCompat.GetMainExecutor(context));
				}
			}
		}

		/// <summary>
		/// Use cases are kept, so ResumeCamera binds the same group again.
		/// </summary>
		public void PauseCamera()
		{
			cameraProvider?.UnbindAll();
		}

		public void ResumeCamera()
		{
			UpdateCamera();
		}

		/// <summary>
		/// Ignored while a capture is in flight, before use cases exist, or in Scan-only mode; the
		/// result arrives on the main thread.
		/// </summary>
		public void TakePicture()
		{
			if (!IsBusy && imageCapture != null && VerifyMode(CameraMode.Photo))
			{
				IsBusy = true;
				imageCapture?.TakePicture(ContextCompat.GetMainExecutor(context), ImageCaptureListener);
			}
		}

		public async Task<bool> CheckCameraPermissions()
		{
			var cameraState = await Permissions.RequestAsync<Permissions.Camera>(); 
			cameraPermissionsGranted = (cameraState == PermissionStatus.Granted);
			if (!cameraPermissionsGranted)
			{
				LogError("Camera Permission denied");
			}
			return cameraPermissionsGranted;
		}

		/// <summary>
		/// Rebinds only when the option actually differs.
		/// </summary>
		public void ChangeCamera(CameraOption newCamera)
		{
			if (cameraOption != newCamera)
			{
				cameraOption = newCamera;
				UpdateCamera();
			}
		}

		/// <summary>
		/// Returns either all four modes or none, based on the camera from the last bind.
		/// </summary>
		public List<CameraFlashMode> GetSupportedFlashModes()
		{
			if (flashSupported)
			{
				return new List<CameraFlashMode>
				{
					CameraFlashMode.Off,
					CameraFlashMode.On,
					CameraFlashMode.Auto,
					CameraFlashMode.Torch
				};
			}
			else
			{
				return new List<CameraFlashMode>();
			}
		}

		/// <summary>
		/// Unlike VerifyMode, this accepts Photo only, so Hybrid ignores flash changes. Torch
		/// switches the torch on and returns, leaving the capture flash mode untouched. Any other
		/// mode switches the torch off first, then sets the capture flash.
		/// </summary>
		public void SetFlashMode(CameraFlashMode flashMode)
		{
			if (cameraXMode != CameraMode.Photo)
			{
				return;
			}

			if (flashSupported)
			{
				if(flashMode == CameraFlashMode.Torch)
				{
					EnableTorch(true);
					return;
				}
				else
				{
					EnableTorch(false);
				}
				
				imageCapture.FlashMode = GetFlashMode(flashMode);
			}
		}

		public void EnableTorch(bool enabled)
		{
			if (flashSupported)
			{
				camera.CameraControl.EnableTorch(enabled);
			}
		}

        /// <summary>
        /// ChangeAnalyserResolution builds a new ImageAnalysis, so the analyser must be set again
        /// after it.
        /// </summary>
        public void SetAnalyser(ImageAnalysis.IAnalyzer analyser)
        {
            if (imageAnalyzer == null || !VerifyMode(CameraMode.Scan))
            {
                return;
            }

            imageAnalyzer.SetAnalyzer(cameraExecutor, analyser);
        }

		public void ChangeAnalyserResolution(int newWidth, int newHeight)
		{
			if (VerifyMode(CameraMode.Scan))
			{
				// For example, 2560x1080 becomes 1980x720, while 640x480 is kept.
				requestedAnalyserWidth = newWidth > MAX_ANALYSER_WIDTH ? MAX_ANALYSER_WIDTH : newWidth;
				requestedAnalyserHeight = newHeight > MAX_ANALYSER_HEIGHT ? MAX_ANALYSER_HEIGHT : newHeight;
				// Passing true rebuilds the use cases so the new size takes effect.
				UpdateCamera(true);
			}
		}

		#region Private Methods
		/// <summary>
		/// Does nothing until the provider exists. The context must be an ILifecycleOwner, or
		/// binding is skipped and an error is raised.
		/// </summary>
		private void UpdateCamera(bool initUseCases = false)
		{
			if(cameraProvider != null)
			{
				if (!SelectCamera(cameraOption))
				{
					LogError("Camera not found");
					return;
				}
                
				try
				{
					// Frees the current use cases and camera so the group can be bound again.
					cameraProvider.UnbindAll();

					if (initUseCases)
					{
						InitializeUseCases();
					}
				
					if (context is ILifecycleOwner lifecycleOwner)
					{
						if (camera != null)
						{
							camera.Dispose();
							camera = null;
						}

						// Binds the whole group at once.
						camera = cameraProvider.BindToLifecycle(lifecycleOwner, cameraSelector, useCases);
						flashSupported = camera.CameraInfo.HasFlashUnit;
						cameraStarted = true;
						OnAvailable?.Invoke(true);
					}
					else
					{
						LogError("Camera could not be started -- invalid context: " + context?.GetType().FullName);
					}
				}
				catch (System.Exception e)
				{
					LogError("Use case binding failed", e);
				}
			}
		}

		/// <summary>
		/// Disposes the old use cases first. Capture is added in Photo or Hybrid mode, and analysis
		/// in Scan or Hybrid mode.
		/// </summary>
		private void InitializeUseCases()
		{
			var useCaseGroupBuilder = new UseCaseGroup.Builder();
			DisposeUseCases();

            cameraPreview = new Preview.Builder().Build();

			cameraPreview.SetSurfaceProvider(previewView.SurfaceProvider);

			useCaseGroupBuilder.AddUseCase(cameraPreview);

			if (VerifyMode(CameraMode.Photo))
			{
				imageCapture =
				new ImageCapture.Builder()
					.SetDefaultResolution(new Android.Util.Size(MAX_PICTURE_WIDTH, MAX_PICTURE_HEIGHT))
					.Build();

				useCaseGroupBuilder.AddUseCase(imageCapture);
			}

			if (VerifyMode(CameraMode.Scan))
			{
				imageAnalyzer = new ImageAnalysis.Builder()
						.SetBackpressureStrategy(ImageAnalysis.StrategyKeepOnlyLatest)
						.SetDefaultResolution(new Android.Util.Size(requestedAnalyserWidth, requestedAnalyserHeight))
						.Build();

				useCaseGroupBuilder.AddUseCase(imageAnalyzer);
			}

            useCases = useCaseGroupBuilder
								 .SetViewPort(previewView.ViewPort)
								 .Build();
		}

		private void DisposeUseCases()
		{
			cameraPreview?.Dispose();
			imageCapture?.Dispose();
			imageAnalyzer?.Dispose();

			cameraPreview = null;
			imageCapture = null;
			imageAnalyzer = null;
		}

		/// <summary>
		/// Default, Back and External all use the back camera. Front has no fallback, so the method
		/// returns false if the device has no front camera.
		/// </summary>
		private bool SelectCamera(CameraOption cameraOpt)
		{ 
			cameraSelector = null;
			switch (cameraOpt)
			{
				case CameraOption.Front:
					if (cameraProvider.HasCamera(CameraSelector.DefaultFrontCamera))
						cameraSelector = CameraSelector.DefaultFrontCamera;
					break;
				case CameraOption.Back:
				default:
					if (cameraProvider.HasCamera(CameraSelector.DefaultBackCamera))
						cameraSelector = CameraSelector.DefaultBackCamera;
					break;
			}

			return cameraSelector != null;
		}

		private int GetFlashMode(CameraFlashMode flashMode)
		{
			switch (flashMode)
			{
				case CameraFlashMode.Off:
					return ImageCapture.FlashModeOff;
				case CameraFlashMode.On:
					return ImageCapture.FlashModeOn;
				case CameraFlashMode.Auto:
					return ImageCapture.FlashModeAuto;
				default:
					// Torch maps to On here, but SetFlashMode returns before calling this with
					// Torch.
					return ImageCapture.FlashModeOn;
			}
		}

		private bool VerifyMode(CameraMode mode)
		{
			return cameraXMode == mode || cameraXMode == CameraMode.Hybrid;
		}

		private void CaptureFinished()
		{
			IsBusy = false;
		}
		#region Error/Warning logger
		private void LogWarning(string desc, System.Exception systemException = null)
		{
			string errorMessage = GetAndLogFailure($"Warning: {desc}", systemException);
			MediaCaptureFailed?.Invoke(new MediaFailedEventArgs(MediaFailedEventArgs.ErrorLevel.Warning, errorMessage));
		}
		private void LogError(string desc, System.Exception systemException = null)
		{
			string errorMessage = GetAndLogFailure($"Error: {desc}", systemException);
			MediaCaptureFailed?.Invoke(new MediaFailedEventArgs(MediaFailedEventArgs.ErrorLevel.Error, errorMessage));
		}

		/// <summary>
		/// Appends the exception message and stack trace when an exception is given, and logs at
		/// warning level under the tag CameraView whatever the error level.
		/// </summary>
		private string GetAndLogFailure(string desc, System.Exception systemException = null)
		{
			string newLine = Environment.NewLine;
			StringBuilder errorStringBuilder = new StringBuilder($"{desc}");
			if (systemException != null)
			{
				errorStringBuilder.Append($"{newLine}" +
					$"ErrorMessage: {systemException.Message}{newLine}" +
					$"Stacktrace: {systemException.StackTrace}");
			}

			string errorMessage = errorStringBuilder.ToString();

			Log.Warning("CameraView", errorMessage);

			return errorMessage;
		}
		#endregion
		#endregion
	}
}
