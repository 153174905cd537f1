/*
 * Sends JSON requests to one API controller and turns each response into a typed result or a
 * success flag. Every public call funnels into SendAsync, which checks connectivity and builds a
 * fresh cookie container and HttpClient for that one request. It passes failures to the error
 * handler only when handleErrors is set. Being offline, transport errors, timeouts and error
 * statuses all end in default(TResult) rather than an exception from this class.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using velnovio.Infrastructure.Common.Standard.Api;
using velnovio.Infrastructure.Common.Standard.Constants;
using velnovio.Infrastructure.Common.Standard.Interfaces.Core;
using velnovio.Infrastructure.Common.Standard.Interfaces.ServiceClients;

namespace velnovio.Infrastructure.Common.Standard.Core
{
    /// <summary>
    /// JSON client of one API controller: requests go to ApiUri/API.axd/controllerPath/resource with the
    /// session cookies of the signed-in user; failures go to the error handler when handleErrors is set.
    /// </summary>
    public class VelnovioHttpClient : IVelnovioHttpClient
    {
        private readonly string _controllerPath;
        /// <summary>
        /// These are delegates rather than values, so each request reads the current address,
        /// cookies, language and connection state.
        /// </summary>
        private readonly Func<Uri> _apiUri;
        private readonly Func<IEnumerable<Cookie>> _cookies;
        private readonly IApiErrorHandler _errorHandler;
        private readonly Func<string> _languageCode;
        private readonly Func<bool> _isConnected;

        public VelnovioHttpClient(string controllerPath, Func<Uri> apiUri, Func<IEnumerable<Cookie>> cookies,
            IApiErrorHandler errorHandler, Func<string> languageCode, Func<bool> isConnected)
        {
            // A null path becomes empty, so GetPath then yields ApiProxyUrl followed by a bare
            // slash.
            _controllerPath = controllerPath ?? string.Empty;
            _apiUri = apiUri;
            _cookies = cookies;
            _errorHandler = errorHandler;
            _languageCode = languageCode;
            _isConnected = isConnected;
        }

        public static HttpClientHandler GetHttpClientHandler(CookieContainer cookies)
        {
            return new HttpClientHandler { CookieContainer = cookies, UseCookies = true };
        }

        /// <summary>
        /// A client for the base address that sends the cookies of the container and the language
        /// code, read on every request.
        /// </summary>
        public static HttpClient GetHttpClient(Uri baseAddress, CookieContainer cookies, Func<string> languageCode)
        {
            // LanguageHandler runs first and adds Accept-Language, then passes the request to the
            // cookie-carrying HttpClientHandler.
            var handler = new LanguageHandler(languageCode) { InnerHandler = GetHttpClientHandler(cookies) };
            return new HttpClient(handler) { BaseAddress = WithSlash(baseAddress) };
        }

        /// <summary>
        /// Get and Delete can leave out the session cookies and XSRF header by passing
        /// isAuthenticatedCall false, while Post and Put always send them.
        /// </summary>
        public Task<T> GetAsync<T>(string resource, bool handleErrors = true, bool isAuthenticatedCall = true)
        {
            return SendAsync(HttpMethod.Get, resource, null, handleErrors, isAuthenticatedCall, ReadAsync<T>);
        }

        public Task<TResult> PostAsync<T, TResult>(string resource, T dto, bool handleErrors = true)
        {
            return SendAsync(HttpMethod.Post, resource, dto, handleErrors, true, ReadAsync<TResult>);
        }

        /// <summary>
        /// The bool overloads ignore the body and return true for any success status, so false
        /// means the request was not sent, failed or was rejected.
        /// </summary>
        public Task<bool> PostAsync<T>(string resource, T dto, bool handleErrors = true)
        {
            return SendAsync(HttpMethod.Post, resource, dto, handleErrors, true, Success);
        }

        public Task<TResult> PutAsync<T, TResult>(string resource, T dto, bool handleErrors = true)
        {
            return SendAsync(HttpMethod.Put, resource, dto, handleErrors, true, ReadAsync<TResult>);
        }

        public Task<bool> PutAsync<T>(string resource, T dto, bool handleErrors = true)
        {
            return SendAsync(HttpMethod.Put, resource, dto, handleErrors, true, Success);
        }

        public Task<bool> DeleteAsync(string resource, bool handleErrors = true, bool isAuthenticatedCall = true)
        {
            return SendAsync(HttpMethod.Delete, resource, null, handleErrors, isAuthenticatedCall, Success);
        }

        /// <summary>
        /// The interface overloads have no isAuthenticatedCall parameter, so they always make
        /// authenticated calls.
        /// </summary>
        Task<T> IVelnovioHttpClient.GetAsync<T>(string resource, bool handleErrors) => GetAsync<T>(resource, handleErrors);
        Task<bool> IVelnovioHttpClient.DeleteAsync(string resource, bool handleErrors) => DeleteAsync(resource, handleErrors);

        private async Task<TResult> SendAsync<TResult>(HttpMethod method, string resource, object dto, bool handleErrors,
            bool isAuthenticatedCall, Func<HttpResponseMessage, Task<TResult>> read)
        {
            // When offline, nothing is sent and the caller gets default(TResult), for example null
            // for a class result or false for the bool overloads.
            if (!_isConnected())
            {
                if (handleErrors)
                {
                    await _errorHandler.OnNoInternetConnection();
                }

                return default(TResult);
            }

            var baseAddress = WithSlash(_apiUri());
            // Because the container is created for each call, no cookie set by a response carries
            // into a later call.
            var cookies = new CookieContainer();
            string csrfToken = null;
            if (isAuthenticatedCall)
            {
                // A null cookie list counts as empty, and cookies without a value are skipped.
                // Only the name and value are copied, bound to the base address.
                foreach (var cookie in _cookies() ?? new Cookie[0])
                {
                    if (cookie?.Value == null)
                    {
                        continue;
                    }

                    cookies.Add(baseAddress, new Cookie(cookie.Name, cookie.Value));
                    // The XSRF cookie's value is kept so it can also be sent as the XSRF header.
                    if (cookie.Name == VelnovioConfig.XsrfToken)
                    {
                        csrfToken = cookie.Value;
                    }
                }
            }

            // The client and the request exist for this call only, and disposing the client also
            // disposes its handler chain.
            using (var client = GetHttpClient(baseAddress, cookies, _languageCode))
            using (var request = new HttpRequestMessage(method, GetPath(resource)))
            {
                if (dto != null)
                {
                    request.Content = dto.ToJsonHttpContent();
                }

                if (csrfToken != null)
                {
                    request.Headers.Add(VelnovioConfig.XsrfTokenHeader, csrfToken);
                }

                HttpResponseMessage response;
                // Only transport failures and cancellations are caught, including HttpClient
                // timeouts. Any other exception reaches the caller, as do deserialization errors
                // thrown by read.
                try
                {
                    response = await client.SendAsync(request);
                }
                catch (Exception e) when (e is HttpRequestException || e is TaskCanceledException)
                {
                    if (handleErrors)
                    {
                        await _errorHandler.OnException(e);
                    }

                    return default(TResult);
                }

                if (response.IsSuccessStatusCode)
                {
                    return await read(response);
                }

                if (handleErrors)
                {
                    // A 401 goes to the unauthorized handler with the whole response, while any
                    // other error status passes its body text to OnError. Either way the call
                    // returns default(TResult).
                    if (response.StatusCode == HttpStatusCode.Unauthorized)
                    {
                        await _errorHandler.OnHttpUnauthorized(response);
                    }
                    else
                    {
                        await _errorHandler.OnError(await response.Content.ReadAsStringAsync());
                    }
                }

                return default(TResult);
            }
        }

        private string GetPath(string resource)
        {
            // With controller path "/picklist/", resource "items/5" gives
            // ApiProxyUrl/picklist/items/5. Resource "?id=3" gives ApiProxyUrl/picklist?id=3, with
            // no slash before the query.
            var path = VelnovioConfig.ApiProxyUrl + "/" + _controllerPath.Trim('/');
            if (!string.IsNullOrEmpty(resource))
            {
                path += resource.StartsWith("?") ? resource : "/" + resource.TrimStart('/');
            }

            return path;
        }

        private static async Task<T> ReadAsync<T>(HttpResponseMessage response)
        {
            var body = await response.Content.ReadAsStringAsync();
            // An empty or whitespace body, as on 204 No Content, gives default(T) instead of being
            // parsed.
            return string.IsNullOrWhiteSpace(body) ? default(T) : JsonConvert.DeserializeObject<T>(body);
        }

        private static Task<bool> Success(HttpResponseMessage response) => Task.FromResult(true);

        private static Uri WithSlash(Uri uri)
        {
            return uri == null || uri.AbsoluteUri.EndsWith("/") ? uri : new Uri(uri.AbsoluteUri + "/");
        }

        private class LanguageHandler : DelegatingHandler
        {
            private readonly Func<string> _languageCode;

            public LanguageHandler(Func<string> languageCode)
            {
                _languageCode = languageCode;
            }

            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                var language = _languageCode?.Invoke();
                // A missing delegate or an empty code adds no header. ParseAdd throws
                // FormatException for a value it cannot parse.
                if (!string.IsNullOrEmpty(language))
                {
                    request.Headers.AcceptLanguage.ParseAdd(language);
                }

                return base.SendAsync(request, cancellationToken);
            }
        }
    }
}
