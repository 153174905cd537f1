/*
 * Shows a ScannerView through a camera manager's native preview and sends analysed frames to a
 * ZXing controller, whose scan results, frame images and failures are raised on the element on the
 * main thread. OnElementChanged builds the camera manager and controller once per renderer, wires
 * their callbacks, and starts the camera only when permission is granted and the view is active.
 * Later changes to the element's properties start or pause the camera or analysis, switch the
 * torch or camera, or swap reader options. Dispose releases the camera manager.
 */
using System.ComponentModel;
using Android.Content;
using GARVEVEX.Foundation.Camera.Core.Droid;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(GARVEVEX.Foundation.Camera.Scanner.ScannerView), typeof(GARVEVEX.Foundation.Camera.Scanner.Droid.ScannerViewRenderer))]

namespace GARVEVEX.Foundation.Camera.Scanner.Droid
{
    /// <summary>
    /// Shows a ScannerView as the camera preview; every analysed frame goes to the ZXing controller,
    /// whose results and failures are raised on the view on the main thread.
    /// </summary>
    public class ScannerViewRenderer : ViewRenderer<ScannerView, Android.Views.View>
    {
        private CameraManager cameraManager;
        private ZXingScannerController controller;

        public ScannerViewRenderer(Context context) : base(context) { }

        /// <summary>
        /// Referenced from Platform.Init so the renderer is kept in the app.
        /// </summary>
        public static void Initialize() { }

        protected override async void OnElementChanged(ElementChangedEventArgs<ScannerView> e)
        {
            base.OnElementChanged(e);

            // Returns when the element is detached or a native control already exists, so a later
            // element reuses the existing camera manager and controller.
            if (e.NewElement == null || Control != null)
            {
                return;
            }

            cameraManager = new CameraManager(Context, CameraMode.Scan);
            // Element? drops a failure that arrives after the renderer has lost its element.
            cameraManager.MediaCaptureFailed = args => Device.BeginInvokeOnMainThread(() => Element?.RaiseMediaCaptureFailed(args));
            // OnAvailable follows every bind, and the analyser is dropped unless set after a bind.
            cameraManager.OnAvailable = available =>
            {
                Element.IsAvailable = available;
                // The controller field is read when the callback runs, so it must be assigned
                // below before the first bind.
                cameraManager.SetAnalyser(controller.FrameAnalyser);
            };
            SetNativeControl(cameraManager.CreateView());

            // The callbacks are set before Init, which hands the error callback to the analyser.
            controller = new ZXingScannerController(Element.ReaderOptions);
            controller.SetCallbacks(
                result => Device.BeginInvokeOnMainThread(() => Element?.RaiseScanResult(result)),
                args => Device.BeginInvokeOnMainThread(() => Element?.RaiseMediaCaptureFailed(args)),
                stream => Device.BeginInvokeOnMainThread(() => Element?.RaiseScanImageFrameReady(stream)));
            controller.Init();
            // Analysis starts from the element's IsAnalyzing; later changes arrive through
            // OnElementPropertyChanged.
            if (Element.IsAnalyzing)
            {
                controller.ResumeAnalysis();
            }

            // If permission is refused or the view is inactive, the camera stays off until
            // IsActive changes.
            if (await cameraManager.CheckCameraPermissions() && Element.IsActive)
            {
                cameraManager.StartCamera(Element.CameraOption);
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // Changes before the camera manager exists, or after Dispose clears it, are ignored.
            if (cameraManager == null)
            {
                return;
            }
            if (e.PropertyName == ScannerView.IsActiveProperty.PropertyName)
            {
                if (Element.IsActive)
                {
                    cameraManager.StartCamera(Element.CameraOption);
                }
                else
                {
                    // Pausing keeps the camera manager, so setting IsActive again restarts it with
                    // the current CameraOption.
                    cameraManager.PauseCamera();
                }
            }
            else if (e.PropertyName == ScannerView.IsAnalyzingProperty.PropertyName)
            {
                if (Element.IsAnalyzing)
                {
                    controller.ResumeAnalysis();
                }
                else
                {
                    controller.PauseAnalysis();
                }
            }
            else if (e.PropertyName == ScannerView.TorchOnProperty.PropertyName)
            {
                cameraManager.EnableTorch(Element.IsTorchOn);
            }
            else if (e.PropertyName == ScannerView.CameraOptionProperty.PropertyName)
            {
                cameraManager.ChangeCamera(Element.CameraOption);
            }
            else if (e.PropertyName == ScannerView.ReaderOptionsProperty.PropertyName)
            {
                // New reader options go to the running controller without recreating it.
                controller.ChangeOptions(Element.ReaderOptions);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Clearing the field after disposal makes later property changes return early.
            if (disposing && cameraManager != null)
            {
                cameraManager.Dispose();
                cameraManager = null;
            }
            base.Dispose(disposing);
        }
    }
}
