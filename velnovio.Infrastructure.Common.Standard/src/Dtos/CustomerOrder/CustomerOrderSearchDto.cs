/*
 * Customer order search filter that extends SearchBaseDto with tag, date, customer, shipping,
 * shop, location, payment, lock, status, invoice, tracking and VAT criteria. The list filters
 * default to null, and nothing here normalises them.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Paging;
using velnovio.Infrastructure.Common.Standard.Enums;
using System;
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.CustomerOrder
{
    public class CustomerOrderSearchDto : SearchBaseDto
    {
        /// <summary>
        /// TagOperator is an enum, so it holds its default value even when TagIds is null.
        /// </summary>
        public TagOperatorEnum TagOperator { get; set; }

        public List<int> TagIds { get; set; }

        public DateTime? DateFrom { get; set; }

        public DateTime? DateTo { get; set; }

        public string CustomerName { get; set; }

        public string CustomerNr { get; set; }

        public List<string> ShipVendorCodes { get; set; }

        public List<string> ShopIds { get; set; }

        public string VelnovioOrderNr { get; set; }

        public List<string> LocationIds { get; set; }

        public List<string> PaymentCodes { get; set; }

        /// <summary>
        /// IsCustomerLocked and IsShipLocked are strings, not bools.
        /// </summary>
        public string IsCustomerLocked { get; set; }

        public string IsShipLocked { get; set; }

        public string Referrer { get; set; }

        /// <summary>
        /// Three separate date windows exist: DateFrom/DateTo, ShipDate and ShippingDate. Each
        /// bound is nullable, and nothing here checks that From comes before To.
        /// </summary>
        public DateTime? ShipDateFrom { get; set; }

        public DateTime? ShipDateTo { get; set; }

        public DateTime? ShippingDateFrom { get; set; }

        public DateTime? ShippingDateTo { get; set; }

        public List<string> OrderlineStatusCodes { get; set; }

        public string InvoiceNr { get; set; }

        public string TrackingId { get; set; }

        public string VatId { get; set; }

        public string ShippingCountryCode { get; set; }
    }
}
