// Stand-in for the velnovio REST server: the in-memory model every route works on, seeded from one JSON data file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using velnovio.Infrastructure.Common.Standard.Dtos;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Core;
using velnovio.Infrastructure.Common.Standard.Dtos.Items;
using velnovio.Infrastructure.Common.Standard.Dtos.Returns;
using velnovio.Infrastructure.Common.Standard.Dtos.ScanIn;
using velnovio.Infrastructure.Common.Standard.Dtos.Supplier;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Enums.Replenishment;
using velnovio.Infrastructure.Common.Standard.Enums.Return;
using velnovio.Infrastructure.Common.Standard.Enums.SupplierOrder;
using velnovio.Infrastructure.Common.Standard.ValueObjects;

namespace VelnovioApi
{
    public class User
    {
        public int Id { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string ClientId { get; set; }
        public string FullName { get; set; }
        public string Email { get; set; }
        public DateTime? PasswordExpiresOn { get; set; }
        public List<string> Permissions { get; set; } = new List<string>();
    }

    public class Session
    {
        public string Token { get; set; }
        public string XsrfToken { get; set; }
        public string Username { get; set; }
        public string ClientId { get; set; }
        public DateTime Created { get; set; }
    }

    public class Location : LocationDto
    {
        public bool IsReturnLocation { get; set; }
    }

    public static class BinTypes
    {
        public const string Normal = "Normal";
        public const string Transport = "Transport";
        public const string Return = "Return";
    }

    public class Bin
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Group { get; set; }
        public int SortNumber { get; set; }
        public string LocationCode { get; set; }
        public string Type { get; set; } = BinTypes.Normal;
        public DateTime? LastInventoryDate { get; set; }
        public bool IsTransport => Type == BinTypes.Transport;
    }

    public class StockTarget
    {
        public int MinStock { get; set; }
        public int TargetStock { get; set; }
    }

    public class Item
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool Active { get; set; } = true;
        public string Category { get; set; }
        public string Manufacturer { get; set; }
        public List<string> Barcodes { get; set; } = new List<string>();
        public string InternalCode { get; set; }
        public string ShopCode { get; set; }
        public string SupplierCode { get; set; }
        public int? SupplierId { get; set; }
        public List<string> Tags { get; set; } = new List<string>();
        public decimal Price { get; set; }
        public decimal SupplierPrice { get; set; }
        public bool IsBundle { get; set; }
        public bool IsPartOfBundle { get; set; }
        public string ImageUrl { get; set; }
        public string ImageUrlSmall { get; set; }
        public Dictionary<string, StockTarget> LocationTargets { get; set; } = new Dictionary<string, StockTarget>();

