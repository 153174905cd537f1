/*
 * Minimal bin shape: a nullable Id and a Name, nothing else.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Bins
{
    public class BinDetailDto
    {
        public int? Id { get; set; }

        public string Name { get; set; }
    }
}
