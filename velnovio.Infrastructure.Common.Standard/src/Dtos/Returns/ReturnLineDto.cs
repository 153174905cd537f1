/*
 * Represents one return line tied by InvoiceLineId to an invoice line. It holds the reason and
 * quality classification as ids with descriptions, customer and user comments, a special-case
 * flag, quantity, bin and location, batch and best-before data and a line amount, plus item,
 * quantity, price, currency and tax data for the matching invoice item.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Returns {
    public class ReturnLineDto {
        public int? Id { get; set; }
        /// <summary>
        /// ReasonId and ItemQualityClassificationId are plain ints, so a line where they are unset
        /// carries zero rather than null.
        /// </summary>
        public int ReasonId { get; set; }

        public string ReasonDescription { get; set; }

        public int ItemQualityClassificationId { get; set; }

        public string ItemQualityClassificationDescription { get; set; }

        // Foreign key
        public int InvoiceLineId { get; set; }

        public string CustomerComment { get; set; }
        public string UserComment { get; set; }

        public bool IsSpecialCase { get; set; }

        public int Quantity { get; set; }

        /// <summary>
        /// BinId, BinName and BinDetail describe the same bin in three forms, and nothing here
        /// keeps them in step.
        /// </summary>
        public int BinId { get; set; }
        public string BinName { get; set; }
        public BinDetailDto BinDetail { get; set; }

        public string LocationCode { get; set; }

        public bool PrintItemLabel { get; set; }

        public string BatchNumber { get; set; }
        public System.DateTime? BestBeforeDate { get; set; }

        public decimal LineAmount { get; set; }

        //Read information from OrderInvoiceLines related to ReturnLine
        public string ItemName { get; set; }

        public string InternalItemCode { get; set; }

        public string ItemIdShop { get; set; }

        public string ItemBarcode { get; set; }

        public int ItemId { get; set; }

        // Serial number referred to an invoice line
        public string InvoiceItemSerialNumber { get; set; }

        public int InvoiceItemQuantity { get; set; }

        public int ReturnItemQuantity { get; set; }

        public decimal ItemPriceNet { get; set; }
        public decimal ItemPriceGross { get; set; }

        public decimal InvoiceItemPriceNet { get; set; }
        public decimal InvoiceItemPriceGross { get; set; }

        public decimal InvoiceFullItemPriceNet { get; set; }
        public decimal InvoiceFullItemPriceGross { get; set; }

        public string InvoiceCurrency { get; set; }

        public decimal InvoiceItemTaxRate { get; set; }
    }
}
