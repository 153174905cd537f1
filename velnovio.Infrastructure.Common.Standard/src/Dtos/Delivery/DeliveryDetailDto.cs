namespace velnovio.Infrastructure.Common.Standard.Dtos.Delivery
{
    /// <summary>
    /// A delivery with an extra relative discount.
    /// </summary>
    public class DeliveryDetailDto : DeliveryDto
    {
        /// <summary>
        /// Relative discount to add or subtract from customer or device discounts and returns result in percents between 0 and 100.
        /// </summary>
        public decimal? Discount { get; set; }
    }
}
