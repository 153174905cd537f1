/*
 * Copies a picklist DTO into a row model that adds display flags. Each Has* property is derived
 * from a copied field, so the row can hide its empty sections.
 */
using System.Linq;
using velnovio.Infrastructure.Common.Standard.Dtos.Picklist;

namespace velnovio.Mobile.Features.Common.Picklist
{
    /// <summary>
    /// An active picklist as a row of the picklist list, with its connected transport bins.
    /// </summary>
    public class PicklistListModel : PicklistDto
    {
        public PicklistListModel(PicklistDto picklist)
        {
            // Fields are copied one by one, so a property added to PicklistDto is not carried over
            // unless it is assigned here.
            Id = picklist.Id;
            Created = picklist.Created;
            ItemsCount = picklist.ItemsCount;
            OneScanShipping = picklist.OneScanShipping;
            IsBoxPhysicallyFullEnabled = picklist.IsBoxPhysicallyFullEnabled;
            Comment = picklist.Comment;
            FromBox = picklist.FromBox;
            ToBox = picklist.ToBox;
            PickingStatus = picklist.PickingStatus;
            ChildIds = picklist.ChildIds;
            Boxes = picklist.Boxes;
        }

        public string ConnectedTransportBins { get; set; }

        public bool HasConnectedTransportBins => !string.IsNullOrEmpty(ConnectedTransportBins);

        public bool HasBoxRange => FromBox.HasValue && ToBox.HasValue;

        public bool HasBoxes => Boxes?.Any() == true;

        /// <summary>
        /// Joins the boxes with ", " using each element's ToString. Both null and an empty list
        /// give an empty string.
        /// </summary>
        public string GetBoxes => Boxes == null ? string.Empty : string.Join(", ", Boxes);

        public bool HasComment => !string.IsNullOrEmpty(Comment);
    }
}
