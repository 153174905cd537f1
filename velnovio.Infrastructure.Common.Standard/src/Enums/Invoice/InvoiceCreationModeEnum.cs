/*
 * Invoice creation modes, each with display text in a System.ComponentModel Description attribute;
 * SS is 0 and its description reads 1SS.
 */
using System.ComponentModel;

namespace velnovio.Infrastructure.Common.Standard.Enums.Invoice
{
    public enum InvoiceCreationModeEnum
    {
        [Description("1SS")]
        SS,
        [Description("Automatic")]
        Automatic,
        [Description("Direct")]
        Direct,
        [Description("Manual")]
        Manual,
        [Description("Api")]
        API,
        [Description("")]
        None
    }
}
