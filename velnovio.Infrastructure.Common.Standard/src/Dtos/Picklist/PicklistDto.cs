using System;
using System.Collections.Generic;
using velnovio.Infrastructure.Common.Standard.Enums;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Picklist
{
    /// <summary>
    /// An active picklist as listed for picking, with its box range and child picklists.
    /// </summary>
    public class PicklistDto
    {
        public int Id { get; set; }
        public DateTime Created { get; set; }
        public int ItemsCount { get; set; }
        public bool? OneScanShipping { get; set; }
        public bool IsBoxPhysicallyFullEnabled { get; set; }
        public string Comment { get; set; }
        public int? FromBox { get; set; }
        public int? ToBox { get; set; }
        public PicklistPickingProgressEnum PickingStatus { get; set; }
        public IEnumerable<int> ChildIds { get; set; }
        public IEnumerable<int> Boxes { get; set; }
    }
}
