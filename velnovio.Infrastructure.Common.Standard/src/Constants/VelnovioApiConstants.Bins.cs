/*
 * Holds segments for bin lookups, transport-bin checks and moves, and bin searches. No Prefix is
 * defined, so the controller supplies the leading path.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class Bins
        {
            public const string Items = "items";
            public const string Empty = "empty";
            public const string ItemsWithPrices = "itemswithprices";
            public const string ItemsOnPicklist = "itemsonpicklist";
            public const string ChangePicklistItemBins = "changebin";
            public const string CheckTransportBinIsValid = "checktransportbinisvalid/{transportBin}";
            /// <summary>
            /// Adds a picklist id to the CheckTransportBinIsValid form. min(0) lets 0 through, so
            /// checktransportbinisvalid/T1/0 matches while a negative id does not.
            /// </summary>
            public const string CheckTransportBinOnPicklistIsValid =
                "checktransportbinisvalid/{transportBin}/{picklistId:int:min(0)}";
            public const string AttachedToDocumentType = "attachedtodocumenttype/{documentType}";
            public const string Transport = "transport";
            public const string TransportValidate = "transport/validate";
            public const string TransportMove = "transport/movePicklistItems";
            public const string DocumentsConnect = "documents/connect";
            public const string Id = "{id:int:min(1)}";
            public const string All = "all";
            public const string Search = "search";
            public const string Details = "details";
            public const string DetailsById = "details/{id:int:min(1)}";
            public const string ItemsOnPicklistById = "{id:int:min(1)}/itemsonpicklist";
            /// <summary>
            /// Same word as Empty with the trailing slash kept; IsEmpty extends that word with a
            /// bin id that must be at least 1.
            /// </summary>
            public const string EmptyBins = "empty/";
            public const string WithItem = "withitem";
            public const string WithItemById = "withitem/{itemId:int:min(1)}/";
            public const string Groups = "groups";
            public const string IsEmpty = "empty/{binId:int:min(1)}";
            public const string Name = "transport/{binName}";
            /// <summary>
            /// Same text as Name. A request reaches one or the other only through whatever else
            /// tells the two actions apart, such as the HTTP method.
            /// </summary>
            public const string ReleaseTransportBin = "transport/{binName}";
        }
    }
}
