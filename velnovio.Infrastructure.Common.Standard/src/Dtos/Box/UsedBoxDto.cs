/*
 * Box row with the same box, lock, shipping and invoice data as BoxesSearchReturnModelDto, plus
 * shipping address fields from Company through Country. Its properties are not virtual, and
 * several of them carry different names.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Box
{
    public class UsedBoxDto
    {
        public int BoxKey { get; set; }

        public int BoxNr { get; set; }

        public string BoxLocation { get; set; }

        public string ShopId { get; set; }

        public string PaymentCode { get; set; }

        public string PaymentText { get; set; }

        public string LockedCustomer { get; set; }

        public string LockComment { get; set; }

        public string LockUserName { get; set; }

        public DateTime? BoxStartDate { get; set; }

        public string UserName { get; set; }

        /// <summary>
        /// This is named Shipdate with a lower-case d. InvoiceKey, InvoiceCreatedByUser and
        /// ShipAddressKey below sit where BoxesSearchReturnModelDto has InvoiceId, InvoiceCreatedBy
        /// and ShippingAddressKey, so mapping between the two by name will not match these fields.
        /// </summary>
        public DateTime? Shipdate { get; set; }

        public string Color { get; set; }
        
        public DateTime? LastScanIn { get; set; }

        /// <summary>
        /// OpenItems is a plain int here, so an unset value reads as 0 rather than null.
        /// </summary>
        public int OpenItems { get; set; }

        public string ShipVendorCode { get; set; }

        public string InvoiceNr { get; set; }

        public int InvoiceKey { get; set; }

        public DateTime? InvoiceCreatedOn { get; set; }

        public string InvoiceCreatedByUser { get; set; }

        public int ShipAddressKey { get; set; }

        public string Company { get; set; }

        public string Name { get; set; }

        public string Address { get; set; }

        public string Zip { get; set; }

        public string City { get; set; }

        public string Country { get; set; }

        public DateTime? OrderDate { get; set; }
    }
}
