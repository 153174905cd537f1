// Stand-in for the velnovio REST server: hosting, the API.axd prefix, cookie authentication and the start API for tests.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using VelnovioApi.Routes;

namespace VelnovioApi
{
    /// <summary>
    /// The server on 127.0.0.1: <c>await VelnovioApiServer.StartAsync("http://127.0.0.1:0")</c> starts it
    /// on a free port with a fresh copy of the seed data; <see cref="Store"/> is the live model.
    /// </summary>
    public sealed class VelnovioApiServer : IAsyncDisposable
    {
        public const string ProxyPrefix = "/API.axd";

        private static readonly string[] PublicPaths =
        {
            "/Authentication/mobilelogin", "/api/v0.2/featureflag/", "/downloads/"
        };

        private VelnovioApiServer(WebApplication app, Store store, Uri baseAddress)
        {
            App = app;
            Store = store;
            BaseAddress = baseAddress;
        }

        public WebApplication App { get; }

        public Store Store { get; }

        /// <summary>The address to type on the login page, e.g. http://127.0.0.1:5080/.</summary>
        public Uri BaseAddress { get; }

        /// <summary>seed.json beside the built assembly (copied there from the project folder).</summary>
        public static string DefaultDataFile
        {
            get
            {
                var beside = Path.Combine(AppContext.BaseDirectory, "seed.json");
                return File.Exists(beside) ? beside : Path.Combine(Path.GetDirectoryName(typeof(Store).Assembly.Location) ?? ".", "seed.json");
            }
        }

        public static async Task<VelnovioApiServer> StartAsync(string url = "http://127.0.0.1:0")
        {
            var store = Store.Load(DefaultDataFile);
            var app = Build(new[] { "--urls", url }, store, false);
            await app.StartAsync();
            var address = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
            return new VelnovioApiServer(app, store, new Uri(address.TrimEnd('/') + "/"));
        }

        public async ValueTask DisposeAsync()
        {
            await App.StopAsync();
            await App.DisposeAsync();
        }

        public static WebApplication Build(string[] args, Store store, bool consoleLog)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
            builder.Logging.ClearProviders();
            if (consoleLog)
            {
                builder.Logging.AddSimpleConsole(o => o.SingleLine = true).SetMinimumLevel(LogLevel.Warning);
                builder.Logging.AddFilter("Microsoft.Hosting.Lifetime", LogLevel.Information);
            }

            var app = builder.Build();
            var gate = new SemaphoreSlim(1, 1);

            app.Use(async (context, next) =>
            {
                var request = context.Request;
                if (request.Path.StartsWithSegments(ProxyPrefix, StringComparison.OrdinalIgnoreCase, out var rest))
                {
                    request.Path = rest;
                }

                if (request.Path.HasValue && request.Path.Value.Length > 1 && request.Path.Value.EndsWith("/"))
                {
                    request.Path = request.Path.Value.TrimEnd('/');
                }

                await gate.WaitAsync();
                try
                {
                    if (!IsPublic(request))
                    {
                        var session = store.FindSession(request.Cookies[".ASPXAUTH"]);
                        if (session == null)
                        {
                            context.Response.StatusCode = StatusCodes.Status401Unauthorized;
                            await context.Response.WriteAsync("{\"Message\":\"Authorization has been denied for this request.\"}");
                            return;
                        }

                        context.Items[Api.SessionItem] = session;
                    }

                    await next();
                }
                catch (Exception e) when (!context.Response.HasStarted)
                {
                    context.Response.StatusCode = e is Newtonsoft.Json.JsonException ? StatusCodes.Status400BadRequest : StatusCodes.Status500InternalServerError;
                    context.Response.ContentType = "application/json";
                    await context.Response.WriteAsync(Newtonsoft.Json.JsonConvert.SerializeObject(new { Message = e.Message }));
                }
                finally
                {
                    gate.Release();
                }
            });

            // Routing runs after the prefix and trailing slash are taken off.
            app.UseRouting();
            SessionRoutes.Map(app, store);
            BinRoutes.Map(app, store);
            ItemRoutes.Map(app, store);
            DeliveryRoutes.Map(app, store);
            PicklistRoutes.Map(app, store);
            ReplenishmentRoutes.Map(app, store);
            ReturnRoutes.Map(app, store);
            app.MapFallback((HttpContext context) => Api.NotFound($"No route {context.Request.Method} {context.Request.Path}."));
            return app;
        }

        /// <summary>The calls the app makes without the session cookies (isAuthenticatedCall: false, image and update URLs).</summary>
        private static bool IsPublic(HttpRequest request)
        {
            var path = request.Path.Value ?? string.Empty;
            if (PublicPaths.Any(p => path.StartsWith(p, StringComparison.OrdinalIgnoreCase)))
            {
                return true;
            }

            if (path.StartsWith("/api/v0.2/documentstorage", StringComparison.OrdinalIgnoreCase))
            {
                return HttpMethods.IsGet(request.Method) && Guid.TryParse(path.Split('/').Last(), out _);
            }

            return false;
        }
    }
}
