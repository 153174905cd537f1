/*
 * Describes an order line used during scan-in: line key, item reference and name, quantity,
 * connected order lines with a total, which of batch number, best-before date and serial number
 * the item requires, personalization data, pictures, batch management data, order number, a
 * package-type prompt, item dimensions with a flag for whether they are known, and a ship vendor
 * code.
 */
using System;
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.ScanIn {
    public class ScanInItemOrderlineDto {
        public int OrderlineKey { get; set; }
        public int? ItemRef { get; set; }
        public string ArtName { get; set; }
        public int Qty { get; set; }
        /// <summary>
        /// ConnectedOrderlinesQty is a separate value and is not computed here from the
        /// ConnectedOrderlines list.
        /// </summary>
        public int ConnectedOrderlinesQty { get; set; }
        public IList<ScanInConnectedOrderlinesDto> ConnectedOrderlines { get; set; }

        public int? PLqty { get; set; }
        public bool BatchNumberRequired { get; set; }
        public bool BestBeforeDateRequired { get; set; }
        public bool SerialNrRequired { get; set; }
        public bool IsPersonalizedScanIn { get; set; }
        public int PersonalizedOrderlineKey { get; set; }
        public string PicLinkLarge { get; set; }
        public string PicLinkSmall { get; set; }


        public string BatchNumber { get; set; }
        public DateTime? BestBeforeDate { get; set; }
        public bool BatchManagementSetting { get; set; }
        public int BatchManagmentQty { get; set; }
        public List<VelnovioScanInGetBnBbdDto> itemBatchData { get; set; }
        public int? OrderNr { get; set; }
        public bool? AskPackageType { get; set; }
        public decimal ItemLength { get; set; }
        public decimal ItemWidth { get; set; }
        public decimal ItemHeight { get; set; }
        public decimal ItemWeight { get; set; }
        public bool ItemDimensionsKnown { get; set; }
        public string ShipVendorCode { get; set; }
    }
}
