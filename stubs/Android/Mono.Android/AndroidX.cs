// Stands in for the AndroidX (Core, Lifecycle, Camera) and Google Material bindings the code calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Google.Common.Util.Concurrent;
using Java.Util.Concurrent;

namespace AndroidX.Lifecycle
{
    /// <summary>Something with a lifecycle that camera use cases can be bound to.</summary>
    public interface ILifecycleOwner
    {
    }
}

namespace AndroidX.Core.Content
{
    public static class ContextCompat
    {
        /// <summary>
        /// Each call returns a new executor that posts its commands to the main looper.
        /// </summary>
        public static IExecutor GetMainExecutor(Context context) => new MainThreadExecutor();

        private sealed class MainThreadExecutor : Java.Lang.Object, IExecutor
        {
            public void Execute(Java.Lang.IRunnable command)
            {
                new Handler(Looper.MainLooper).Post(command.Run);
            }
        }
    }

    public class FileProvider : Java.Lang.Object
    {
        /// <summary>content://authority/files/name: the app's files are shared under their file name.</summary>
        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file)
        {
            // Unlike AndroidX, which maps the file through the path roots declared in the
            // provider's XML metadata and throws IllegalArgumentException for a file outside them,
            // this stub builds the URI from the authority and the bare file name alone and never
            // checks where the file lives.
            return Android.Net.Uri.Parse("content://" + authority + "/files/" + System.IO.Path.GetFileName(file.Path));
        }
    }
}

namespace AndroidX.Camera.Core
{
    using Android.Graphics;
    using Android.Util;
    using Java.Nio;

    public interface ICamera : IDisposable
    {
        ICameraControl CameraControl { get; }

        ICameraInfo CameraInfo { get; }
    }

    public interface ICameraControl
    {
        IListenableFuture EnableTorch(bool torch);
    }

    public interface ICameraInfo
    {
        bool HasFlashUnit { get; }
    }

    public interface IImageInfo
    {
        int RotationDegrees { get; }
    }

    public interface IImageProxyPlaneProxy
    {
        ByteBuffer Buffer { get; }

        int RowStride { get; }
    }

    public interface IImageProxy : IDisposable
    {
        int Width { get; }

        int Height { get; }

        int Format { get; }

        Rect CropRect { get; }

        IImageInfo ImageInfo { get; }

        IImageProxyPlaneProxy[] GetPlanes();

        void Close();
    }

    public sealed class CameraSelector : Java.Lang.Object
    {
        private CameraSelector(string lens)
        {
            Lens = lens;
        }

        public static CameraSelector DefaultFrontCamera { get; } = new CameraSelector("front");

        public static CameraSelector DefaultBackCamera { get; } = new CameraSelector("back");

        internal string Lens { get; }
    }

    public class ViewPort : Java.Lang.Object
    {
    }

    public abstract class UseCase : Java.Lang.Object
    {
    }

    public sealed class UseCaseGroup : Java.Lang.Object
    {
        private UseCaseGroup(List<UseCase> useCases)
        {
            UseCases = useCases;
        }

        internal List<UseCase> UseCases { get; }

        public sealed class Builder : Java.Lang.Object
        {
            private readonly List<UseCase> _useCases = new List<UseCase>();

            public Builder AddUseCase(UseCase useCase)
            {
                _useCases.Add(useCase);
                return this;
            }

            /// <summary>
            /// The view port is ignored here, while CameraX applies it to the group's use cases so
            /// that their outputs share one crop; this stub's frames are never cropped.
            /// </summary>
            public Builder SetViewPort(ViewPort viewPort)
            {
                return this;
            }

            public UseCaseGroup Build() => new UseCaseGroup(_useCases);
        }
    }

    public sealed class Preview : UseCase
    {
        /// <summary>
        /// The surface provider is ignored, so no preview frames are drawn, whereas CameraX streams
        /// the preview to the surface it supplies.
        /// </summary>
        public void SetSurfaceProvider(ISurfaceProvider surfaceProvider)
        {
        }

        public interface ISurfaceProvider
        {
        }

        public sealed class Builder : Java.Lang.Object
        {
            public Preview Build() => new Preview();
        }
    }

