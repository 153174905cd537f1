// Stand-in for the velnovio REST server: api/v0.2/picklist, customerorder, boxes and stockshortage – picking, boxes and shortages.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using velnovio.Infrastructure.Common.Standard.Dtos.Box;
using velnovio.Infrastructure.Common.Standard.Dtos.Core;
using velnovio.Infrastructure.Common.Standard.Dtos.CustomerOrder;
using velnovio.Infrastructure.Common.Standard.Dtos.Picklist;
using velnovio.Infrastructure.Common.Standard.Dtos.ScanIn;
using velnovio.Infrastructure.Common.Standard.Dtos.Stock;
using velnovio.Infrastructure.Common.Standard.Dtos.StockOperations;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Enums.Invoice;

namespace VelnovioApi.Routes
{
    public static class PicklistRoutes
    {
        private const string Root = "/api/v0.2/picklist";
        private const string Lines = "/api/v0.2/customerorder/lines";

        /// <summary>Order line states that end the line: shipped, cancelled, returned.</summary>
        private static readonly string[] ClosedStates = { nameof(OrderLineStatesEnum.AUS), nameof(OrderLineStatesEnum.STO), nameof(OrderLineStatesEnum.RET) };

        public static bool IsPickable(OrderLine line) => !ClosedStates.Contains(line.Status);

        /// <summary>The picklist and its split (child) picklists.</summary>
        public static List<int> PicklistIds(Store store, int id) =>
            new[] { id }.Concat(store.Picklists.Where(p => p.ParentId == id).Select(p => p.Id)).ToList();

        /// <summary>Keeps <paramref name="keep"/> on the line; the rest becomes a new line of the same order.</summary>
        public static OrderLine SplitLine(Store store, OrderLine line, int keep, int? binId, string status = null)
        {
            var order = store.OrderOf(line);
            var rest = new OrderLine
            {
                Id = Store.NextId(store.OrderLines.Select(l => l.Id)),
                ItemId = line.ItemId,
                Quantity = line.Quantity - keep,
                Status = status ?? line.Status,
                PicklistId = line.PicklistId,
                BinId = binId,
                PickedBy = line.PickedBy,
                PickedTime = line.PickedTime,
                BatchNumber = line.BatchNumber,
                BestBeforeDate = line.BestBeforeDate
            };
            line.Quantity = keep;
            order.Lines.Add(rest);
            return rest;
        }

        public static void Map(WebApplication app, Store store)
        {
            MapPicklists(app, store);
            MapBoxRanges(app, store);
            MapOrderLines(app, store);
            MapBoxes(app, store);
            MapStockShortages(app, store);
        }

        private static List<OrderLine> OpenLines(Store store, IEnumerable<int> picklistIds) =>
            store.OrderLines.Where(l => l.IsOpenOnPicklist && picklistIds.Contains(l.PicklistId.Value)).ToList();

