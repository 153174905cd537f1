/*
 * Holds an item's identity, codes, tags, image, optional serial, batch and best-before fields, and
 * quantities. Only ImageUrl raises a change notification through the base class, so setting any
 * other property notifies no bound view.
 */
using System;
using System.Collections.Generic;
using velnovio.Infrastructure.Common.Standard.Dtos.Core;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.ValueObjects;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Core.Models;

namespace velnovio.MobileShared.Models.Common
{
    public class ItemInfoModel:NotifyPropertyChangedBase
    {
        private string _imageUrl;

        public int Id { get;  set; }

        public string Name { get;  set; }

        public IEnumerable<ItemCode> Barcodes { get;  set; }

        public ItemCodeDisplayModel ItemCodeDisplay { get; set; }

        public string TagsCommaDelimited { get; set; }
        public IEnumerable<string> Tags { get; set; }
        public string AbcTag { get; set; }

        public string ImageUrl
        {
            get { return _imageUrl; }
            set
            {
                _imageUrl = value;
                // Raised on every set, even when the new value equals the old one.
                OnPropertyChanged();
            }
        }

        public OptionalField<string> SerialNumber { get; set; }

        public OptionalField<string> BatchNumber { get; set; }

        public OptionalField<DateTime?> BestBeforeDate { get; set; }

        public string AdditionalInfoName { get; set; }
        public string AdditionalInfoValue { get; set; }
        public string ItemNumberInternal { get; set; }
        public string ItemNumberSupplier { get; set; }
        public string ShopItemNumber { get; set; }
        public ItemTypeEnum Type { get; set; }

        /// <summary>
        /// A new InventoryKey is built on every read from Id and the ValueIfRequiredOrDefault of
        /// the three optional fields. All three fields must be set first, and later changes to them
        /// show up on the next read.
        /// </summary>
        public InventoryKey InventoryKey => new InventoryKey(Id, SerialNumber.ValueIfRequiredOrDefault,
            BatchNumber.ValueIfRequiredOrDefault, BestBeforeDate.ValueIfRequiredOrDefault);

        public int TotalQty { get; set; }
        public int LocationQty { get; set; }

        public int Quantity { get; set; }

        /// <summary>
        /// Comes from whichever code ItemCodeDisplay holds, which may be a shop or internal code
        /// rather than a barcode. It is null when ItemCodeDisplay is not set.
        /// </summary>
        public string Barcode => ItemCodeDisplay?.Value;
    }
}
