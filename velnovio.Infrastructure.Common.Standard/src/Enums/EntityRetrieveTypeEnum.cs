/*
 * Retrievable entity kinds: Order is 0 and Address 1.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums
{
    public enum EntityRetrieveTypeEnum
    {
        Order,
        Address
    }
}