        private static void MapPicklists(WebApplication app, Store store)
        {
            app.MapGet(Root, (HttpContext context) =>
            {
                var location = Api.Query(context, "forLocation");
                var onlyParent = Api.QueryBool(context, "onlyParent") == true;
                var hide1Ss = Api.QueryBool(context, "hide1SS") == true;
                return Api.Json(store.Picklists
                    .Where(p => location == null || string.Equals(p.LocationCode, location, StringComparison.OrdinalIgnoreCase))
                    .Where(p => !onlyParent || p.ParentId == null)
                    .Where(p => !hide1Ss || !p.OneScanShipping)
                    .Select(p => new { Picklist = p, Count = OpenLines(store, p.ParentId == null ? PicklistIds(store, p.Id) : new List<int> { p.Id }).Sum(l => l.Quantity) })
                    .Where(p => p.Count > 0)
                    .OrderBy(p => p.Picklist.Created).ThenBy(p => p.Picklist.Id)
                    .Select(p => new PicklistDto
                    {
                        Id = p.Picklist.Id,
                        ChildIds = store.Picklists.Where(c => c.ParentId == p.Picklist.Id).Select(c => c.Id).ToList(),
                        OneScanShipping = p.Picklist.OneScanShipping,
                        IsBoxPhysicallyFullEnabled = p.Picklist.IsBoxPhysicallyFullEnabled,
                        ItemsCount = p.Count,
                        Created = p.Picklist.Created,
                        Comment = p.Picklist.Comment,
                        FromBox = p.Picklist.FromBox,
                        ToBox = p.Picklist.ToBox,
                        PickingStatus = (PicklistPickingProgressEnum)p.Picklist.PickingStatus,
                        Boxes = p.Picklist.DefinedBoxes
                    }).ToList());
            });

            app.MapGet(Root + "/{id:int}", (HttpContext context, int id) =>
            {
                var picklist = store.Picklists.FirstOrDefault(p => p.Id == id);
                if (picklist == null)
                {
                    return Api.NotFound($"Picklist {id} does not exist.");
                }

                var excludeSplit = Api.QueryBool(context, "excludeSplitPicklistItems") == true;
                var group = (Api.QueryInt(context, "groupItems") ?? 0) != 0;
                var lines = OpenLines(store, excludeSplit ? new List<int> { id } : PicklistIds(store, id));
                var rows = group
                    ? lines.GroupBy(l => new { l.ItemId, l.BinId, Picked = l.PickedTime != null }).Select(g => Detail(store, picklist, g.First(), g.Sum(l => l.Quantity), lines))
                    : lines.Select(l => Detail(store, picklist, l, l.Quantity, lines));
                return Api.Json(rows.OrderBy(r => r.Bin?.SortNumber).ThenBy(r => r.Bin?.Name).ThenBy(r => r.Item.Name).ToList());
            });

            app.MapDelete(Root + "/{id:int}", (HttpContext context, int id) =>
            {
                var binId = Api.QueryInt(context, "BinId");
                var itemId = Api.QueryInt(context, "ItemId");
                var quantity = Api.QueryInt(context, "Quantity") ?? 0;
                var orderlineId = Api.QueryInt(context, "OrderlineId");
                var lines = OpenLines(store, PicklistIds(store, id))
                    .Where(l => l.BinId == binId && l.ItemId == itemId && (orderlineId == null || l.Id == orderlineId))
                    .OrderBy(l => l.PickedTime != null).ToList();
                if (quantity <= 0 || lines.Sum(l => l.Quantity) < quantity)
                {
                    return Api.BadRequest($"Picklist {id} does not hold {quantity} of item {itemId} in bin {binId}.");
                }

                foreach (var line in lines)
                {
                    if (quantity == 0)
                    {
                        break;
                    }

                    var removed = line.Quantity <= quantity ? line : SplitLine(store, line, line.Quantity - quantity, line.BinId);
                    quantity -= removed.Quantity;
                    removed.PicklistId = null;
                    removed.BinId = null;
                    removed.PickedBy = null;
                    removed.PickedTime = null;
                }

                return Api.Ok();
            });

            app.MapPut(Root + "/pickingProgress", async (HttpContext context) =>
            {
                var dto = await Api.Body<PicklistPickingProgressDto>(context) ?? new PicklistPickingProgressDto();
                var lines = OpenLines(store, PicklistIds(store, dto.PicklistId)).Where(l => l.BinId == dto.BinId && l.ItemId == dto.ItemId).ToList();
                if (!lines.Any())
                {
                    return Api.Conflict($"Item {dto.ItemId} in bin {dto.BinId} is no longer open on picklist {dto.PicklistId}.");
                }

                foreach (var line in lines.Where(l => l.PickedTime == null))
                {
                    line.PickedBy = Api.UserName(context);
                    line.PickedTime = DateTime.Now;
                }

                var picklist = store.Picklists.First(p => p.Id == dto.PicklistId);
                picklist.PickingStatus = (int)PicklistPickingProgressEnum.Inprogress;
                return Api.Json(dto);
            });
        }

