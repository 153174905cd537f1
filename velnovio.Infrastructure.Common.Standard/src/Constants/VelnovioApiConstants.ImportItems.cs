/*
 * Holds a single id segment that must be an int of at least 1.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class ImportItems
        {
            public const string Id = "{id:int:min(1)}";
        }
    }
}