    public class ImageCaptureException : Java.Lang.Exception
    {
        public ImageCaptureException(string message) : base(message)
        {
        }
    }

    public sealed class ImageCapture : UseCase
    {
        public const int FlashModeAuto = 0;
        public const int FlashModeOn = 1;
        public const int FlashModeOff = 2;

        public int FlashMode { get; set; } = FlashModeOff;

        /// <summary>The device's camera is shown frames to analyse, never a picture: the callback gets an error.</summary>
        public void TakePicture(IExecutor executor, OnImageCapturedCallback callback)
        {
            executor.Execute(new Java.Lang.Runnable(() => callback.OnError(new ImageCaptureException("No picture"))));
        }

        public abstract class OnImageCapturedCallback : Java.Lang.Object
        {
            public virtual void OnCaptureSuccess(IImageProxy image)
            {
            }

            public virtual void OnError(ImageCaptureException exception)
            {
            }
        }

        public sealed class Builder : Java.Lang.Object
        {
            public Builder SetDefaultResolution(Size resolution) => this;

            public ImageCapture Build() => new ImageCapture();
        }
    }

    public sealed class ImageAnalysis : UseCase
    {
        public const int StrategyKeepOnlyLatest = 0;
        private IExecutor _executor;
        private IAnalyzer _analyzer;
        private bool _imageOpen;

        public void SetAnalyzer(IExecutor executor, IAnalyzer analyzer)
        {
            _executor = executor;
            _analyzer = analyzer;
        }

        /// <summary>Keep-only-latest: a frame (grey pixels, rows of width bytes) is dropped while the previous image is still open.</summary>
        internal bool Deliver(byte[] pixels, int width, int height)
        {
            var executor = _executor;
            var analyzer = _analyzer;
            if (analyzer == null || _imageOpen)
            {
                return false;
            }
            _imageOpen = true;
            executor.Execute(new Java.Lang.Runnable(() => analyzer.Analyze(new ImageProxy(pixels, width, height, () => _imageOpen = false))));
            return true;
        }

        public interface IAnalyzer
        {
            void Analyze(IImageProxy image);
        }

        public sealed class Builder : Java.Lang.Object
        {
            /// <summary>
            /// The strategy argument is ignored: Deliver always drops a frame while the previous
            /// one is still open, as keep-only-latest does, even where CameraX would block the
            /// producer for another strategy.
            /// </summary>
            public Builder SetBackpressureStrategy(int strategy) => this;

            public Builder SetDefaultResolution(Size resolution) => this;

            public ImageAnalysis Build() => new ImageAnalysis();
        }
    }

    /// <summary>A frame of the camera: one plane of grey (Y) pixels, upright and uncropped.</summary>
    internal sealed class ImageProxy : Java.Lang.Object, IImageProxy, IImageInfo, IImageProxyPlaneProxy
    {
        private Action _closed;

        public ImageProxy(byte[] pixels, int width, int height, Action closed)
        {
            Width = width;
            Height = height;
            _closed = closed;
            Buffer = ByteBuffer.Wrap(pixels);
        }

        public int Width { get; }

        public int Height { get; }

        public int Format => (int)ImageFormatType.Yuv420888;

        public Rect CropRect => new Rect(0, 0, Width, Height);

        public IImageInfo ImageInfo => this;

        public int RotationDegrees => 0;

        public ByteBuffer Buffer { get; }

        public int RowStride => Width;

        /// <summary>
        /// The format reports YUV_420_888, but only one plane (the grey one) is returned; CameraX
        /// gives three planes (Y, U and V) for that format, and its row stride can exceed the
        /// width.
        /// </summary>
        public IImageProxyPlaneProxy[] GetPlanes() => new IImageProxyPlaneProxy[] { this };

        public void Close()
        {
            var closed = _closed;
            _closed = null;
            closed?.Invoke();
        }
    }
}

namespace AndroidX.Camera.View
{
    using AndroidX.Camera.Core;

    public class PreviewView : Android.Views.ViewGroup
    {
        public PreviewView(Context context) : base(context)
        {
        }

        public Preview.ISurfaceProvider SurfaceProvider { get; } = new Surface();

        public ViewPort ViewPort { get; } = new ViewPort();

