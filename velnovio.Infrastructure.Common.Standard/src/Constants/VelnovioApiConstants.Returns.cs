/*
 * Holds return routes under api/v0.2/returns for lines, status, search, costs and batch cost jobs,
 * images and return types. Each has id-based variants that need ints of at least 1.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class Returns
        {
            /// <summary>
            /// The bare returns segment, without the api/v0.2 part that Prefix carries.
            /// </summary>
            public const string Name = "returns";
            public const string Prefix = "api/v0.2/returns";
            public const string Lines = "lines";
            public const string Status = "status";
            public const string StatusById = "{id:int:min(1)}/status";
            public const string Search = "search";
            public const string Costs = "costs";
            public const string CostsById = "{returnId:int:min(1)}/costs";
            public const string BatchCosts = "batchCosts";
            public const string BatchCostsJob = "batchCostsJob";
            /// <summary>
            /// jobId must parse as a GUID, so a numeric id in that place does not match.
            /// </summary>
            public const string BatchCostsJobById = "{jobId:Guid}/batchCostsJob";
            public const string Images = "images";
            public const string ImagesById = "{id:int:min(1)}/images";
            public const string ReturnType = "returnType";
            /// <summary>
            /// status has no constraint and keeps a trailing slash, so any text binds.
            /// </summary>
            public const string StatusId = "{status}/";
            public const string Id = "{id:int:min(1)}";
            public const string ReturnId = "{returnId:int:min(1)}";
            public const string ReturnLinesById = "{returnId:int:min(1)}/lines";
            public const string UpdateReturnLinesById = "{returnId:int:min(1)}/lines/{returnLineId:int:min(1)}";
        }
    }
}