        private static PicklistDetailDto Detail(Store store, Picklist picklist, OrderLine line, int quantity, List<OrderLine> openLines)
        {
            var item = store.FindItem(line.ItemId);
            var info = store.ToItemInfo(item, picklist.LocationCode, line.SerialNumber, line.BatchNumber, line.BestBeforeDate);
            info.PickedStatus = line.PickedTime == null ? null : new PicklistItemPickingStatus { UserName = line.PickedBy, PickedTime = line.PickedTime.Value };
            info.PicklistId = line.PicklistId.Value;
            info.Quantity = quantity;
            var order = store.OrderOf(line);
            return new PicklistDetailDto
            {
                PicklistId = line.PicklistId.Value,
                Quantity = quantity,
                Item = info,
                Bin = store.ToBinDto(store.FindBin(line.BinId)),
                InMultipleBins = openLines.Any(l => l.ItemId == line.ItemId && l.BinId != line.BinId),
                OrderlineId = line.Id,
                FromBox = picklist.FromBox,
                ToBox = picklist.ToBox,
                OtherItemsCount = order.Lines.Where(l => l != line && l.IsOpenOnPicklist).Sum(l => l.Quantity),
                // Split picklists fill their parent's boxes, so the orders of the whole family need boxes.
                OrdersOnPicklist = OpenLines(store, PicklistIds(store, picklist.ParentId ?? picklist.Id)).Select(store.OrderOf).Distinct().Count(),
                PickingStatus = (PicklistPickingProgressEnum)picklist.PickingStatus,
                Manufacturer = item?.Manufacturer
            };
        }

        #region boxes and box ranges

        /// <summary>
        /// A box another order may use: not yet holding an order, express or not as asked (null: either), and
        /// not inside the range or defined boxes of another picklist that still has open lines.
        /// </summary>
        private static bool IsFree(Store store, Box box, bool? express, int? excludePicklistId)
        {
            if (box.OrderId != null || express != null && box.IsExpress != express)
            {
                return false;
            }

            // A split picklist shares its parent's boxes, so the whole family of the excluded picklist is left out.
            var excludedFamily = store.Picklists.FirstOrDefault(p => p.Id == excludePicklistId)?.ParentId ?? excludePicklistId;
            return !store.Picklists.Any(p => (p.ParentId ?? p.Id) != excludedFamily && p.LocationCode == box.LocationCode
                                             && (p.FromBox <= box.Number && box.Number <= p.ToBox || p.DefinedBoxes.Contains(box.Number))
                                             && OpenLines(store, PicklistIds(store, p.Id)).Any());
        }

        private static Picklist UsingPicklist(Store store, Box box) =>
            store.Picklists.Where(p => p.LocationCode == box.LocationCode).OrderBy(p => !p.DefinedBoxes.Contains(box.Number))
                .FirstOrDefault(p => p.DefinedBoxes.Contains(box.Number) || p.ParentId == null && p.FromBox <= box.Number && box.Number <= p.ToBox && OpenLines(store, PicklistIds(store, p.Id)).Any());

        private static List<Box> FreeBoxes(Store store, string location, int from, int? to, bool? express, int? excludePicklistId) =>
            store.Boxes.Where(b => string.Equals(b.LocationCode, location, StringComparison.OrdinalIgnoreCase) && b.Number >= from && (to == null || b.Number <= to))
                .Where(b => IsFree(store, b, express, excludePicklistId)).OrderBy(b => b.Number).ToList();

