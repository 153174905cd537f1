namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        /// <summary>
        /// Gives only the base path for item printing.
        /// </summary>
        public static class ItemPrint
        {
            public const string Prefix = "api/v0.2/itemprint";
        }
    }
}
