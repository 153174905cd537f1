namespace velnovio.Infrastructure.Common.Standard.Dtos.Customer
{
    /// <summary>
    /// Archive copy of an order's customer.
    /// </summary>
    public class CustomerArchiveDto
    {
    }
}
