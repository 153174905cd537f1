/*
 * Box key, number and location, plus a bin name, an optional bin sort number and a user name.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Box
{
    public class BoxPhysicallyFullDto
    {
        public int BoxKey { get; set; }
        public int BoxNr { get; set; }
        public string LocationId { get; set; }
        public string BinName { get; set; }
        /// <summary>
        /// BinSortNum is nullable, unlike the box key and number.
        /// </summary>
        public int? BinSortNum { get; set; }
        public string Username { get; set; }
    }
}
