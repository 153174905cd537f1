using System.Linq;
using Newtonsoft.Json.Linq;

namespace velnovio.Infrastructure.Common.Standard.ServiceClients
{
    /// <summary>
    /// Base of the API error handlers.
    /// </summary>
    public abstract class ApiErrorHandler
    {
        /// <summary>
        /// The message of an error body: the ModelState validation errors, else Message, else a JSON
        /// string or the plain text itself.
        /// </summary>
        public static string TryGetValidationError(string errorResponse)
        {
            if (string.IsNullOrWhiteSpace(errorResponse))
            {
                return errorResponse;
            }

            try
            {
                var token = JToken.Parse(errorResponse);
                if (token is JObject error)
                {
                    var modelState = error.GetValue("ModelState", System.StringComparison.OrdinalIgnoreCase) as JObject;
                    var errors = modelState?.Properties().SelectMany(p => p.Value.Values<string>()).ToList();
                    if (errors != null && errors.Any())
                    {
                        return string.Join("\n", errors);
                    }

                    return (string)error.GetValue("Message", System.StringComparison.OrdinalIgnoreCase);
                }

                return token.Type == JTokenType.String ? (string)token : errorResponse;
            }
            catch (Newtonsoft.Json.JsonException)
            {
                return errorResponse;
            }
        }
    }
}
