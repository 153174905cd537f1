/*
 * Holds fixed strings for an Amazon seller app authorization flow: response texts, consent and
 * token endpoint addresses, the OAuth grant type and the setting key for the SP-API refresh token.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public static class AmazonConstant
    {
        public static class Response
        {
            public static readonly string Ok = "ok";
            public static readonly string No = "no";
            public static readonly string InvalidChannelId = "Invalid channelId";
            public static readonly string AppIdNotSet = "App ID is not set.";
        }

        public static class Url
        {
            public static readonly string Velnovio = "https://web.shopsuite.example/";
            /// <summary>
            /// Ends with the query key, so the application ID is appended directly after it.
            /// </summary>
            public static readonly string AppStoreBaseUrl = "https://sellercentral.amazon.com/apps/authorize/consent?application_id=";
            public static readonly string AmazonApiTokenUrl = "https://api.amazon.com/auth/o2/token";
            public static readonly string RedirectBase = "/AmazonIDU?completeAuthResult={0}";
            /// <summary>
            /// Its placeholders continue from RedirectBase's {0}, so appended to RedirectBase the
            /// two form one format template taking the auth result, wasEnabled and channelId in
            /// that order.
            /// </summary>
            public static readonly string State = "&wasEnabled={1}&channelId={2}";
        }

        public static class Request
        {
            public static readonly string GrantType = "authorization_code";
        }

        public static class SettingName
        {
            public static readonly string SpApiRefreshToken = "spApiRefreshToken";
        }
    }
}
