/*
 * Data an export profile covers: invoices 1, payments 2, customers 3.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums.Export
{
    /// <summary>
    /// ExportProfileType
    /// </summary>
    public enum ExportProfileType
    {
        INVOICES = 1,
        PAYMENTS = 2,
        CUSTOMERS = 3
    }
}
