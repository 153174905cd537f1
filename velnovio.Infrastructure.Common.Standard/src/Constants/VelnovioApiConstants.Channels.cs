/*
 * Holds channel settings, mappings, item lookups and enabling, all under the integrations channel
 * prefix.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class Channels
        {
            public const string Prefix = "api/v0.2/Integrations/Channels";
            public const string Settings = "{channelId:int:min(1)}/settings";
            public const string Mappings = "{channelId:int:min(1)}/mappings";
            public const string Item = "{channelId:int:min(1)}/item/{externalItemId}";
            public const string ItemByExternalId = "item/external/{ExternalIdentifier}";
            /// <summary>
            /// enable accepts only 0 or 1, so 4/enable/1 matches and 4/enable/2 does not.
            /// </summary>
            public const string Enable = "{id:int:min(1)}/enable/{enable:int:min(0):max(1)}";
        }
    }
}
