/*
 * Names the tags for per-item tracking data, with BatchManagment grouping the batch-related ones.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public class ItemTagsConstants
    {
        public const string SerialNumber = "SN";
        public const string BestBeforeDate = "Best Before Date";
        public const string BatchNumber = "Batch Number";
        public const string PersonalizedItem = "Personalized Item";
        public const string BatchNumberUnique = "Batch Number Unique";

        /// <summary>
        /// Builds a new array on each read, so changing one result never alters another;
        /// BatchNumberUnique is not included.
        /// </summary>
        public static string[] BatchManagment
        {
            get
            {
                return new string[]
                {
                    BestBeforeDate,
                    BatchNumber
                };
            }
        }
    }
}
