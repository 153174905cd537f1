/*
 * Box search result row with box, payment, lock, shipping, open-item and invoice fields. Every
 * property is virtual, so a derived type can override any of them.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Box
{
    public class BoxesSearchReturnModelDto
    {
        public virtual int BoxKey { get; set; }

        /// <summary>
        /// BoxNr is a string here, whereas UsedBoxDto and FullBoxDto hold it as an int.
        /// </summary>
        public virtual string BoxNr { get; set; }

        public virtual string BoxLocation { get; set; }
        public virtual string ShopId { get; set; }
        public virtual string PaymentCode { get; set; }
        public virtual string PaymentText { get; set; }

        public virtual string LockedCustomer { get; set; }

        public virtual string LockComment { get; set; }

        public virtual string LockUserName { get; set; }

        public virtual DateTime? BoxStartDate { get; set; }

        public virtual string UserName { get; set; }

        public virtual DateTime? ShipDate { get; set; }

        public virtual string Color { get; set; }

        /// <summary>
        /// OpenItems is nullable here but a plain int in UsedBoxDto; InvoiceId and
        /// ShippingAddressKey are non-nullable and read 0 when unset.
        /// </summary>
        public virtual int? OpenItems { get; set; }

        public virtual string ShipVendorCode { get; set; }

        public virtual int InvoiceId { get; set; }

        public virtual string InvoiceNr { get; set; }

        public virtual DateTime? InvoiceCreatedOn { get; set; }

        public virtual string InvoiceCreatedBy { get; set; }

        public virtual int ShippingAddressKey { get; set; }

        public virtual DateTime? LastScanIn { get; set; }

        public virtual DateTime? OrderDate { get; set; }
    }
}
