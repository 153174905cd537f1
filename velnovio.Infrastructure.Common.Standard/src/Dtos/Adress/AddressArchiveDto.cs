namespace velnovio.Infrastructure.Common.Standard.Dtos.Adress
{
    /// <summary>
    /// Archive copy of an order's address.
    /// </summary>
    public class AddressArchiveDto
    {
    }
}
