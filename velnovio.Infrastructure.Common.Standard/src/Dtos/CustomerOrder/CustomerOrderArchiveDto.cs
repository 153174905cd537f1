/*
 * Archived snapshot of a customer order, holding customer and address archive objects, totals, tax
 * rates and its archived order lines. Amounts are non-nullable decimals, so unset values read as
 * 0. No constructor creates the nested objects or the OrderLines list, so they start null.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Adress;
using velnovio.Infrastructure.Common.Standard.Dtos.Customer;
using System;
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.CustomerOrder
{
    public class CustomerOrderArchiveDto
    {
        public int Id { get; set; }

        public int OrderNr { get; set; }

        public string ExternalOrderNr { get; set; }

        public decimal Discount { get; set; }

        public CustomerArchiveDto Customer { get; set; }
        public AddressArchiveDto ShippingAddress { get; set; }
        public AddressArchiveDto BillingAddress { get; set; }

        public string Type { get; set; }

        /// <summary>
        /// Net and gross values sit side by side for the total, the amount to pay and the shipping
        /// cost; nothing here derives one from another.
        /// </summary>
        public decimal NetTotalAmount { get; set; }
        public decimal GrossTotalAmount { get; set; }
        public decimal NetAmountToPay { get; set; }
        public decimal GrossAmountToPay { get; set; }
        public decimal ShippingCostNet { get; set; }
        public decimal ShippingCostGross { get; set; }

        public string ShippingVendorCode { get; set; }

        public decimal TaxRateHigh { get; set; }
        public decimal TaxRateLow { get; set; }

        /// <summary>
        /// VatInShipCost is a string, not a bool.
        /// </summary>
        public string VatInShipCost { get; set; }

        public DateTime? ShippingDate { get; set; }

        public string UpdateEmployee { get; set; }

        public string CreateEmployee { get; set; }

        public IList<CustomerOrderLineArchiveDto> OrderLines { get; set; }

        public string ShopNote { get; set; }

        public int ExchangeRateId { get; set; }

        public string AddressRemarks { get; set; }

        public int CurrencyId { get; set; }

        public string GiftMessage { get; set; }

        /// <summary>
        /// CreateDate and UpdateDate are non-nullable, so an unset value is DateTime.MinValue,
        /// while ShippingDate may be null.
        /// </summary>
        public DateTime CreateDate { get; set; }

        public DateTime UpdateDate { get; set; }
    }
}
