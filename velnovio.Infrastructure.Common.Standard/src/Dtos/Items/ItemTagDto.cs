/*
 * Id and name pair for one item tag.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Items
{
    public class ItemTagDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
