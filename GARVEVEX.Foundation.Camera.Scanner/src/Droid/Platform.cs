/*
 * Gives apps one entry point, Init, that forwards to ScannerViewRenderer.Initialize.
 */
using GARVEVEX.Foundation.Camera.Scanner.Shared;

namespace GARVEVEX.Foundation.Camera.Scanner.Droid
{
    public static class Platform
    {
        public static void Init()
        {
            ScannerViewRenderer.Initialize();
        }
    }
}
