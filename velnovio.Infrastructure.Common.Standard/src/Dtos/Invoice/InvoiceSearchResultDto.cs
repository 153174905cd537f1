/*
 * Holds an invoice search result as a list of rows, each with an invoice number, an optional
 * scan-out date and a customer name; both classes offer an empty constructor beside one that sets
 * every value.
 */
using System;
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Invoice
{
    public class InvoiceSearchResultDto
    {
        public IList<InvoiceSearchResultRowDto> Invoices { get; set; }

        /// <summary>
        /// The empty constructor leaves Invoices null, so readers must not assume an empty list.
        /// </summary>
        public InvoiceSearchResultDto()
        {

        }

        public InvoiceSearchResultDto(IList<InvoiceSearchResultRowDto> invoices)
        {
            // The reference is stored as given, so later changes the caller makes to that list
            // show through here.
            Invoices = invoices;
        }
    }

    public class InvoiceSearchResultRowDto
    {
        public string InvoiceNumber { get; set; }
        public DateTime? ScanOutDate { get; set; }
        public string CustomerName { get; set; }

        public InvoiceSearchResultRowDto()
        {

        }

        public InvoiceSearchResultRowDto(string invoiceNumber, DateTime? scanOutDate, string customerName)
        {
            InvoiceNumber = invoiceNumber;
            ScanOutDate = scanOutDate;
            CustomerName = customerName;
        }
    }
}
