namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class Categories
        {
            public const string Prefix = "api/v0.2/categories";
        }
    }
}
