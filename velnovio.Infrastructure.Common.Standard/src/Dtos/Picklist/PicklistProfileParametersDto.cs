/*
 * Carries a pick-list profile's settings as plain properties with no logic of its own: shared
 * record fields first, then limits on orders, countries, dates, boxes, bins, weights, volumes,
 * values, shops and tags. Most values are nullable, so a profile can leave any of them unset. The
 * Is...Enabled switches are plain bools that default to false. Tag rules sit in two nested
 * PicklistTagsDto objects, one for items and one for orders.
 */
using System;
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Picklist
{
    public class PicklistProfileParametersDto
    {
        //*************************
        // columns shared 
        public int? Id { get; set; }

        public string Name { get; set; }
        public string Description { get; set; }
        public bool? Default { get; set; }
        public bool? OneScanShipping { get; set; }
        public string UpdateEmployee { get; set; }
        public string CreateEmployee { get; set; }
        public DateTime? RecordCreatedOn { get; set; }
        public DateTime? RecordModifiedOn { get; set; }
        public string LocationId { get; set;  }
        public string UserName { get; set; }
        // *** END OF SHARED ***
        //*************************


        public int? LimitNumberOfOrders { get; set; }

        public int? OrderNrOnly { get; set; }

        public string ExtOrderNrOnly { get; set; }

        public int? LimitItemsQuantity { get; set; }

        public string ConfigType { get; set; }

        //Ship country list => include/exlude
        public string CountryInclude { get; set; }

        public string CountryExclude { get; set; }

        public IEnumerable<string> PaymentList { get; set; }

        public bool? PartialOrder { get; set; }

        // orderDate older than X
        public bool IsOlderThanEnabled { get; set; }
        /// <summary>
        /// The cutoff is held as a date plus separate hour and minute parts, with
        /// IsOlderThanEnabled as its own switch; this class never checks the three values against
        /// that flag.
        /// </summary>
        public DateTime? OlderThan { get; set; }
        public int? OlderThanHour { get; set; }
        public int? OlderThanMinute { get; set; }

        //***** Sort by!!!
        public string SortBy { get; set; }

        public bool? IncludePartialQuantities { get; set; }

        // list of orders
        public string OrderNumbers { get; set; }

        /// <summary>
        /// OrderNumbers above is a single string, while order line ids are a typed integer
        /// collection.
        /// </summary>
        public IEnumerable<int> OrderLineIds { get; set; }

        public bool? ConsiderAllLocStock { get; set; }

        public IEnumerable<string> IncludeShipVendors { get; set; }

        public bool? IncludeShipLocked { get; set; }

        /// <summary>
        /// Each end of the box range is nullable on its own, so a range can be left open at either
        /// side.
        /// </summary>
        public int? FromBoxNr { get; set; }

        public int? ToBoxNr { get; set; }

        /// <summary>
        /// OnlyExpress and OnlyNoExpress are held as ints rather than bools, like OnlyForUsedBoxes.
        /// </summary>
        public int? OnlyExpress { get; set; }

        public int? OnlyNoExpress { get; set; }

        //shipdate
        public DateTime? ShipDate { get; set; }

        // orderDate newer than X
        public bool IsNewerThanEnabled { get; set; }
        /// <summary>
        /// Follows the older-than cutoff: a date with separate hour and minute parts, and
        /// IsNewerThanEnabled as its switch.
        /// </summary>
        public DateTime? NewerThan { get; set; }
        public int? NewerThanHour { get; set; }
        public int? NewerThanMinute { get; set; }

        //Shops IDs
        public IEnumerable<string> Shops { get; set; }

        //Qty is higher than
        public int? QtyHigherThan { get; set; }

        public string ExcludeConfigType { get; set; }

        public bool? ANGDateFilterEnabled { get; set; }

        public DateTime? ANGDateFrom { get; set; }

        public DateTime? ANGDateTo { get; set; }

        public int? FromBinSortNum { get; set; }

        public int? ToBinSortNum { get; set; }

        public string PicklistComment { get; set; }

        public int? OnlyForUsedBoxes { get; set; }

        /// <summary>
        /// Weight and volume ranges use double, while the value minimums below use decimal.
        /// </summary>
        public double? FromWeight { get; set; }

        public double? ToWeight { get; set; }

        public double? FromVolume { get; set; }

        public double? ToVolume { get; set; }

        public string CountryGroup { get; set; }

        public decimal? MinValueOfNotAvailable { get; set; }

        public decimal? MinValueOfAvailable { get; set; }

        public bool? Exclude1SSorders { get; set; }

        /// <summary>
        /// Item tag rules; OrderTags below uses the same OR, AND and NOT shape for orders.
        /// </summary>
        public PicklistTagsDto ItemTags { get; set; }

        public IEnumerable<string> IncludeBinGroups { get; set; }

        public int? LanguageId { get; set; }

        public int? DaysBeforeBBD { get; set; }

        /// <summary>
        /// A plain bool, so it is false unless set, unlike the nullable flags above.
        /// </summary>
        public bool AllItemsWithSelectedTags { get; set; }

        // Do not process order lines if number of orders in picklist is lower than
        public int? MinNumberOfOrders { get; set; }

        public int? NumberOfPicklistsToCreate { get; set; }

        public bool IsDaysBeforeBbdEnabled { get; set; }

        // Source order nr
        public int? SOrderNr { get; set; }

        /// <summary>
        /// A range by bin string, kept apart from the numeric FromBinSortNum and ToBinSortNum
        /// range.
        /// </summary>
        public string FromBin { get; set; }

        public string ToBin { get; set; }

        public bool IsBinSortNumEnabled { get; set; }

        /// <summary>
        /// When set, only order lines for shipping countries within the specified group will be added to the picklist.
        /// </summary>
        public bool IsCountryGroupEnabled { get; set; }

        /// <summary>
        /// Parameter to select order tags in the Target Picklist process
        /// </summary>
        public PicklistTagsDto OrderTags { get; set; }

        /// <summary>
        /// Item key of the highest volume 1SS item from the Prepare 1SS slotting process.
        /// </summary>
        public int HighVolume1SSItemKey { get; set; }

        /// <summary>
        /// 1SS 2.0 Boxing process - set from the filters tab to include only Highvolume items or 'all other'
        /// items
        /// </summary>
        public bool IsHighVolumeSplitByItems { get; set; }
        /// <summary>
        /// Nullable like the other late flags, so an unset value stays distinct from false.
        /// </summary>
        public bool? BoxPhysicallyFull { get; set; }
        public bool? DisablePicklistSplitOnBatchManagement { get; set; }
    }
}
