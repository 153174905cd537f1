/*
 * One row of a customer order search, with order identity, status, location, dates, currency,
 * payment, shipping, totals, tags, customer data and flags.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.CustomerOrder
{
    public class CustomerOrderSearchResultDto
    {
        public int? Id { get; set; }

        public int OrderNr { get; set; }

        public string OrderNrExternal { get; set; }

        public string OrderStatus { get; set; }

        public string LocationId { get; set; }

        public string PicklistNrUsed { get; set; }

        public string OrderType { get; set; }

        /// <summary>
        /// OrderDate is non-nullable, so an unset value reads as DateTime.MinValue, while ShipDate
        /// may be null.
        /// </summary>
        public DateTime OrderDate { get; set; }

        public DateTime? ShipDate { get; set; }

        /// <summary>
        /// CurrencyId is a short here, while CustomerOrderArchiveDto holds it as an int.
        /// </summary>
        public short CurrencyId { get; set; }

        public string Currency { get; set; }

        public string PaymentCode { get; set; }

        public string PaymentText { get; set; }

        public string ShipVendorCode { get; set; }

        public decimal? OrderTotal { get; set; }

        public decimal? OrderTotalNet { get; set; }

        /// <summary>
        /// TagIds and TagNames are each a single string rather than a list, unlike the
        /// List&lt;int&gt; TagIds in CustomerOrderSearchDto.
        /// </summary>
        public string TagIds { get; set; }

        public string TagNames { get; set; }

        public string CustomerNrExternal { get; set; }

        public string CustomerName { get; set; }

        public string Company { get; set; }

        public string AddrShopId { get; set; }

        public string Email { get; set; }

        /// <summary>
        /// The lock, ship-now, pickup and priority flags are plain bools that default to false.
        /// </summary>
        public bool ShipLocked { get; set; }

        public bool SCustomerLocked { get; set; }

        public string TrackingId { get; set; }

        public bool IsShipNowEnabled { get; set; }

        public bool IsPosPickupOrder { get; set; }

        public bool IsPriority { get; set; }
    }
}
