// Stand-in for the velnovio REST server: login, licence server (always refuses), client version, settings, flags, messaging, locations, movement types.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;
using velnovio.Infrastructure.Common.Standard.Dtos;
using velnovio.Infrastructure.Common.Standard.Dtos.Messaging;
using velnovio.Infrastructure.Common.Standard.Dtos.StockOperations;
using velnovio.Infrastructure.Common.Standard.Enums;

namespace VelnovioApi.Routes
{
    public static class SessionRoutes
    {
        private class LoginRequest
        {
            public string Username { get; set; }
            public string Password { get; set; }
            public string ClientId { get; set; }
        }

        public static void Map(WebApplication app, Store store)
        {
            app.MapPost("/Authentication/mobilelogin", async (HttpContext context) =>
            {
                var login = await Api.Body<LoginRequest>(context) ?? new LoginRequest();
                var clientId = login.ClientId ?? context.Request.Cookies["ClientId"];
                var user = store.FindUser(login.Username);
                if (user == null || user.Password != login.Password || !string.Equals(user.ClientId, clientId, StringComparison.OrdinalIgnoreCase))
                {
                    return Api.Error(StatusCodes.Status401Unauthorized, "Wrong user name, password or database.");
                }

                var session = new Session
                {
                    Token = NewToken(), XsrfToken = NewToken(), Username = user.Username, ClientId = user.ClientId, Created = DateTime.Now
                };
                store.Sessions.Add(session);
                context.Response.Cookies.Append(".ASPXAUTH", session.Token, new CookieOptions { HttpOnly = true, Path = "/" });
                context.Response.Cookies.Append("XSRF-TOKEN", session.XsrfToken, new CookieOptions { Path = "/" });
                var cookies = new List<Cookie> { new Cookie(".ASPXAUTH", session.Token, "/"), new Cookie("XSRF-TOKEN", session.XsrfToken, "/") };
                var names = (user.FullName ?? user.Username).Split(' ');
                return Api.Json(new MobileAuthorizationDataDto(cookies, null, user.Permissions, user.Email, user.FullName, names.First(),
                    names.Length > 1 ? names.Last() : null, user.PasswordExpiresOn));
            });

            // The licence server: it refuses every session request; no user, setting or data changes that.
            app.MapPut("/api/v0.2/licensing/mobile/session/request", async (HttpContext context) =>
            {
                var request = await Api.Body<LicenseInformationDto>(context);
                return Api.Json(new LicenseSessionRequestResultDto
                {
                    SessionId = request?.LicenseId,
                    SessionIsValid = false,
                    ResultCode = "NoLicenseAvailable",
                    ResultMessage = "No licence is available for this client."
                });
            });
            app.MapPut("/api/v0.2/licensing/mobile/session/close", () => Api.Ok());

            app.MapGet("/api/v0.2/clients/checkforlatest", (HttpContext context) =>
            {
                var version = store.ClientVersion;
                var current = Api.Query(context, "currentVersion");
                if (!string.Equals(Api.Query(context, "clientName"), version.Name, StringComparison.OrdinalIgnoreCase))
                {
                    return Api.NotFound($"Unknown client {Api.Query(context, "clientName")}.");
                }

                var currentVersion = ParseVersion(current);
                var latestVersion = ParseVersion(version.LatestVersion);
                var minimumVersion = ParseVersion(version.MinimumVersion ?? version.LatestVersion);
                var request = context.Request;
                return Api.Json(new ClientVersionInfoDto
                {
                    Name = version.Name,
                    LatestVersion = version.LatestVersion,
                    CurrentVersion = current,
                    DownloadUri = $"{request.Scheme}://{request.Host}/downloads/{Uri.EscapeDataString(version.DownloadFile)}",
                    ShouldUpdate = currentVersion != null && currentVersion < latestVersion,
                    IsCompatible = currentVersion != null && currentVersion >= minimumVersion
                });
            });
            app.MapGet("/downloads/{file}", (string file) =>
            {
                var path = Path.Combine(AppContext.BaseDirectory, "downloads", Path.GetFileName(file));
                return File.Exists(path)
                    ? Results.File(File.ReadAllBytes(path), "application/vnd.android.package-archive", Path.GetFileName(path))
                    : Api.NotFound($"No file {file}.");
            });

            app.MapPost("/velnovioDbSetting", async (HttpContext context) =>
            {
                var names = await Api.Body<List<string>>(context) ?? new List<string>();
                var location = store.Locations.FirstOrDefault(l => l.IsDefault)?.Code;
                return Api.Json(names.Distinct(StringComparer.OrdinalIgnoreCase)
                    .Where(n => store.Settings.ContainsKey(n))
                    .Select(n => new VelnovioDbSettingDto { SettingName = n, SettingValue = store.Settings[n], LocationId = location })
                    .ToList());
            });

            app.MapGet("/api/v0.2/featureflag/enabled/{code}", (string code) =>
                Api.Json(store.FeatureFlags.TryGetValue(code, out var state) && state));

            app.MapGet("/api/v0.2/messaging/eventconfiguration", (HttpContext context) =>
            {
                var name = Api.Query(context, "eventName") ?? string.Empty;
                return Api.Json(new EventConfigurationDto { EventName = name, EventEnabled = store.EventConfigurations.TryGetValue(name, out var enabled) && enabled });
            });
            app.MapPost("/api/v0.2/messaging", async (HttpContext context) =>
            {
                var message = await Api.Body<JObject>(context);
                if (message == null)
                {
                    return Api.BadRequest("The message is empty.");
                }

                store.PublishedMessages.Add(new PublishedMessage { Time = DateTime.Now, UserName = Api.UserName(context), Body = message.ToString() });
                return Api.Ok();
            });

            app.MapGet("/api/v0.2/locations", () => Api.Json(store.Locations));

            app.MapGet("/api/v0.2/StockMovementType", (HttpContext context) =>
            {
                var operation = Api.Query(context, "operationName");
                var language = Api.QueryInt(context, "languageId") ?? (int)VelnovioLanguageIdEnum.English;
                return Api.Json(store.StockMovementTypes
                    .Where(t => string.Equals(t.OperationName, operation, StringComparison.OrdinalIgnoreCase))
                    .Select(t => new StockMovementTypeDto
                    {
                        Id = t.Id,
                        OperationId = t.OperationId,
                        Type = t.Type,
                        Name = t.Names.TryGetValue(language, out var name) ? name : t.Names.Values.FirstOrDefault(),
                        IsDefault = t.IsDefault,
                        AskInGui = t.AskInGui
                    }).ToList());
            });
        }

        private static string NewToken() => Convert.ToHexString(RandomNumberGenerator.GetBytes(32));

        /// <summary>A version with missing parts read as 0, so 1.0 and 1.0.0 are the same.</summary>
        private static Version ParseVersion(string text)
        {
            if (!Version.TryParse(text, out var version))
            {
                return null;
            }

            return new Version(version.Major, version.Minor, Math.Max(version.Build, 0), Math.Max(version.Revision, 0));
        }
    }
}
