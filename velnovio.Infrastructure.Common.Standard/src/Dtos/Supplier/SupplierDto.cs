/*
 * Supplier reference with an integer id, a name and a code.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Supplier
{
    public class SupplierDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
    }
}
