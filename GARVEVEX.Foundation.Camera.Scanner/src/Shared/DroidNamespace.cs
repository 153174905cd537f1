// ScannerController imports the Android namespace; a build without the Android files declares it empty.
namespace GARVEVEX.Foundation.Camera.Scanner.Droid
{
}
