/*
 * Order kind: B2B is 0, so the default value is B2B; B2C is 1.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums.CustomerOrder
{
    public enum OrderTypeEnum
    {
        B2B = 0,
        B2C = 1
    }
}
