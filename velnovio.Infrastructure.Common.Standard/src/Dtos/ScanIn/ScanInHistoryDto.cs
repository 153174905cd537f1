/*
 * Describes one scan-in record for a box: box and location, item name and codes, quantity, pick
 * list number, creator and time, and item picture links.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.ScanIn {
    public class ScanInHistoryDto {
        /// <summary>
        /// Prefers the small picture link and falls back to the large one when the small link is
        /// null or empty, since a null Length compares as false.
        /// </summary>
        public string ImageUrl => PicLinkSmall?.Length > 0 ? PicLinkSmall : PicLinkLarge;

        public int BoxNr { get; set; }
        public string LocationCode { get; set; }
        public string ArtName { get; set; }
        public int BoxItemKey { get; set; }
        public int BoxRef { get; set; }
        public int OrderlineRef { get; set; }
        public int ItemQty { get; set; }
        public string Eanupc { get; set; }
        public string ItemNrInt { get; set; }
        public int PickListNrUsed { get; set; }
        public System.DateTime? CreateDate { get; set; }
        public string CreateEmp { get; set; }
        public string BoxDescription { get; set; }
        public int ItemKey { get; set; }
        public string PicLinkLarge { get; set; }
        public string PicLinkSmall { get; set; }
    }
}
