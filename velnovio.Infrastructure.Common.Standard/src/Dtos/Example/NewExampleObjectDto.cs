/*
 * Holds the name and description for a new example object.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Example
{
    public class NewExampleObjectDto
    {
        public string Name { get; set; }
        public string Description { get; set; }
    }
}
