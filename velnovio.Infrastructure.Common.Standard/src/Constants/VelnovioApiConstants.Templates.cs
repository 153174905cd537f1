/*
 * Holds template routes under api/v0.2/templates by id, with suppliers per template and a
 * set-default segment. Ids must be 1 or more.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class Templates
        {
            public const string Prefix = "api/v0.2/templates";
            public const string TemplateById = "{id:int:min(1)}";
            public const string Suppliers = "{id:int:min(1)}/suppliers";
            public const string SetDefault = "setDefault";
        }
    }
}