        private static void MapBoxRanges(WebApplication app, Store store)
        {
            app.MapGet(Root + "/checkboxrange", (HttpContext context) =>
            {
                var count = Api.QueryInt(context, "numberOfPackages") ?? 0;
                var start = Api.QueryInt(context, "startBox") ?? 1;
                var free = FreeBoxes(store, Api.Query(context, "locationId"), start, Api.QueryInt(context, "endBox"),
                    Api.QueryBool(context, "expressBoxes") == true, Api.QueryInt(context, "excludePicklistNr")).Take(count).ToList();
                var success = count > 0 && free.Count == count;
                return Api.Json(new CheckBoxRangeResultDto
                {
                    StartBoxNumber = start,
                    NumberOfPackages = count,
                    EndBoxNumber = free.Any() ? free.Last().Number : start,
                    Success = success ? 1 : 0,
                    Message = success ? null : $"Only {free.Count} free boxes from box {start}, {count} needed."
                });
            });

            app.MapPut(Root + "/{id:int}/changeboxrange", async (HttpContext context, int id) =>
            {
                var dto = await Api.Body<ChangeBoxRangeDto>(context);
                var picklist = store.Picklists.FirstOrDefault(p => p.Id == id);
                if (picklist == null || dto == null)
                {
                    return Api.NotFound($"Picklist {id} does not exist.");
                }

                var lines = OpenLines(store, PicklistIds(store, id));
                var needed = lines.Select(store.OrderOf).Distinct().Count(o => !store.Boxes.Any(b => b.OrderId == o.Id && b.PicklistId == id && !b.Full));
                var free = FreeBoxes(store, dto.LocationId ?? picklist.LocationCode, dto.StartBox, dto.EndBox, false, id);
                var end = dto.EndBox ?? (free.Count >= needed && needed > 0 ? free[needed - 1].Number : dto.StartBox);
                var result = new ChangeBoxRangeResultDto(dto) { EndBox = end };
                if (end < dto.StartBox || free.Count(b => b.Number <= end) < needed)
                {
                    result.Success = false;
                    result.Message = $"Boxes {dto.StartBox}–{end} hold {free.Count(b => b.Number <= end)} free boxes, {needed} needed.";
                    return Api.Json(result);
                }

                picklist.FromBox = dto.StartBox;
                picklist.ToBox = end;
                result.Success = true;
                result.Message = $"Picklist {id} now uses boxes {dto.StartBox}–{end}.";
                return Api.Json(result);
            });

            app.MapGet(Root + "/{id:int}/boxes", (int id) =>
            {
                var picklist = store.Picklists.FirstOrDefault(p => p.Id == id);
                return picklist == null
                    ? Api.NotFound($"Picklist {id} does not exist.")
                    : Api.Json(picklist.DefinedBoxes.Select(n => store.Boxes.FirstOrDefault(b => b.Number == n && b.LocationCode == picklist.LocationCode))
                        .Where(b => b != null).Select(b => new PicklistBoxDto { PicklistId = id, Box = ToBoxDto(b) }).ToList());
            });

            app.MapPost(Root + "/{id:int}/boxes", (HttpContext context, int id) =>
            {
                var picklist = store.Picklists.FirstOrDefault(p => p.Id == id);
                if (picklist == null)
                {
                    return Api.NotFound($"Picklist {id} does not exist.");
                }

                var numbers = Api.QueryList(context, "boxNrs").Select(n => int.TryParse(n, out var number) ? number : -1).ToList();
                var boxes = numbers.Select(n => store.Boxes.FirstOrDefault(b => b.Number == n && b.LocationCode == picklist.LocationCode)).ToList();
                if (!boxes.Any() || boxes.Any(b => b == null || !IsFree(store, b, b.IsExpress, id)))
                {
                    return Api.BadRequest("A box does not exist or is in use.");
                }

                picklist.DefinedBoxes = numbers.Distinct().ToList();
                return Api.Ok();
            });

            // The box and the picklist using it (holding it, defining it or, while open, ranging over it); 0 when free.
            app.MapGet(Root + "/box", (HttpContext context) =>
            {
                var number = Api.QueryInt(context, "boxNr");
                var boxes = store.Boxes.Where(b => b.Number == number).Select(b => new { Box = b, PicklistId = b.PicklistId ?? UsingPicklist(store, b)?.Id }).ToList();
                var found = boxes.FirstOrDefault(b => b.PicklistId != null) ?? boxes.FirstOrDefault();
                return found == null
                    ? Api.NotFound($"Box {number} does not exist.")
                    : Api.Json(new PicklistBoxDto { PicklistId = found.PicklistId ?? 0, Box = ToBoxDto(found.Box) });
            });
        }

