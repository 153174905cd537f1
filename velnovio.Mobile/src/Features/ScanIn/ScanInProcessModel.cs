using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Picklist;
using velnovio.Mobile.Features.Common.Picklist;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Models.Common;
using System.Collections.Generic;
using System.Linq;

namespace velnovio.Mobile.Features.ScanIn
{
    /// <summary>
    /// This class represents all information required to maintain the state of a ScanInModel to represent
    /// the flow of a picklist through the ScanIn process.
    /// </summary>
    public class ScanInProcessModel : NotifyPropertyChangedBase, IPicklistProcessModel
    {
        /// <summary>
        /// The <see cref="ScanInModel"/> that is currently being processed by the user.
        /// </summary>
        public ScanInModel Picklist { get; private set; }

        /// <summary>
        /// Transport Bin scanned by User after Picklist
        /// </summary>
        public BinDto TransportBin { get; private set; }

        /// <summary>
        /// List of selectable Transports Bins or Empty list
        /// </summary>
        public IList<BinDto> TransportBins { get; private set; }

        /// <summary>
        /// Initializes the <see cref="ScanInModel"/> inside the <see cref="ScanInProcessModel"/> with the <paramref name="id"/>
        /// and <paramref name="isOneScanShipping"/> values following by the other required parameters/
        /// </summary>
        /// <param name="id">A unique picklist identifier to be selected by the user</param>
        /// <param name="isOneScanShipping">
        /// Determines whether or not the user may more forward during the ScanIn process without
        /// scanning each SKU on a picklist and instead scans the whole box via One Scan 
        /// Shipping. An error will result if the box has more SKUs than what should be
        /// present if the box was being scanned (and would normally result in an error).
        /// </param>
        /// <param name="picklistDetail">A list of <see cref="PicklistDetailDto"/> from which to build the ScanInModel</param>
        /// <param name="excludeSplitPicklists">
        /// Determines whether or not split picklists will be loaded into the new
        /// ScanInModel.
        /// </param>
        /// <param name="binGroup">
        /// Optional - A filter allowing only picklist details from boxes that have palcement
        /// bins with a matching bin group will be included
        /// </param>
        public void InitializeModel(int id, bool isOneScanShipping, IList<PicklistDetailDto> picklistDetail
            , bool excludeSplitPicklists, string binGroup = null, int index = 0, bool IsBoxPhysicallyFullEnabled = false, string transportBin = "")
        {
            // Each call builds a new ScanInModel and replaces the previous Picklist outright, so
            // nothing from an earlier pick list carries into it. TransportBin and TransportBins
            // are not touched here, so after switching pick lists they still hold whatever was set
            // before until InitializeTransportBin or InitializeTransportBins runs again. Until
            // this method has run once, Picklist is null, and GetPicklistId and
            // GetOrdersOnPicklist dereference it without a check. binGroup is passed through
            // unchanged, so a null value reaches ScanInModel as null.
            Picklist = new ScanInModel(id, isOneScanShipping, picklistDetail
            , excludeSplitPicklists, binGroup);
        }

        /// <summary>
        /// Initializes the Transport Bin inside the <see cref="ScanInProcessModel"/> with a scanned <see cref="BinDto"/>
        /// </summary>
        /// <param name="transportBin">Scanned Transport Bin for Picklist</param>
        public void InitializeTransportBin(BinDto transportBin) => TransportBin = transportBin;

        /// <summary>
        /// Initializes the TransportBins inside the <see cref="ScanInProcessModel"/> with a <see cref="List{T}"/> of <see cref="BinDto"/>
        /// </summary>
        /// <param name="transportBins">Possibles Transports Bins</param>
        public void InitializeTransportBins(List<BinDto> transportBins) => TransportBins = transportBins;

        /// <summary>
        /// Remove a <see cref="BinDto"/> from a <see cref="ScanInProcessModel"/>
        /// </summary>
        /// <param name="transportBin">Scanned Transport Bin for Picklist</param>
        public void RemoveTransportBin(BinDto transportBin) => TransportBins = TransportBins.Where(x => x.Id != transportBin.Id).ToList();

        /// <summary>
        /// Calls this model's Picklist and gets its id. (This is so models implementing IPickListProcessModels
        /// only need fields and properties that return in parameterless methods)
        /// </summary>
        /// <returns></returns>
        public int GetPicklistId() => Picklist.Id;


        /// <summary>
        /// A helper method that fetches the number of orders on the picklist (if there are any)
        /// as a field on the processModel.
        /// </summary>
        /// <returns></returns>
        public int? GetOrdersOnPicklist() => Picklist.OrdersOnPicklist;

    }
}
