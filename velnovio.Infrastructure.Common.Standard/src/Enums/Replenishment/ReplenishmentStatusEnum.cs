/*
 * Replenishment statuses numbered 1 to 4 from New to Closed; zero matches none.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums.Replenishment
{
    public enum ReplenishmentStatusEnum
    {
        New = 1,
        ReadyToPick,
        ReadyToPut,
        Closed
    }
}