        public string DefaultBarcode => Barcodes.FirstOrDefault() ?? InternalCode;
        public bool HasTag(string tag) => Tags.Any(t => string.Equals(t, tag, StringComparison.OrdinalIgnoreCase));
    }

    public class StockRow
    {
        public int BinId { get; set; }
        public int ItemId { get; set; }
        public string SerialNumber { get; set; }
        public string BatchNumber { get; set; }
        public DateTime? BestBeforeDate { get; set; }
        public int Quantity { get; set; }
    }

    public class StockMovement
    {
        public DateTime Time { get; set; }
        public string UserName { get; set; }
        public string Operation { get; set; }
        public int? OperationId { get; set; }
        public int? TypeId { get; set; }
        public int BinId { get; set; }
        public int ItemId { get; set; }
        public int Quantity { get; set; }
        public string Reason { get; set; }
        public string SerialNumber { get; set; }
        public string BatchNumber { get; set; }
        public DateTime? BestBeforeDate { get; set; }
    }

    public class Supplier : SupplierDto
    {
        public bool Disabled { get; set; }
    }

    public class SupplierOrderLine
    {
        public int Id { get; set; }
        public int ItemId { get; set; }
        public int Quantity { get; set; }
        public int DeliveredQuantity { get; set; }
        public decimal Price { get; set; }
    }

    public class SupplierOrder
    {
        public int OrderNumber { get; set; }
        public int SupplierId { get; set; }
        public string LocationCode { get; set; }
        public int Status { get; set; } = (int)SupplierOrderStatusEnum.Ord;
        public DateTime OrderDate { get; set; }
        public string ExternalCode { get; set; }
        public List<SupplierOrderLine> Lines { get; set; } = new List<SupplierOrderLine>();
    }

    public class DeliveryLine
    {
        public int Id { get; set; }
        public int ItemId { get; set; }
        public int OrderedQuantity { get; set; }
        public int DeliveredQuantity { get; set; }
        public int? SupplierOrderNumber { get; set; }
        public int? SupplierOrderLineId { get; set; }
        public string SerialNumber { get; set; }
        public string BatchNumber { get; set; }
        public DateTime? BestBeforeDate { get; set; }
        public decimal SupplierPrice { get; set; }
        public DateTime Created { get; set; }
        public string CreatedBy { get; set; }
        public DateTime Updated { get; set; }
        public string UpdatedBy { get; set; }
    }

    public class Delivery
    {
        public int Id { get; set; }
        public int DeliveryNumber { get; set; }
        public int Status { get; set; } = (int)DeliveryStatusEnum.NEW;
        public int SupplierId { get; set; }
        public string LocationCode { get; set; }
        public string Comment { get; set; }
        public List<int> SupplierOrders { get; set; } = new List<int>();
        public DateTime Created { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? Updated { get; set; }
        public string UpdatedBy { get; set; }
        public string LockedBy { get; set; }
        public List<DeliveryLine> Lines { get; set; } = new List<DeliveryLine>();
    }

    public class OrderLine
    {
        public int Id { get; set; }
        public int ItemId { get; set; }
        public int Quantity { get; set; }
        public string Status { get; set; }
        public int? PicklistId { get; set; }
        public int? BinId { get; set; }
        public string PickedBy { get; set; }
        public DateTime? PickedTime { get; set; }
        public int? BoxKey { get; set; }
        public bool Deleted { get; set; }
        public string SerialNumber { get; set; }
        public string BatchNumber { get; set; }
        public DateTime? BestBeforeDate { get; set; }

        /// <summary>On a picklist and neither put into a box nor removed.</summary>
        public bool IsOpenOnPicklist => PicklistId != null && BoxKey == null && !Deleted;
    }

    public class CustomerOrder
    {
        public int Id { get; set; }
        public int OrderNr { get; set; }
        public string OrderNrExternal { get; set; }
        public string CustomerName { get; set; }
        public string City { get; set; }
        public string Zip { get; set; }
        public string LocationCode { get; set; }
        public bool OneScanShipping { get; set; }
        public bool Locked { get; set; }
        public bool IsArchived { get; set; }
        public List<OrderLine> Lines { get; set; } = new List<OrderLine>();
    }

    public class Picklist
    {
        public int Id { get; set; }
        public int? ParentId { get; set; }
        public string LocationCode { get; set; }
        public DateTime Created { get; set; }
        public string Comment { get; set; }
        public int? FromBox { get; set; }
        public int? ToBox { get; set; }
        public bool OneScanShipping { get; set; }
        public bool IsBoxPhysicallyFullEnabled { get; set; }
        public int PickingStatus { get; set; } = (int)PicklistPickingProgressEnum.Open;
        public List<int> DefinedBoxes { get; set; } = new List<int>();
    }

    public class BoxRange
    {
        public string LocationCode { get; set; }
        public int From { get; set; }
        public int To { get; set; }
        public bool IsExpress { get; set; }
    }

    public class Box
    {
        public int Key { get; set; }
        public int Number { get; set; }
        public string LocationCode { get; set; }
        public bool IsExpress { get; set; }
        public int? OrderId { get; set; }
        public int? PicklistId { get; set; }
        public bool Full { get; set; }
        public string Color { get; set; }
        public DateTime? StartDate { get; set; }
    }

    public class TransportBinAttachment
    {
        public int BinId { get; set; }
        public int DocumentType { get; set; }
        public int DocumentId { get; set; }
    }

    public class InvoiceLine
    {
        public int Id { get; set; }
        public int OrderLineId { get; set; }
        public int ItemId { get; set; }
        public int Quantity { get; set; }
        public int ReturnedQuantity { get; set; }
        public decimal LineAmount { get; set; }
        public string SerialNumber { get; set; }
    }

    public class Invoice
    {
        public int Id { get; set; }
        public string InvoiceNumber { get; set; }
        public bool IsCreditDocument { get; set; }
        public DateTime InvoiceDate { get; set; }
        public string CustomerName { get; set; }
        public string LocationCode { get; set; }
        public DateTime? ScanOutDate { get; set; }
        public string ReturnTrackingId { get; set; }
        public string ReturnTrackingIdHist { get; set; }
        public List<InvoiceLine> Lines { get; set; } = new List<InvoiceLine>();
    }

    public class InvoicePackage
    {
        public int Id { get; set; }
        public int InvoiceId { get; set; }
        public string ReturnTrackingId { get; set; }
        public DateTime? ScanOutDate { get; set; }
    }

    public class ReturnCaseLine
    {
        public int Id { get; set; }
        public int InvoiceLineId { get; set; }
        public int ItemId { get; set; }
        public int Quantity { get; set; }
        public int ReasonId { get; set; }
        public int ItemQualityClassificationId { get; set; }
        public string CustomerComment { get; set; }
        public string UserComment { get; set; }
        public bool IsSpecialCase { get; set; }
        public int BinId { get; set; }
        public string LocationCode { get; set; }
        public bool PrintItemLabel { get; set; }
        public string BatchNumber { get; set; }
        public DateTime? BestBeforeDate { get; set; }
        public string ItemBarcode { get; set; }
        public bool Booked { get; set; }
    }

    public class ReturnCase
    {
        public int Id { get; set; }
        public int InvoiceId { get; set; }
        public int StatusId { get; set; } = (int)ReturnStatusEnum.New;
        public bool IsSpecialCase { get; set; }
        public DateTime Created { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? Modified { get; set; }
        public string ModifiedBy { get; set; }
        public List<ReturnCaseLine> Lines { get; set; } = new List<ReturnCaseLine>();
    }

    public class StoredDocument
    {
        public Guid Id { get; set; }
        public int DocumentType { get; set; }
        public int DomainObjectId { get; set; }
        public string FileName { get; set; }
        public string ContentBase64 { get; set; }
        public DateTime Created { get; set; }
    }

    public class ReplenishmentLine
    {
        public int Id { get; set; }
        public int ItemId { get; set; }
        public int FromBinId { get; set; }
        public int TransportBinId { get; set; }
        public int RequiredQty { get; set; }
        public int PickedQty { get; set; }
        public int NotPickedQty { get; set; }
        public int PutQty { get; set; }
        public bool IsClosed { get; set; }
        public DateTime Modified { get; set; }
    }

    public class Replenishment
    {
        public int Id { get; set; }
        public int DocumentNumber { get; set; }
        public string FromLocationCode { get; set; }
        public string ToLocationCode { get; set; }
        public int Status { get; set; } = (int)ReplenishmentStatusEnum.New;
        public int? AssignedToUser { get; set; }
        public DateTime Created { get; set; }
        public List<ReplenishmentLine> Lines { get; set; } = new List<ReplenishmentLine>();
    }

    public class StockShortage
    {
        public int Id { get; set; }
        public int ItemId { get; set; }
        public int BinId { get; set; }
        public int? PicklistId { get; set; }
        public int? ReplenishmentId { get; set; }
        public DateTime Created { get; set; }
        public string CreatedBy { get; set; }
        public bool Resolved { get; set; }
    }

    public class MovementType
    {
        public int Id { get; set; }
        public string OperationName { get; set; }
        public int OperationId { get; set; }
        public string Type { get; set; }
        public Dictionary<int, string> Names { get; set; } = new Dictionary<int, string>();
        public bool IsDefault { get; set; }
        public bool AskInGui { get; set; }
    }

    public class ClientVersion
    {
        public string Name { get; set; }
        public string LatestVersion { get; set; }
        public string MinimumVersion { get; set; }
        public string DownloadFile { get; set; }
    }

    public class PublishedMessage
    {
        public DateTime Time { get; set; }
        public string UserName { get; set; }
        public string Body { get; set; }
    }

    public class ScanInRecord
    {
        public string UserName { get; set; }
        public ScanInHistoryDto Entry { get; set; }
    }

    /// <summary>
    /// The whole state of the stand-in server. Every list is public so tests can read and alter it;
    /// requests are served one at a time, so no further locking is needed around it.
    /// </summary>
    public class Store
    {
        public List<User> Users { get; set; } = new List<User>();
        public List<Location> Locations { get; set; } = new List<Location>();
        public List<Bin> Bins { get; set; } = new List<Bin>();
        public List<Item> Items { get; set; } = new List<Item>();
        public List<StockRow> Stock { get; set; } = new List<StockRow>();
        public List<Supplier> Suppliers { get; set; } = new List<Supplier>();
        public List<SupplierOrder> SupplierOrders { get; set; } = new List<SupplierOrder>();
        public List<Delivery> Deliveries { get; set; } = new List<Delivery>();
        public List<CustomerOrder> CustomerOrders { get; set; } = new List<CustomerOrder>();
        public List<Picklist> Picklists { get; set; } = new List<Picklist>();
        public List<BoxRange> BoxRanges { get; set; } = new List<BoxRange>();
        public List<Box> Boxes { get; set; } = new List<Box>();
        public List<TransportBinAttachment> TransportBinAttachments { get; set; } = new List<TransportBinAttachment>();
        public List<Invoice> Invoices { get; set; } = new List<Invoice>();
        public List<InvoicePackage> InvoicePackages { get; set; } = new List<InvoicePackage>();
        public List<ReturnCase> Returns { get; set; } = new List<ReturnCase>();
        public List<StoredDocument> Documents { get; set; } = new List<StoredDocument>();
        public List<Replenishment> Replenishments { get; set; } = new List<Replenishment>();
        public List<StockShortage> StockShortages { get; set; } = new List<StockShortage>();
        public List<MovementType> StockMovementTypes { get; set; } = new List<MovementType>();
        public List<CodeTableValueDto> ReturnReasons { get; set; } = new List<CodeTableValueDto>();
        public List<CodeTableValueDto> ItemQualityClassifications { get; set; } = new List<CodeTableValueDto>();
        public Dictionary<string, string> Settings { get; set; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public Dictionary<string, bool> FeatureFlags { get; set; } = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
        public Dictionary<string, bool> EventConfigurations { get; set; } = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
        public ClientVersion ClientVersion { get; set; } = new ClientVersion();

        // What the calls add at run time.
        public List<Session> Sessions { get; set; } = new List<Session>();
        public List<StockMovement> Movements { get; set; } = new List<StockMovement>();
        public List<ScanInRecord> ScanInHistory { get; set; } = new List<ScanInRecord>();
        public List<PublishedMessage> PublishedMessages { get; set; } = new List<PublishedMessage>();

        public static Store Load(string path)
        {
            var store = JsonConvert.DeserializeObject<Store>(File.ReadAllText(path));
            store.Settings = new Dictionary<string, string>(store.Settings, StringComparer.OrdinalIgnoreCase);
            store.FeatureFlags = new Dictionary<string, bool>(store.FeatureFlags, StringComparer.OrdinalIgnoreCase);
            store.EventConfigurations = new Dictionary<string, bool>(store.EventConfigurations, StringComparer.OrdinalIgnoreCase);
            foreach (var range in store.BoxRanges)
            {
                for (var number = range.From; number <= range.To; number++)
                {
                    if (!store.Boxes.Any(b => b.Number == number && b.LocationCode == range.LocationCode))
                    {
                        store.Boxes.Add(new Box
                        {
                            Key = NextId(store.Boxes.Select(b => b.Key)),
                            Number = number,
                            LocationCode = range.LocationCode,
                            IsExpress = range.IsExpress,
                            Color = BoxColors[number % BoxColors.Length]
                        });
                    }
                }
            }

            return store;
        }

        private static readonly string[] BoxColors = { "Red", "Green", "Blue", "Yellow", "Orange" };

        public static int NextId(IEnumerable<int> ids) => ids.DefaultIfEmpty(0).Max() + 1;

        #region lookups

        public User FindUser(string username) => Users.FirstOrDefault(u => string.Equals(u.Username, username, StringComparison.OrdinalIgnoreCase));

        public Location FindLocation(string code) => Locations.FirstOrDefault(l => string.Equals(l.Code, code, StringComparison.OrdinalIgnoreCase));

        public Bin FindBin(int? id) => Bins.FirstOrDefault(b => b.Id == id);

        /// <summary>A bin by name; when names repeat, the one of the given location wins.</summary>
        public Bin FindBin(string name, string locationCode = null)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                return null;
            }

            var matches = Bins.Where(b => string.Equals(b.Name, name.Trim(), StringComparison.OrdinalIgnoreCase)).ToList();
            return matches.FirstOrDefault(b => string.Equals(b.LocationCode, locationCode, StringComparison.OrdinalIgnoreCase)) ?? matches.FirstOrDefault();
        }

        public Item FindItem(int? id) => Items.FirstOrDefault(i => i.Id == id);

        public IEnumerable<OrderLine> OrderLines => CustomerOrders.SelectMany(o => o.Lines);

        public OrderLine FindOrderLine(int id) => OrderLines.FirstOrDefault(l => l.Id == id);

        public CustomerOrder OrderOf(OrderLine line) => CustomerOrders.First(o => o.Lines.Contains(line));

        /// <summary>
        /// The item a scanned code names: an EAN/UPC/EAN-8 barcode (UPC-A and EAN-13 with a leading
        /// zero and GTIN-14 count as the same), the internal, shop or supplier code.
        /// </summary>
        public Item FindItemByCode(string code)
        {
            if (string.IsNullOrWhiteSpace(code))
            {
                return null;
            }

            code = code.Trim();
            var variants = new List<string> { code };
            if (code.All(char.IsDigit))
            {
                var trimmed = code.TrimStart('0');
                variants.Add(trimmed);
                variants.Add(trimmed.PadLeft(12, '0'));
                variants.Add(trimmed.PadLeft(13, '0'));
            }

            return Items.FirstOrDefault(i => i.Barcodes.Any(b => variants.Contains(b)))
                ?? Items.FirstOrDefault(i => new[] { i.InternalCode, i.ShopCode, i.SupplierCode }
                    .Any(c => string.Equals(c, code, StringComparison.OrdinalIgnoreCase)));
        }

        public Session FindSession(string token) => token == null ? null : Sessions.FirstOrDefault(s => s.Token == token);

        #endregion

        #region stock

        public static bool SameText(string a, string b) =>
            string.IsNullOrWhiteSpace(a) ? string.IsNullOrWhiteSpace(b) : string.Equals(a.Trim(), b?.Trim(), StringComparison.OrdinalIgnoreCase);

        public static bool SameDate(DateTime? a, DateTime? b) => a?.Date == b?.Date;

        public IEnumerable<StockRow> StockOf(int binId) => Stock.Where(s => s.BinId == binId && s.Quantity > 0);

        public int QuantityInBin(int binId, int itemId) => StockOf(binId).Where(s => s.ItemId == itemId).Sum(s => s.Quantity);

        public int QuantityAtLocation(string locationCode, int itemId) =>
            Stock.Where(s => s.ItemId == itemId && s.Quantity > 0 && string.Equals(FindBin(s.BinId)?.LocationCode, locationCode, StringComparison.OrdinalIgnoreCase)).Sum(s => s.Quantity);

        /// <summary>Quantity of the item in the bin held for open picklist lines (picked or not, until put into a box).</summary>
        public int ReservedInBin(int binId, int itemId) =>
            OrderLines.Where(l => l.IsOpenOnPicklist && l.BinId == binId && l.ItemId == itemId).Sum(l => l.Quantity);

        public void AddStock(int binId, int itemId, string serial, string batch, DateTime? bestBefore, int quantity, string user, string operation, string reason, int? operationId = null, int? typeId = null)
        {
            var row = Stock.FirstOrDefault(s => s.BinId == binId && s.ItemId == itemId && SameText(s.SerialNumber, serial) && SameText(s.BatchNumber, batch) && SameDate(s.BestBeforeDate, bestBefore));
            if (row == null)
            {
                row = new StockRow { BinId = binId, ItemId = itemId, SerialNumber = Blank(serial), BatchNumber = Blank(batch), BestBeforeDate = bestBefore?.Date };
                Stock.Add(row);
            }

            row.Quantity += quantity;
            Log(binId, itemId, serial, batch, bestBefore, quantity, user, operation, reason, operationId, typeId);
            Stock.RemoveAll(s => s.Quantity == 0);
        }

        /// <summary>
        /// The stock rows a take may use: blank serial/batch/best-before leave that part open; the
        /// earliest best-before goes first.
        /// </summary>
        public List<StockRow> MatchingRows(int binId, int itemId, string serial, string batch, DateTime? bestBefore) =>
            StockOf(binId).Where(s => s.ItemId == itemId
                                      && (string.IsNullOrWhiteSpace(serial) || SameText(s.SerialNumber, serial))
                                      && (string.IsNullOrWhiteSpace(batch) || SameText(s.BatchNumber, batch))
                                      && (bestBefore == null || SameDate(s.BestBeforeDate, bestBefore)))
                .OrderBy(s => s.BestBeforeDate ?? DateTime.MaxValue).ThenBy(s => s.BatchNumber).ToList();

        /// <summary>
        /// Removes the quantity from the bin, or returns why it cannot (nothing changes then);
        /// <paramref name="taken"/>, if given, receives the keys and quantities removed.
        /// </summary>
        public string TakeStock(int binId, int itemId, string serial, string batch, DateTime? bestBefore, int quantity, string user, string operation, string reason, int? operationId = null, int? typeId = null, List<StockRow> taken = null)
        {
            var bin = FindBin(binId);
            var item = FindItem(itemId);
            if (bin == null || item == null)
            {
                return bin == null ? $"Bin {binId} does not exist." : $"Item {itemId} does not exist.";
            }

            if (quantity <= 0)
            {
                return "The quantity must be greater than 0.";
            }

            var rows = MatchingRows(binId, itemId, serial, batch, bestBefore);
            if (rows.Sum(r => r.Quantity) < quantity)
            {
                return $"Not enough stock of {item.Name} in bin {bin.Name}: {rows.Sum(r => r.Quantity)} available, {quantity} requested.";
            }

            var left = quantity;
            foreach (var row in rows)
            {
                var part = Math.Min(left, row.Quantity);
                row.Quantity -= part;
                left -= part;
                taken?.Add(new StockRow { BinId = binId, ItemId = itemId, SerialNumber = row.SerialNumber, BatchNumber = row.BatchNumber, BestBeforeDate = row.BestBeforeDate, Quantity = part });
                Log(binId, itemId, row.SerialNumber, row.BatchNumber, row.BestBeforeDate, -part, user, operation, reason, operationId, typeId);
                if (left == 0)
                {
                    break;
                }
            }

            Stock.RemoveAll(s => s.Quantity == 0);
            return null;
        }

        /// <summary>Moves stock between bins keeping batch, best-before and serial.</summary>
        public string MoveStock(int fromBinId, int toBinId, int itemId, string serial, string batch, DateTime? bestBefore, int quantity, string user, string operation, string reason)
        {
            if (FindBin(toBinId) == null)
            {
                return $"Bin {toBinId} does not exist.";
            }

            var taken = new List<StockRow>();
            var error = TakeStock(fromBinId, itemId, serial, batch, bestBefore, quantity, user, operation, reason, taken: taken);
            if (error != null)
            {
                return error;
            }

            foreach (var part in taken)
            {
                AddStock(toBinId, itemId, part.SerialNumber, part.BatchNumber, part.BestBeforeDate, part.Quantity, user, operation, reason);
            }

            return null;
        }

        /// <summary>Sets the counted quantity of one exact stock key in the bin.</summary>
        public void SetStock(int binId, int itemId, string serial, string batch, DateTime? bestBefore, int quantity, string user, string reason)
        {
            var current = Stock.Where(s => s.BinId == binId && s.ItemId == itemId && SameText(s.SerialNumber, serial) && SameText(s.BatchNumber, batch) && SameDate(s.BestBeforeDate, bestBefore)).Sum(s => s.Quantity);
            if (quantity != current)
            {
                AddStock(binId, itemId, serial, batch, bestBefore, quantity - current, user, "Inventory", reason);
            }
        }

        /// <summary>Runs a change of several stock rows all-or-nothing: on an error message the stock is put back.</summary>
        public string AllOrNothing(Func<string> change)
        {
            var stock = Stock.Select(s => new StockRow { BinId = s.BinId, ItemId = s.ItemId, SerialNumber = s.SerialNumber, BatchNumber = s.BatchNumber, BestBeforeDate = s.BestBeforeDate, Quantity = s.Quantity }).ToList();
            var movements = Movements.Count;
            var error = change();
            if (error != null)
            {
                Stock = stock;
                Movements.RemoveRange(movements, Movements.Count - movements);
            }

            return error;
        }

        private void Log(int binId, int itemId, string serial, string batch, DateTime? bestBefore, int quantity, string user, string operation, string reason, int? operationId, int? typeId)
        {
            Movements.Add(new StockMovement
            {
                Time = DateTime.Now, UserName = user, Operation = operation, OperationId = operationId, TypeId = typeId, BinId = binId, ItemId = itemId,
                Quantity = quantity, Reason = reason, SerialNumber = Blank(serial), BatchNumber = Blank(batch), BestBeforeDate = bestBefore?.Date
            });
        }

        public static string Blank(string value) => string.IsNullOrWhiteSpace(value) ? null : value.Trim();

        #endregion

        #region DTOs

        public BinDto ToBinDto(Bin bin, int? quantity = null) => bin == null ? null : new BinDto
        {
            Id = bin.Id, Name = bin.Name, Group = bin.Group, SortNumber = bin.SortNumber, LocationCode = bin.LocationCode,
            LastInventoryDate = bin.LastInventoryDate, Quantity = quantity ?? StockOf(bin.Id).Sum(s => s.Quantity)
        };

        public IEnumerable<ItemCode> CodesOf(Item item)
        {
            var codes = item.Barcodes.Select((b, i) => new ItemCode { Type = ItemCodeTypeEnum.Barcode, Value = b, IsDefault = i == 0, Scannable = true }).ToList();
            if (!string.IsNullOrEmpty(item.ShopCode))
            {
                codes.Add(new ItemCode { Type = ItemCodeTypeEnum.ShopCode, Value = item.ShopCode, IsDefault = true, Scannable = true });
            }

            if (!string.IsNullOrEmpty(item.InternalCode))
            {
                codes.Add(new ItemCode { Type = ItemCodeTypeEnum.InternalCode, Value = item.InternalCode, IsDefault = true, Scannable = true });
            }

            if (!string.IsNullOrEmpty(item.SupplierCode))
            {
                codes.Add(new ItemCode { Type = ItemCodeTypeEnum.SupplierCode, Value = item.SupplierCode, IsDefault = true, Scannable = true });
            }

            return codes;
        }

        public ItemInfoDto ToItemInfo(Item item, string locationCode = null, string serial = null, string batch = null, DateTime? bestBefore = null) => item == null ? null : new ItemInfoDto
        {
            Id = item.Id,
            Name = item.Name,
            Description = item.Description,
            Active = item.Active,
            ItemNameWithNumber = $"{item.Name} ({item.InternalCode})",
            Barcodes = CodesOf(item).ToList(),
            Tags = item.Tags.ToList(),
            ImageUrl = item.ImageUrl,
            ImageUrlSmall = item.ImageUrlSmall,
            SerialNumber = serial,
            BatchNumber = batch,
            BestBefore = bestBefore,
            ItemNumberInternal = item.InternalCode,
            ItemNumberSupplier = item.SupplierCode,
            ShopItemNumber = item.ShopCode,
            Quantity = locationCode == null ? Stock.Where(s => s.ItemId == item.Id).Sum(s => s.Quantity) : QuantityAtLocation(locationCode, item.Id),
            Type = item.IsBundle ? ItemTypeEnum.Bundle : ItemTypeEnum.Artikel,
            IsPartOfBundle = item.IsPartOfBundle
        };

        public BinItemQuantityResultDto ToStockRowDto(StockRow row)
        {
            var item = FindItem(row.ItemId);
            return new BinItemQuantityResultDto
            {
                InventoryKey = new InventoryKey(row.ItemId, row.SerialNumber, row.BatchNumber, row.BestBeforeDate),
                BinId = row.BinId,
                Name = item?.Name,
                ShopItemNr = item?.ShopCode,
                SupplierItemNumber = item?.SupplierCode,
                ItemNumberInternal = item?.InternalCode,
                Barcode = item?.DefaultBarcode,
                Category = item?.Category,
                Quantity = row.Quantity,
                SmallImageUrl = item?.ImageUrlSmall,
                LargeImageUrl = item?.ImageUrl
            };
        }

        #endregion
    }
}
