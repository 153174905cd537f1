namespace velnovio.Infrastructure.Common.Standard.Dtos.InvoicePackage
{
    // Dto for editing invoice package location and weight
    public class EditInvoicePackageDto
    {
        // Invoice package id that is edited
        public int Id { get; set; }

        // Invoice id invoice package points to
        public int InvoiceId { get; set; }
        
        // Invoice number for the invoice package
        public string InvoiceNumber { get; set; }
        
        // Updated invoice package location
        public string LocationCode { get; set; }
        
        // Updated invoice package weight
        public decimal? GrossWeight { get; set; }
        
        // Updated invoice package shipment vendor
        public int? ShipVendorId { get; set; }
        
        // Updated invoice package size type
        public string PackageDimensionCode { get; set; }
        
        // Updated invoice package packaging station
        public int ToolboxStationId { get; set; }
    }
}
