namespace velnovio.Infrastructure.Common.Standard.Dtos.Returns {
    /// <summary>
    /// Changes to one return line.
    /// </summary>
    public class ReturnLineUpdateDto {
        public int? Id { get; set; }

        public CodeTableValueDto Reason { get; set; }
        public CodeTableValueDto QualityClassification { get; set; }

        public int InvoiceLineId { get; set; }

        public string CustomerComment { get; set; }
        public string UserComment { get; set; }

        //The customer can identify the item sent to the warehouse, from the invoice printed, with
        //the internal item code or one of the numbers defined in the location.
        public string ItemBarcode { get; set; }
        public string InternalItemCode { get; set; }

        //Provide the prices for the update
        public decimal ItemPriceNet{ get; set; }
        public decimal ItemPriceGross { get; set; }
    }
}
