/*
 * Holds replenishment routes under api/v0.2/replenishments. They cover search, lines with pick and
 * put operations, details, overviews, transport-bin lookups and release, updates and deletes. Ids
 * use min(0), so 0 is accepted.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class Replenishments
        {
            public const string Prefix = "api/v0.2/replenishments";
            /// <summary>
            /// Built from Prefix at compile time with a {0} format slot, so
            /// string.Format(GetReplenishmentTemplate, 7) gives api/v0.2/replenishments/7.
            /// </summary>
            public const string GetReplenishmentTemplate = Prefix + "/{0}";
            public const string Search = "search";
            public const string Lines = "{Id:int:min(0)}/lines";
            public const string DetailsByReplenishmentId = "{Id:int:min(0)}/details";
            public const string DetailsByTransportBinId = "transportbin/{id:int:min(0)}/details";
            public const string Overview = "{Id:int:min(0)}/overview";
            public const string GetTransportBinIdByReplenishmentIdAndTransportBinName =
                "{Id:int:min(0)}/transportbin/{transportbinname}";
            public const string GetReplenishmentIdByTransportBin = "transportbin/{transportbinname}";
            public const string PickReplenishmentLine = "{Id:int:min(0)}/lines/{lineId:int:min(0)}/operation/pick";
            public const string PutReplenishmentLine = "{Id:int:min(0)}/lines/operation/put";
            public const string UpdateReplenishmentLine = "line/{lineId:int:min(0)}";
            /// <summary>
            /// Same text as Delete, so only something outside the path, such as the HTTP method,
            /// can tell the two actions apart.
            /// </summary>
            public const string Update = "{Id:int:min(0)}";
            public const string Delete = "{Id:int:min(0)}";
            public const string ReleaseTransportBin = "{Id:int:min(0)}/lines/operation/put/releasetransportbin";
            public const string TransportBinFull = "{id:int:min(0)}/transportbin/{transportBinId:int:min(0)}/full";
        }
    }
}
