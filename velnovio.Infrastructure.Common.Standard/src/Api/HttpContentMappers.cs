/*
 * Extension methods wrapping an object as JSON or a set of parts as multipart form data for
 * HttpClient requests.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;

namespace velnovio.Infrastructure.Common.Standard.Api
{
    public static class HttpContentMappers
    {
        public static HttpContent ToJsonHttpContent(this object value)
        {
            var content = new StringContent(JsonConvert.SerializeObject(value));
            // Replaces StringContent's default text/plain type; the body stays UTF-8, but no
            // charset parameter is sent.
            content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
            return content;
        }
        public static HttpContent ToMultipartHttpContent(this IEnumerable<HttpContent> parts)
        {
            var multipart = new MultipartFormDataContent();

            foreach (var content in parts)
            {
                multipart.Add(content);
            }
            return multipart;
        }
    }
}
