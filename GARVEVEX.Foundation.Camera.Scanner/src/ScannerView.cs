/*
 * Defines a Xamarin.Forms view that carries scanner settings and results as bindable properties
 * and exposes events that report scan outcomes. The Raise methods are called from outside the view
 * to publish a decoded result, a preview frame or a capture failure, and each one forwards to its
 * event. RaiseScanResult also stores the result in the Result property and runs the bound command.
 * Setting IsAvailable to a new value raises OnAvailable with that value.
 */
using System;
using System.Windows.Input;
using GARVEVEX.Foundation.Camera.Core;
using Xamarin.Forms;

namespace GARVEVEX.Foundation.Camera.Scanner
{
    public class ScannerView : View
	{
        public static readonly BindableProperty IsBusyProperty =
            BindableProperty.Create(nameof(IsBusy), typeof(bool), typeof(ScannerView), false,
            BindingMode.OneWay, null, null, null, null, null);

		/// <summary>
		/// The propertyChanged callback fires only when the stored value actually changes, so
		/// setting IsAvailable to the value it already has raises nothing.
		/// </summary>
		public static readonly BindableProperty IsAvailableProperty =
			BindableProperty.Create(nameof(IsAvailable), typeof(bool), typeof(ScannerView), defaultValue: false,
			defaultBindingMode: BindingMode.OneWay, propertyChanged: (bindable, oldValue, newValue) =>
			{
				ScannerView control = (ScannerView)bindable;
				control.OnAvailable?.Invoke(control, (bool)newValue);
			});

		public static readonly BindableProperty CameraOptionProperty =
			BindableProperty.Create(nameof(CameraOption), typeof(CameraOption), typeof(ScannerView), CameraOption.Back);

		/// <summary>
		/// The default value is read once, when the property is created. Every ScannerView that
		/// never sets ReaderOptions therefore shares that single BarcodeReaderOptions instance.
		/// </summary>
		public static readonly BindableProperty ReaderOptionsProperty =
			BindableProperty.Create(nameof(ReaderOptions), typeof(BarcodeReaderOptions), typeof(ScannerView), BarcodeReaderOptions.Default);

        /// <summary>
        /// Registered under the string IsTorchOn, which matches the CLR property that wraps it.
        /// </summary>
        public static readonly BindableProperty TorchOnProperty =
            BindableProperty.Create("IsTorchOn", typeof(bool), typeof(ScannerView), false,
            BindingMode.OneWay, null, null, null, null, null);

        /// <summary>
        /// Defaults to true, so a new view starts in the active state.
        /// </summary>
        public static readonly BindableProperty IsActiveProperty =
           BindableProperty.Create("IsActive", typeof(bool), typeof(ScannerView), true,
           BindingMode.OneWay, null, null, null, null, null);

        /// <summary>
        /// Defaults to true, so analysis is on until it is turned off.
        /// </summary>
        public static readonly BindableProperty IsAnalyzingProperty =
          BindableProperty.Create(nameof(IsAnalyzing), typeof(bool), typeof(ScannerView), true,
          BindingMode.OneWay, null, null, null, null, null);


        public static readonly BindableProperty ResultProperty =
          BindableProperty.Create(nameof(Result), typeof(ZXing.Result), typeof(ScannerView), default(ZXing.Result),
          BindingMode.OneWay, null, null, null, null, null);

        /// <summary>
        /// Event is raised when media capture fails.
        /// </summary>
        public event EventHandler<GARVEVEX.Foundation.Camera.Core.MediaFailedEventArgs> MediaCaptureFailed;
        /// <summary>
        /// Event is raised when Scanner become available.
        /// </summary>
        public event EventHandler<bool> OnAvailable;

        public event ScanResultDelegate OnScanResult;

        /// <summary>
        /// Raises the scan result.
        /// </summary>
        public void RaiseScanResult(ZXing.Result result)
        {
            // Result is set before the event and the command run, so handlers that read the Result
            // property see the new value. Both also receive the value read back from the property.
            Result = result;
            OnScanResult?.Invoke(Result);
            // Runs after the OnScanResult handlers. If no command is bound, nothing happens.
            ScanResultCommand?.Execute(Result);
        }

        public event ScanImageFrameReadyDelegate OnScanImageFrameReady;

        /// <summary>
        /// Raises the scan image frame ready event.
        /// </summary>
        public void RaiseScanImageFrameReady(System.IO.Stream stream)
        {
            // The factory lambda returns the caller's stream object itself each time the image
            // source requests it. The stream is not copied or disposed here.
            ImageSource source = ImageSource.FromStream( () => stream);
            OnScanImageFrameReady?.Invoke(source);
        }

        public void RaiseMediaCaptureFailed(GARVEVEX.Foundation.Camera.Core.MediaFailedEventArgs args)
        {
            // Passes this view as sender, unlike OnScanResult and OnScanImageFrameReady, whose
            // delegates take no sender.
            MediaCaptureFailed?.Invoke(this, args);
        }

        public bool IsBusy
		{
			get => (bool)GetValue(IsBusyProperty);
			set => SetValue(IsBusyProperty, value);
		}

		public bool IsAvailable
		{
			get => (bool)GetValue(IsAvailableProperty);
			set => SetValue(IsAvailableProperty, value);
		}

        /// <summary>
        /// By default the camera option is set to the back camera.
        /// </summary>
        public Foundation.Camera.Core.CameraOption CameraOption
		{
			get => (Foundation.Camera.Core.CameraOption)GetValue(CameraOptionProperty);
			set => SetValue(CameraOptionProperty, value);
		}

		public BarcodeReaderOptions ReaderOptions
		{
			get => (BarcodeReaderOptions)GetValue(ReaderOptionsProperty);
			set => SetValue(ReaderOptionsProperty, value);
		}

        public bool IsTorchOn
        {
            get => (bool)GetValue(TorchOnProperty);
            set => SetValue(TorchOnProperty, value);
        }

        /// <summary>
        /// Sets the state of the camera to an active (scanning) or inactive (paused) state.
        /// </summary>
        public bool IsActive
        {
            get => (bool)GetValue(IsActiveProperty);
            set => SetValue(IsActiveProperty, value);
        }

        /// <summary>
        /// Controls if the camera data should be analyzed or not.
        /// </summary>
        public bool IsAnalyzing
        {
            get => (bool)GetValue(IsAnalyzingProperty);
            set => SetValue(IsAnalyzingProperty, value);
        }

        /// <summary>
        /// Result of scanning.
        /// </summary>
        public ZXing.Result Result
        {
            get => (ZXing.Result)GetValue(ResultProperty);
            set => SetValue(ResultProperty, value);
        }

        /// <summary>
        /// Defaults to null, and RaiseScanResult skips execution in that case.
        /// </summary>
        public static readonly BindableProperty ScanResultCommandProperty =
            BindableProperty.Create(nameof(ScanResultCommand), typeof(ICommand), typeof(ScannerView), null,
            BindingMode.OneWay, null, null, null, null, null);

        /// <summary>
        /// Allocates a command to execute when a scan result is found or null.
        /// </summary>
        public ICommand ScanResultCommand
        {
            get => (ICommand)GetValue(ScanResultCommandProperty);
            set => SetValue(ScanResultCommandProperty, value);
        }

		/// <summary>
		/// Both delegates are nested in ScannerView, so outside code refers to them as
		/// ScannerView.ScanResultDelegate and ScannerView.ScanImageFrameReadyDelegate.
		/// </summary>
		public delegate void ScanResultDelegate(ZXing.Result result);

        public delegate void ScanImageFrameReadyDelegate(ImageSource source);
    }
}
