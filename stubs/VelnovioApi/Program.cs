// Stand-in for the velnovio REST server: command line start (dotnet run --project stubs/VelnovioApi -- --urls http://127.0.0.1:5080 [--data file.json]).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Hosting;

namespace VelnovioApi
{
    public static class Program
    {
        public static async Task<int> Main(string[] args)
        {
            var rest = new List<string>(args);
            var dataFile = VelnovioApiServer.DefaultDataFile;
            var dataIndex = rest.FindIndex(a => a == "--data");
            if (dataIndex >= 0 && dataIndex + 1 < rest.Count)
            {
                dataFile = Path.GetFullPath(rest[dataIndex + 1]);
                rest.RemoveRange(dataIndex, 2);
            }

            if (!rest.Any(a => a == "--urls" || a.StartsWith("--urls=")))
            {
                rest.AddRange(new[] { "--urls", "http://127.0.0.1:5080" });
            }

            var app = VelnovioApiServer.Build(rest.ToArray(), Store.Load(dataFile), true);
            Console.WriteLine($"velnovio API stand-in, data file {dataFile}");
            await app.StartAsync();
            foreach (var address in app.Urls)
            {
                Console.WriteLine($"API URL for the login page: {address.TrimEnd('/')}/");
            }

            await app.WaitForShutdownAsync();
            return 0;
        }
    }
}
