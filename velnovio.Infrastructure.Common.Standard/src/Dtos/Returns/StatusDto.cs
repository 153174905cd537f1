/*
 * A status code entry with an id, a code table type, a code and a description.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Returns
{
    public class StatusDto
    {
        public int Id { get; set; }
        public int CodeTableType { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
