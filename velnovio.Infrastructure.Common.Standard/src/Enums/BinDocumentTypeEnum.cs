/*
 * Picklist is 1 and Replenishment 2; their Descriptions give the codes PIC and REP.
 */
using System.ComponentModel;

namespace velnovio.Infrastructure.Common.Standard.Enums
{
    public enum BinDocumentTypeEnum
    {
        [Description("PIC")]
        Picklist = 1,

        [Description("REP")]
        Replenishment
    }
}
