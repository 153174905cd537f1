/*
 * Holds a name and a description string for searching example objects.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Example
{
    public class ExampleObjectsSearchDto
    {
        public string Name { get; set; }
        public string Description { get; set; }
    }
}
