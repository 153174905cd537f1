/*
 * Event object names with implicit values 0 to 5, each carrying a spaced Description such as
 * "Invoice Create" built from its name.
 */
using System.ComponentModel;

namespace velnovio.Infrastructure.Common.Standard
{
    public enum EventMessageObjectNameEnum
    {
        [Description("Invoice Create")]
        InvoiceCreate,
        [Description("Invoice Print")]
        InvoicePrint,
        [Description("Credit Create")]
        CreditCreate,
        [Description("Credit Print")]
        CreditPrint,
        [Description("Report Generate")]
        ReportGenerate,
        [Description("Accounting Export Generate")]
        AccountingExportGenerate
    }
}