        private sealed class Surface : Java.Lang.Object, Preview.ISurfaceProvider
        {
        }
    }
}

namespace AndroidX.Camera.Lifecycle
{
    using AndroidX.Camera.Core;
    using AndroidX.Lifecycle;

    /// <summary>The camera provider: a back and a front camera, the back one with a flash.</summary>
    public sealed class ProcessCameraProvider : Java.Lang.Object
    {
        private static readonly ProcessCameraProvider Instance = new ProcessCameraProvider();
        private readonly List<UseCase> _bound = new List<UseCase>();

        private ProcessCameraProvider()
        {
        }

        public static IListenableFuture GetInstance(Context context) => new CompletedFuture(Instance);

        /// <summary>The image analyses bound now; the host shows frames to them.</summary>
        internal static ImageAnalysis[] BoundAnalyses
        {
            get
            {
                lock (Instance._bound)
                {
                    return Instance._bound.OfType<ImageAnalysis>().ToArray();
                }
            }
        }

        /// <summary>
        /// Always true here, whereas CameraX checks whether the device has a camera that matches
        /// the selector.
        /// </summary>
        public bool HasCamera(CameraSelector cameraSelector) => true;

        public ICamera BindToLifecycle(ILifecycleOwner lifecycleOwner, CameraSelector cameraSelector, UseCaseGroup useCaseGroup)
        {
            lock (_bound)
            {
                // The lifecycle owner is ignored and the use cases are appended with no check, so
                // binding the same group twice lists each use case twice, and only UnbindAll
                // removes them; CameraX instead ties them to the owner's lifecycle and rejects a
                // use case that is already bound to another owner.
                _bound.AddRange(useCaseGroup.UseCases);
            }
            // The flash unit is decided by reference equality with DefaultBackCamera, so only that
            // selector reports a flash.
            return new BoundCamera(cameraSelector == CameraSelector.DefaultBackCamera);
        }

        public void UnbindAll()
        {
            lock (_bound)
            {
                _bound.Clear();
            }
        }

        private sealed class BoundCamera : Java.Lang.Object, ICamera, ICameraControl, ICameraInfo
        {
            public BoundCamera(bool hasFlash)
            {
                HasFlashUnit = hasFlash;
            }

            public ICameraControl CameraControl => this;

            public ICameraInfo CameraInfo => this;

            public bool HasFlashUnit { get; }

            /// <summary>
            /// The torch is never switched and the future completes at once with a null value, even
            /// for the front camera; CameraX turns the torch on or off and fails the future when
            /// there is no flash unit.
            /// </summary>
            public IListenableFuture EnableTorch(bool torch) => new CompletedFuture(null);
        }
    }
}

namespace Google.Android.Material.Snackbar
{
    using global::Android.Views;

    /// <summary>A message at the bottom of the screen; the one shown is what the host reads.</summary>
    public class Snackbar : Java.Lang.Object
    {
        public const int LengthIndefinite = -2;
        public const int LengthShort = -1;
        public const int LengthLong = 0;

        private Snackbar(string text, int duration)
        {
            Text = text;
            Duration = duration;
        }

        /// <summary>The snackbar shown now, or null.</summary>
        internal static Snackbar Current { get; private set; }

        /// <summary>Every snackbar shown, oldest first.</summary>
        internal static List<Snackbar> Shown { get; } = new List<Snackbar>();

        internal string Text { get; }

        /// <summary>LengthIndefinite, LengthShort, LengthLong, or milliseconds when positive.</summary>
        internal int Duration { get; }

        public static Snackbar Make(View view, string text, int duration) => new Snackbar(text, duration);

        /// <summary>Shows it in place of the current one; a timed one goes away after its time.</summary>
        public void Show()
        {
            Current = this;
            lock (Shown)
            {
                Shown.Add(this);
            }
            if (Duration != LengthIndefinite)
            {
                Looper.MainLooper.Post(() =>
                {
                    if (Current == this)
                    {
                        Current = null;
                    }
                }, Duration == LengthShort ? 1500 : Duration == LengthLong ? 2750 : Duration);
            }
        }

        public void Dismiss()
        {
            if (Current == this)
            {
                Current = null;
            }
        }
    }
}
