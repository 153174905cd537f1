/*
 * Links one location, by code and name, to a ship vendor code and account id, with who modified
 * the match and when; ModifiedOn may be null.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Location
{
    public class ShippingVendorLocationMatchDto
    {
        public int Id { get; set; }
        public string LocationCode { get; set; }
        public string LocationName { get; set; }
        public string ShipVendorCode { get; set; }
        public string ShipVendorAccountId { get; set; }
        public string ModifiedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
    }
}
