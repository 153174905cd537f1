/*
 * Describes one ship-vendor functionality: id, name and action text, four capability flags and
 * whether it is the default. The flags cover parser use, external labels, multiple packages and
 * print-to-file.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Location
{
    public class ShipVendorFunctionalityDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Action { get; set; }

        public bool ShipVendorParser { get; set; }
        public bool ExternalLabel { get; set; }
        public bool AllowMultiplePackages { get; set; }
        public bool PrintToFile { get; set; }

        public bool IsDefault { get; set; }
    }
}
