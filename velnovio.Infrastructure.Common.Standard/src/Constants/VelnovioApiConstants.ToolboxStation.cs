/*
 * Holds toolbox station routes under api/v0.2/toolboxstation for printer lists, validity by
 * computer id, check-or-update, printing type actions and listing all stations.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class ToolboxStation
        {
            public const string Prefix = "api/v0.2/toolboxstation";
            public const string SaveListOfPrinters = "{toolboxStationId:int:min(1)}/savePrinterList";
            /// <summary>
            /// minlength(1) only demands a non-empty computerId; any other text is allowed.
            /// </summary>
            public const string Valid = "valid/{computerId:minlength(1)}";
            public const string Check = "checkOrUpdate";
            /// <summary>
            /// Same text as Check, so both fields address one path.
            /// </summary>
            public const string CheckOrUpdate = "checkOrUpdate";
            public const string PrintingTypeActions = "printingTypeActions";
            public const string GetAllStations = "all";
            public const string ComputerIdParameter = "{computerId:minlength(1)}";
            public const string ToolboxStationIdParameter = "{id:int:min(1)}";
        }
    }
}
