/*
 * Three-letter order line state codes, numbered implicitly in declared order from BES at 0 to RET
 * at 11.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums.Invoice
{
    public enum OrderLineStatesEnum
    {
        BES,
        FUS,
        FUT,
        ANG,
        HAL,
        EIN,
        AUS,
        STO,
        NLB,
        NEW,
        MIN,
        RET
    }
}
