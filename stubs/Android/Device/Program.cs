// The device program: starts the Android head given on the command line (default: velnovio.Mobile.Droid.dll
// beside this program) and serves as its screen and keyboard on the console.
using System;
using System.IO;
using System.Reflection;

namespace AndroidDevice
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var path = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "velnovio.Mobile.Droid.dll");
            var dataDir = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "velnovio-device");
            if (!File.Exists(path))
            {
                Console.Error.WriteLine("No app at " + path + "; usage: AndroidDevice [app.dll] [data folder]");
                return 1;
            }
            using (var handheld = Handheld.Start(Assembly.LoadFrom(Path.GetFullPath(path)), dataDir))
            {
                new CommandLoop(handheld, Console.In, Console.Out).Run();
            }
            return 0;
        }
    }
}