        private static BoxDto ToBoxDto(Box box) => new BoxDto
        {
            Key = box.Key, Number = box.Number, LocationId = box.LocationCode, IsExpress = box.IsExpress, Color = box.Color, StartDate = box.StartDate,
            CustRef = box.OrderId ?? 0, Description = box.OrderId == null ? "Free" : box.Full ? "Full" : "In use"
        };

        private static void MapBoxes(WebApplication app, Store store)
        {
            app.MapPost("/api/v0.2/boxes/boxphysicallyfull", async (HttpContext context) =>
            {
                var dto = await Api.Body<BoxPhysicallyFullDto>(context);
                var box = store.Boxes.FirstOrDefault(b => b.Key == dto?.BoxKey)
                          ?? store.Boxes.FirstOrDefault(b => b.Number == dto?.BoxNr && string.Equals(b.LocationCode, dto.LocationId, StringComparison.OrdinalIgnoreCase));
                if (box == null)
                {
                    return Api.NotFound($"Box {dto?.BoxNr} does not exist.");
                }

                if (box.OrderId == null)
                {
                    return Api.BadRequest($"Box {box.Number} is empty.");
                }

                box.Full = true;
                return Api.Ok();
            });
        }

        #endregion

        private static void MapOrderLines(WebApplication app, Store store)
        {
            app.MapPut(Lines + "/{id:int}/putintobox", async (HttpContext context, int id) =>
            {
                var dto = await Api.Body<PutIntoBoxDto>(context);
                var line = store.FindOrderLine(id);
                if (line == null || dto == null)
                {
                    return Api.NotFound($"Order line {id} does not exist.");
                }

                var picklist = store.Picklists.FirstOrDefault(p => p.Id == line.PicklistId);
                if (!line.IsOpenOnPicklist || picklist == null || dto.PicklistId != 0 && !PicklistIds(store, dto.PicklistId).Contains(line.PicklistId.Value))
                {
                    return Api.BadRequest($"Order line {id} is not open on picklist {dto.PicklistId}.");
                }

                if (dto.Quantity <= 0 || dto.Quantity > line.Quantity)
                {
                    return Api.BadRequest($"Order line {id} holds {line.Quantity}, {dto.Quantity} cannot be put into a box.");
                }

                var order = store.OrderOf(line);
                var parentId = picklist.ParentId ?? picklist.Id;
                var box = store.Boxes.FirstOrDefault(b => b.OrderId == order.Id && b.PicklistId == parentId && !b.Full);
                var newBox = box == null;
                if (newBox)
                {
                    var root = store.Picklists.First(p => p.Id == parentId);
                    // The picklist's range as it is now (a box range change comes after the app loaded the lines).
                    int from = root.FromBox ?? (dto.FromBox > 0 ? dto.FromBox : 1), to = root.ToBox ?? (dto.ToBox > 0 ? dto.ToBox : int.MaxValue);
                    box = root.DefinedBoxes.Any()
                        ? root.DefinedBoxes.Select(n => store.Boxes.FirstOrDefault(b => b.Number == n && b.LocationCode == root.LocationCode)).FirstOrDefault(b => b != null && b.OrderId == null)
                        : FreeBoxes(store, root.LocationCode, from, to, null, parentId).FirstOrDefault();
                    if (box == null)
                    {
                        return Api.BadRequest($"No free box left in boxes {from}–{to} for order {order.OrderNr}.");
                    }
                }

                var fromBin = dto.TransportBinId != 0 ? dto.TransportBinId : dto.BinId ?? line.BinId ?? 0;
                var taken = new List<StockRow>();
                var error = store.TakeStock(fromBin, line.ItemId, dto.SerialNumber, dto.BatchNumber ?? line.BatchNumber, dto.BestBeforeDate ?? line.BestBeforeDate, dto.Quantity,
                    Api.UserName(context), dto.Operation?.ToString() ?? "PutIntoBox", dto.StockOperationReason, taken: taken);
                if (error != null)
                {
                    return Api.BadRequest(error);
                }

                if (dto.Quantity < line.Quantity)
                {
                    SplitLine(store, line, dto.Quantity, line.BinId);
                }

                box.OrderId = order.Id;
                box.PicklistId = parentId;
                box.StartDate ??= DateTime.Now;
                line.BoxKey = box.Key;
                line.SerialNumber = Store.Blank(dto.SerialNumber) ?? taken.First().SerialNumber;
                line.BatchNumber = taken.First().BatchNumber;
                line.BestBeforeDate = taken.First().BestBeforeDate;
                line.PickedBy ??= Api.UserName(context);
                line.PickedTime ??= DateTime.Now;
                if (!OpenLines(store, PicklistIds(store, parentId)).Any())
                {
                    store.Picklists.Where(p => p.Id == parentId || p.ParentId == parentId).ToList().ForEach(p => p.PickingStatus = (int)PicklistPickingProgressEnum.Done);
                }

                var item = store.FindItem(line.ItemId);
                store.ScanInHistory.Add(new ScanInRecord
                {
                    UserName = Api.UserName(context),
                    Entry = new ScanInHistoryDto
                    {
                        BoxNr = box.Number, LocationCode = box.LocationCode, ArtName = item?.Name, BoxItemKey = line.Id, BoxRef = box.Key, OrderlineRef = line.Id,
                        ItemQty = dto.Quantity, Eanupc = item?.DefaultBarcode, ItemNrInt = item?.InternalCode, PickListNrUsed = line.PicklistId.Value,
                        CreateDate = DateTime.Now, CreateEmp = Api.UserName(context), BoxDescription = $"Order {order.OrderNr}", ItemKey = line.ItemId,
                        PicLinkLarge = item?.ImageUrl, PicLinkSmall = item?.ImageUrlSmall
                    }
                });
                return Api.Json(new PutIntoBoxResultDto
                {
                    BoxKey = box.Key, BoxNr = box.Number, Action = newBox ? "NewBox" : "SameBox", Description = $"Order {order.OrderNr} {order.CustomerName}", BoxColor = box.Color
                });
            });

            app.MapPut(Lines + "/{id:int}/split", async (HttpContext context, int id) =>
            {
                var dto = await Api.Body<SplitOrderLineDto>(context);
                var line = store.FindOrderLine(id);
                if (line == null || dto == null)
                {
                    return Api.NotFound($"Order line {id} does not exist.");
                }

                if (line.BoxKey != null || line.Deleted || dto.NewQuantity <= 0 || dto.NewQuantity >= line.Quantity)
                {
                    return Api.BadRequest($"Order line {id} with {line.Quantity} pieces cannot be split to {dto.NewQuantity}.");
                }

                var rest = SplitLine(store, line, dto.NewQuantity, line.BinId, Store.Blank(dto.NewStatusCode));
                return Api.Json(new SplitOrderLineResultDto(rest.Id));
            });

            app.MapGet(Lines + "/validate", (HttpContext context) =>
            {
                var serial = Api.Query(context, "serialNumber");
                var itemId = Api.QueryInt(context, "ItemId");
                return Api.Json(!string.IsNullOrWhiteSpace(serial)
                                && !store.OrderLines.Any(l => l.BoxKey != null && Store.SameText(l.SerialNumber, serial) && (itemId == null || l.ItemId == itemId)));
            });

            app.MapGet(Lines + "/{id:int}/status", (int id) =>
                store.FindOrderLine(id) is { } line ? Api.Json(line.Status) : Api.NotFound($"Order line {id} does not exist."));
        }

