// Stand-in for the velnovio REST server: request/response helpers shared by the route files (Newtonsoft JSON as the app uses).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;

namespace VelnovioApi
{
    public static class Api
    {
        public const string SessionItem = "velnovio.session";

        public static IResult Json(object value, int status = StatusCodes.Status200OK) =>
            Results.Content(JsonConvert.SerializeObject(value), "application/json", Encoding.UTF8, status);

        /// <summary>An error the app shows: non-2xx with {"Message": text}.</summary>
        public static IResult Error(int status, string message) => Json(new { Message = message }, status);

        public static IResult BadRequest(string message) => Error(StatusCodes.Status400BadRequest, message);

        public static IResult NotFound(string message) => Error(StatusCodes.Status404NotFound, message);

        public static IResult Conflict(string message) => Error(StatusCodes.Status409Conflict, message);

        public static IResult Ok() => Json(true);

        public static async Task<T> Body<T>(HttpContext context)
        {
            using (var reader = new StreamReader(context.Request.Body, Encoding.UTF8))
            {
                var text = await reader.ReadToEndAsync();
                return string.IsNullOrWhiteSpace(text) ? default(T) : JsonConvert.DeserializeObject<T>(text);
            }
        }

        public static string UserName(HttpContext context) => (context.Items[SessionItem] as Session)?.Username;

        public static string Query(HttpContext context, string name)
        {
            var value = context.Request.Query[name].FirstOrDefault();
            return string.IsNullOrEmpty(value) ? null : value;
        }

        public static List<string> QueryList(HttpContext context, string name) =>
            context.Request.Query[name].Where(v => !string.IsNullOrEmpty(v)).ToList();

        public static int? QueryInt(HttpContext context, string name) =>
            int.TryParse(Query(context, name), NumberStyles.Integer, CultureInfo.InvariantCulture, out var value) ? value : (int?)null;

        public static bool? QueryBool(HttpContext context, string name) =>
            bool.TryParse(Query(context, name), out var value) ? value : (bool?)null;

        /// <summary>Dates come as "s" (yyyy-MM-ddTHH:mm:ss) or, from WithPopulatedProperties, as MM/dd/yyyy HH:mm:ss.</summary>
        public static DateTime? QueryDate(HttpContext context, string name) =>
            DateTime.TryParse(Query(context, name), CultureInfo.InvariantCulture, DateTimeStyles.None, out var value) ? value : (DateTime?)null;

        /// <summary>An enum sent by member name (UrlBuilder.WithParam, WithId).</summary>
        public static TEnum? ParseEnum<TEnum>(string text) where TEnum : struct, Enum =>
            Enum.TryParse<TEnum>(text, true, out var value) ? value : (TEnum?)null;

        public static bool Contains(string text, string part) =>
            !string.IsNullOrEmpty(text) && text.IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0;
    }
}
