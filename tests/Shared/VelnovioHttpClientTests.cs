/*
 * Runs VelnovioHttpClient against an HttpListener on a free loopback port to check the request it
 * sends and how it routes error responses. Each test starts Answer before the client call, so the
 * listener is already waiting, and awaits it afterwards to read the method, path and cookies the
 * server saw. Every client is built by the factory with two fixed cookies and a
 * RecordingErrorHandler. That handler logs each handler call into _calls, which the tests compare
 * at the end.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Core;
using velnovio.Infrastructure.Common.Standard.Interfaces.ServiceClients;
using velnovio.Infrastructure.Common.Standard.ServiceClients;
using Xunit;

namespace velnovio.Tests.Shared
{
    public class VelnovioHttpClientTests : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Uri _baseAddress;
        private readonly List<string> _calls = new List<string>();

        public VelnovioHttpClientTests()
        {
            // Port 0 lets the system choose a free port. The socket is stopped at once so the
            // HttpListener can take that port.
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            var port = ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();
            _baseAddress = new Uri($"http://127.0.0.1:{port}/");
            _listener.Prefixes.Add(_baseAddress.ToString());
            _listener.Start();
        }

        public void Dispose() => _listener.Close();

        /// <summary>
        /// Answers one request with the status and body, and returns the path and cookies it came with.
        /// </summary>
        private async Task<string> Answer(int status, string body)
        {
            var context = await _listener.GetContextAsync();
            // AbsolutePath leaves out the query, so only the method, path and Cookie header are
            // recorded.
            var request = $"{context.Request.HttpMethod} {context.Request.Url.AbsolutePath} {context.Request.Headers["Cookie"]}";
            context.Response.StatusCode = status;
            var bytes = Encoding.UTF8.GetBytes(body);
            await context.Response.OutputStream.WriteAsync(bytes, 0, bytes.Length);
            // Closing the response sends it to the client.
            context.Response.Close();
            return request;
        }

        /// <summary>
        /// Each call builds a fresh client on the route "api/v0.2/items". All clients share one
        /// recording handler that writes into _calls.
        /// </summary>
        private VelnovioHttpClient Client() => new VelnovioHttpClientFactory(() => _baseAddress,
            () => new[] { new Cookie(".ASPXAUTH", "token"), new Cookie("ClientId", "DEMO") },
            new RecordingErrorHandler(_calls), () => "de", () => true).Create("api/v0.2/items");

        [Fact]
        public async Task RequestsGoThroughTheApiProxyWithTheSessionCookies()
        {
            var answer = Answer(200, "{\"Id\":4}");
            var result = await Client().GetAsync<Dictionary<string, int>>("mobile?barcode=1");

            Assert.Equal(4, result["Id"]);
            // The relative "mobile?barcode=1" lands under /API.axd/ followed by the client's
            // route, and both cookies travel in one Cookie header.
            Assert.Equal("GET /API.axd/api/v0.2/items/mobile .ASPXAUTH=token; ClientId=DEMO", await answer);
        }

        [Fact]
        public async Task AValidationErrorGoesToTheErrorHandlerWithItsMessages()
        {
            // Only the field message from ModelState reaches OnError, not the top-level Message.
            var answer = Answer(400, "{\"Message\":\"invalid\",\"ModelState\":{\"Quantity\":[\"Too many\"]}}");
            var result = await Client().PutAsync("takefromstock", new { Quantity = 9 });
            await answer;

            Assert.False(result);
            Assert.Equal(new[] { "OnError:Too many" }, _calls);
        }

        [Fact]
        public async Task UnauthorizedGoesToItsOwnHandlerAndUnhandledErrorsOnlyGiveDefault()
        {
            var answer = Answer(401, "");
            // A 401 goes to OnHttpUnauthorized, which answers false here, and the get gives null.
            Assert.Null(await Client().GetAsync<object>("1"));
            await answer;

            answer = Answer(404, "{\"Message\":\"not found\"}");
            // With handleErrors false, the 404 calls no handler, so _calls still holds only the
            // earlier 401 call.
            Assert.Null(await Client().GetAsync<object>("2", handleErrors: false));
            await answer;

            Assert.Equal(new[] { "OnHttpUnauthorized" }, _calls);
        }

        /// <summary>
        /// Fulfils the handler interface for the tests by logging only OnError and
        /// OnHttpUnauthorized. Exceptions and missing connections are swallowed.
        /// </summary>
        private class RecordingErrorHandler : IApiErrorHandler
        {
            private readonly List<string> _calls;

            public RecordingErrorHandler(List<string> calls) => _calls = calls;

            public Task OnError(string errorResponse)
            {
                // Stores what TryGetValidationError extracts from the body, so the tests compare
                // field messages rather than raw JSON.
                _calls.Add("OnError:" + ApiErrorHandler.TryGetValidationError(errorResponse));
                return Task.CompletedTask;
            }

            public Task<bool> OnHttpUnauthorized(HttpResponseMessage httpResponseMessage)
            {
                _calls.Add("OnHttpUnauthorized");
                return Task.FromResult(false);
            }

            public Task OnException(Exception e) => Task.CompletedTask;

            public Task OnNoInternetConnection() => Task.CompletedTask;
        }
    }
}
