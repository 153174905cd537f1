using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using GARVEVEX.Foundation.Camera.Scanner;
using velnovio.Tests.Support;
using Xamarin.Forms;
using Xunit;
using ZXing;
using ZXing.Common;

namespace velnovio.Tests.Droid
{
    /// <summary>The camera scanner library: a ScannerView shown on a page reads what the camera sees.</summary>
    public class CameraScannerTests
    {
        /// <summary>A barcode printed black on white, as the camera's grey (luminance) plane sees it.</summary>
        private static byte[] BarcodeImage(string text, int width, int height)
        {
            var image = new BarcodeWriterPixelData
            {
                Format = BarcodeFormat.CODE_128,
                Options = new EncodingOptions { Width = width, Height = height, Margin = 20 }
            }.Write(text);
            Assert.Equal(width, image.Width);
            return Enumerable.Range(0, image.Width * image.Height).Select(i => image.Pixels[i * 4]).ToArray();
        }

        [Fact]
        public void AScannerViewRaisesTheBarcodeTheCameraSees()
        {
            using var app = AppSession.Start();
            var events = new List<string>();
            var commands = new List<string>();
            var scanner = app.Ui(() => new ScannerView { ScanResultCommand = new Command<Result>(result => commands.Add(result.Text)) });
            scanner.OnScanResult += result => events.Add(result.Text);

            app.UiAwait(() => Application.Current.MainPage.Navigation.PushModalAsync(new ContentPage { Content = scanner }));
            Assert.True(scanner.IsAvailable);

            Assert.True(app.Device.ShowToCamera(BarcodeImage("4006381333931", 480, 160), 480, 160));
            // The frame is analysed on the camera's thread; the result comes back on the main thread.
            var clock = Stopwatch.StartNew();
            while (events.Count == 0 && clock.ElapsedMilliseconds < 5000)
            {
                app.Device.WaitForIdle();
            }

            Assert.Equal(new[] { "4006381333931" }, events);
            Assert.Equal(new[] { "4006381333931" }, commands);
            Assert.Equal(BarcodeFormat.CODE_128, scanner.Result.BarcodeFormat);
            Assert.Empty(app.Device.Errors);
        }
    }
}
