/*
 * Holds one invoice line chosen for return, together with the details that later steps gather for
 * it. The invoice line id and the barcode are fixed at construction, and every other property can
 * be set. ReturnReasonViewModel, for example, assigns Reason to each current line.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Returns;
using velnovio.MobileShared.Models.Common;

namespace velnovio.Mobile.Features.Return
{
    public class SelectedReturnLine
    {
        public SelectedReturnLine(int invoiceLineId, string barcode)
        {
            this.InvoiceLineId = invoiceLineId;
            Barcode = barcode;
        }

        public int InvoiceLineId { get; }
        public string Barcode { get; }

        public CodeTableValueDto Reason { get; set; }

        public CodeTableValueDto ItemQualityClassification { get; set; }
       
        public string CustomerComment { get; set; }

        public string UserComment { get; set; }

        public bool IsSpecialCase { get; set; }

        public ItemInfoModel ItemInfo { get; set; }

        public int Quantity { get; set; }

        public int BinId { get; set; }

        public string BinName { get; set; }

        public string LocationCode { get; set; }

        public bool PrintItemLabel { get; set; }
    }
}