        private static void MapStockShortages(WebApplication app, Store store)
        {
            const string root = "/api/v0.2/stockshortage";
            app.MapPost(root, async (HttpContext context) =>
            {
                var dto = await Api.Body<StockShortageDto>(context);
                if (dto == null || store.FindItem(dto.ItemId) == null || store.FindBin(dto.BinId) == null)
                {
                    return Api.BadRequest("Item or bin does not exist.");
                }

                if (store.StockShortages.Any(s => !s.Resolved && s.ItemId == dto.ItemId && s.BinId == dto.BinId))
                {
                    return Api.Conflict("A stock shortage for this item and bin is already reported.");
                }

                return Api.Json(ToDto(store, AddShortage(store, dto.ItemId, dto.BinId, dto.PicklistId, dto.ReplenishmentId, Api.UserName(context))));
            });

            app.MapPost(root + "/multiple", async (HttpContext context) =>
            {
                var dto = await Api.Body<StockShortageBinDto>(context);
                if (dto == null || store.FindBin(dto.BinId) == null || dto.ListOfItemIds == null || dto.ListOfItemIds.Any(i => store.FindItem(i) == null))
                {
                    return Api.BadRequest("Item or bin does not exist.");
                }

                foreach (var itemId in dto.ListOfItemIds.Distinct().Where(i => !store.StockShortages.Any(s => !s.Resolved && s.ItemId == i && s.BinId == dto.BinId)))
                {
                    AddShortage(store, itemId, dto.BinId, dto.PicklistId, null, Api.UserName(context));
                }

                return Api.Json(dto);
            });

            app.MapGet(root, (HttpContext context) =>
            {
                var itemId = Api.QueryInt(context, "itemId");
                var binId = Api.QueryInt(context, "binId");
                var open = store.StockShortages.Where(s => !s.Resolved).OrderBy(s => s.Created);
                if (itemId == null && binId == null)
                {
                    return Api.Json(open.Select(s => ToDto(store, s)).ToList());
                }

                var shortage = open.FirstOrDefault(s => s.ItemId == itemId && s.BinId == binId);
                return shortage == null ? Api.NotFound("No open stock shortage for this item and bin.") : Api.Json(ToDto(store, shortage));
            });

            app.MapDelete(root, (HttpContext context) =>
            {
                var id = Api.QueryInt(context, "id");
                return store.StockShortages.RemoveAll(s => s.Id == id) > 0 ? Api.Ok() : Api.NotFound($"Stock shortage {id} does not exist.");
            });
        }

        public static StockShortage AddShortage(Store store, int itemId, int binId, int? picklistId, int? replenishmentId, string user)
        {
            var shortage = new StockShortage
            {
                Id = Store.NextId(store.StockShortages.Select(s => s.Id)), ItemId = itemId, BinId = binId, PicklistId = picklistId,
                ReplenishmentId = replenishmentId, Created = DateTime.Now, CreatedBy = user
            };
            store.StockShortages.Add(shortage);
            return shortage;
        }

        private static StockShortageDto ToDto(Store store, StockShortage shortage)
        {
            var bin = store.FindBin(shortage.BinId);
            return new StockShortageDto
            {
                Id = shortage.Id, CreatedDate = shortage.Created, ItemId = shortage.ItemId, BinId = shortage.BinId, PicklistId = shortage.PicklistId,
                ReplenishmentId = shortage.ReplenishmentId, Resolved = shortage.Resolved, Bin = store.ToBinDto(bin),
                ItemInfo = store.ToItemInfo(store.FindItem(shortage.ItemId), bin?.LocationCode), CreatedByUserName = shortage.CreatedBy
            };
        }
    }
}
