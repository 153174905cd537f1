/*
 * Holds utility routes under api/v0.2/util for connection and environment tests and for JSON form
 * data.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class Util
        {
            public const string Prefix = "api/v0.2/util";
            public const string TestRedisConnection = "TestRedisConnection";
            public const string TestArchiveConnection = "TestArchiveConnection";
            public const string TestDeploymentEnvironment = "TestDeploymentEnvironment";
            /// <summary>
            /// type is free text and id allows 0: jsonform/order/id/0 matches, while
            /// jsonform/order/id/-1 does not.
            /// </summary>
            public const string JsonFormData = "jsonform/{type}/id/{id:int:min(0)}";
            public const string TestShiprush = "testshiprush";
            /// <summary>
            /// A fixed jsonform/ form beside the parameterised one; it differs from it in segment
            /// count.
            /// </summary>
            public const string JsonReportProfileParametersForm = "jsonform/reportprofileparameters";
            public const string JsonExportedReportParamtersForm = "jsonform/exportedreportparameters";
        }
    }
}
