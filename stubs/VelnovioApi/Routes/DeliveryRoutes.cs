// Stand-in for the velnovio REST server: api/v0.2/goodsreceipt and api/v0.2/suppliers – deliveries booked into stock.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using velnovio.Infrastructure.Common.Standard.Dtos.Delivery;
using velnovio.Infrastructure.Common.Standard.Dtos.Supplier;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Enums.SupplierOrder;

namespace VelnovioApi.Routes
{
    public static class DeliveryRoutes
    {
        private const string Root = "/api/v0.2/goodsreceipt";

        public static void Map(WebApplication app, Store store)
        {
            app.MapGet(Root + "/locked", (HttpContext context) =>
            {
                var location = Api.Query(context, "locationCode");
                var user = Api.Query(context, "username");
                return Api.Json(store.Deliveries
                    .Where(d => d.LockedBy != null && string.Equals(d.LockedBy, user, StringComparison.OrdinalIgnoreCase)
                                && string.Equals(d.LocationCode, location, StringComparison.OrdinalIgnoreCase)
                                && d.Status == (int)DeliveryStatusEnum.NEW)
                    .Select(d => ToDto(store, d, user)).ToList());
            });

            app.MapGet(Root, (HttpContext context) =>
            {
                var number = Api.QueryInt(context, "deliveryHeaderNr");
                var location = Api.Query(context, "locationCode");
                var delivery = store.Deliveries.FirstOrDefault(d => d.DeliveryNumber == number && string.Equals(d.LocationCode, location, StringComparison.OrdinalIgnoreCase));
                return delivery == null ? Api.NotFound($"Delivery {number} does not exist at {location}.") : Api.Json(ToDto(store, delivery, Api.UserName(context)));
            });

            app.MapPut(Root + "/lock", async (HttpContext context) =>
            {
                var dto = await Api.Body<LockDeliveryDto>(context);
                var delivery = store.Deliveries.FirstOrDefault(d => d.Id == dto?.DeliveryKey);
                var user = Api.UserName(context);
                if (delivery == null)
                {
                    return Api.NotFound($"Delivery {dto?.DeliveryKey} does not exist.");
                }

                if (delivery.LockedBy != null && !string.Equals(delivery.LockedBy, user, StringComparison.OrdinalIgnoreCase))
                {
                    return Api.Conflict($"Delivery {delivery.DeliveryNumber} is locked by {delivery.LockedBy}.");
                }

                delivery.LockedBy = dto.LockValue ? user : null;
                Touch(delivery, user);
                return Api.Ok();
            });

            app.MapGet(Root + "/{id:int}/items", (int id) =>
            {
                var delivery = store.Deliveries.FirstOrDefault(d => d.Id == id);
                return delivery == null ? Api.NotFound($"Delivery {id} does not exist.") : Api.Json(delivery.Lines.Select(l => ToItemDto(store, delivery, l)).ToList());
            });

            app.MapPost(Root + "/template", async (HttpContext context) =>
            {
                var dto = await Api.Body<DeliveryCreateByTemplateDto>(context);
                var numbers = (dto?.SupplierOrders ?? Enumerable.Empty<string>()).Select(n => int.TryParse(n, out var number) ? number : -1).ToList();
                var orders = numbers.Select(n => store.SupplierOrders.FirstOrDefault(o => o.OrderNumber == n)).ToList();
                if (!orders.Any() || orders.Any(o => o == null))
                {
                    return Api.NotFound("A supplier order does not exist.");
                }

                if (orders.Select(o => o.SupplierId).Distinct().Count() > 1)
                {
                    return Api.BadRequest("The supplier orders belong to different suppliers.");
                }

                var delivery = NewDelivery(store, dto.LocationCode, orders[0].SupplierId, dto.Comment, Api.UserName(context));
                foreach (var order in orders)
                {
                    delivery.SupplierOrders.Add(order.OrderNumber);
                    foreach (var line in order.Lines.Where(l => l.Quantity > l.DeliveredQuantity))
                    {
                        delivery.Lines.Add(NewLine(store, delivery, line.ItemId, line.Quantity - line.DeliveredQuantity, order.OrderNumber, line.Id, line.Price));
                    }
                }

                return Api.Json(ToDto(store, delivery, Api.UserName(context)));
            });

            app.MapPost(Root, async (HttpContext context) =>
            {
                var dto = await Api.Body<DeliveryCreateDto>(context);
                var supplier = store.Suppliers.FirstOrDefault(s => string.Equals(s.Code, dto?.SupplierCode, StringComparison.OrdinalIgnoreCase));
                if (supplier == null || store.FindLocation(dto.LocationCode) == null)
                {
                    return Api.NotFound(supplier == null ? $"Supplier {dto?.SupplierCode} does not exist." : $"Location {dto.LocationCode} does not exist.");
                }

                return Api.Json(ToDto(store, NewDelivery(store, dto.LocationCode, supplier.Id, null, Api.UserName(context)), Api.UserName(context)));
            });

            app.MapPut(Root + "/{id:int}/mobile/items", async (HttpContext context, int id) =>
            {
                var dto = await Api.Body<DeliveryItemsPutDto>(context);
                var delivery = store.Deliveries.FirstOrDefault(d => d.Id == id);
                var user = Api.UserName(context);
                if (delivery == null)
                {
                    return Api.NotFound($"Delivery {id} does not exist.");
                }

                if (delivery.Status != (int)DeliveryStatusEnum.NEW)
                {
                    return Api.BadRequest($"Delivery {delivery.DeliveryNumber} is closed.");
                }

                var bin = store.FindBin(dto?.BinName, dto?.LocationId ?? delivery.LocationCode);
                if (bin == null)
                {
                    return Api.BadRequest($"Bin {dto?.BinName} does not exist.");
                }

                var results = new List<MobileDeliveryItemResultDto>();
                foreach (var request in dto.Items ?? Enumerable.Empty<MobileDeliveryItemDto>())
                {
                    var item = store.FindItem(request.ItemId);
                    if (item == null || request.DeliveredQuantity <= 0)
                    {
                        results.Add(new MobileDeliveryItemResultDto { Request = request, Success = false, ErrorMessage = item == null ? $"Item {request.ItemId} does not exist." : "The quantity must be greater than 0." });
                        continue;
                    }

                    var line = delivery.Lines.FirstOrDefault(l => l.ItemId == item.Id && l.OrderedQuantity > l.DeliveredQuantity)
                               ?? delivery.Lines.FirstOrDefault(l => l.ItemId == item.Id);
                    if (line == null)
                    {
                        line = NewLine(store, delivery, item.Id, 0, null, null, item.SupplierPrice);
                        delivery.Lines.Add(line);
                    }

                    line.DeliveredQuantity += request.DeliveredQuantity;
                    line.SerialNumber = Store.Blank(request.SerialNumber) ?? line.SerialNumber;
                    line.BatchNumber = Store.Blank(request.BatchNumber) ?? line.BatchNumber;
                    line.BestBeforeDate = request.BestBeforeDate ?? line.BestBeforeDate;
                    line.Updated = DateTime.Now;
                    line.UpdatedBy = user;
                    var order = store.SupplierOrders.FirstOrDefault(o => o.OrderNumber == line.SupplierOrderNumber);
                    var orderLine = order?.Lines.FirstOrDefault(l => l.Id == line.SupplierOrderLineId);
                    if (orderLine != null)
                    {
                        orderLine.DeliveredQuantity += request.DeliveredQuantity;
                        if (order.Lines.All(l => l.DeliveredQuantity >= l.Quantity))
                        {
                            order.Status = (int)SupplierOrderStatusEnum.Cls;
                        }
                    }

                    store.AddStock(bin.Id, item.Id, request.SerialNumber, request.BatchNumber, request.BestBeforeDate, request.DeliveredQuantity, user, "Delivery", dto.Reason);
                    results.Add(new MobileDeliveryItemResultDto { Request = request, Success = true });
                }

                Touch(delivery, user);
                return Api.Json(results);
            });

            app.MapGet("/api/v0.2/suppliers", (HttpContext context) =>
            {
                var showDisabled = Api.QueryBool(context, "showDisabled") == true;
                return Api.Json(store.Suppliers.Where(s => showDisabled || !s.Disabled).ToList());
            });

            app.MapGet("/api/v0.2/suppliers/{id:int}/openOrders/{locationCode}", (int id, string locationCode) =>
            {
                if (store.Suppliers.All(s => s.Id != id))
                {
                    return Api.NotFound($"Supplier {id} does not exist.");
                }

                return Api.Json(store.SupplierOrders
                    .Where(o => o.SupplierId == id && string.Equals(o.LocationCode, locationCode, StringComparison.OrdinalIgnoreCase) && o.Status != (int)SupplierOrderStatusEnum.Cls)
                    .OrderBy(o => o.OrderDate)
                    .Select(o => new SupplierOrderDto { OrderNumber = o.OrderNumber, Status = (SupplierOrderStatusEnum)o.Status, OrderDate = o.OrderDate, ExternalCode = o.ExternalCode })
                    .ToList());
            });
        }

        private static Delivery NewDelivery(Store store, string locationCode, int supplierId, string comment, string user)
        {
            var delivery = new Delivery
            {
                Id = Store.NextId(store.Deliveries.Select(d => d.Id)),
                DeliveryNumber = Store.NextId(store.Deliveries.Select(d => d.DeliveryNumber)),
                SupplierId = supplierId,
                LocationCode = locationCode,
                Comment = comment,
                Created = DateTime.Now,
                CreatedBy = user
            };
            store.Deliveries.Add(delivery);
            return delivery;
        }

        private static DeliveryLine NewLine(Store store, Delivery delivery, int itemId, int ordered, int? orderNumber, int? orderLineId, decimal price) => new DeliveryLine
        {
            Id = Store.NextId(store.Deliveries.SelectMany(d => d.Lines).Select(l => l.Id)),
            ItemId = itemId,
            OrderedQuantity = ordered,
            SupplierOrderNumber = orderNumber,
            SupplierOrderLineId = orderLineId,
            SupplierPrice = price,
            Created = DateTime.Now,
            CreatedBy = delivery.CreatedBy,
            Updated = DateTime.Now,
            UpdatedBy = delivery.CreatedBy
        };

        private static void Touch(Delivery delivery, string user)
        {
            delivery.Updated = DateTime.Now;
            delivery.UpdatedBy = user;
        }

        /// <summary>IsLocked tells the caller that it holds the lock; the app only locks a delivery that is not, and
        /// a lock held by another user is then refused.</summary>
        private static DeliveryDetailDto ToDto(Store store, Delivery delivery, string user)
        {
            var supplier = store.Suppliers.FirstOrDefault(s => s.Id == delivery.SupplierId);
            return new DeliveryDetailDto
            {
                Id = delivery.Id,
                DeliveryNumber = delivery.DeliveryNumber,
                Status = (DeliveryStatusEnum)delivery.Status,
                SupplierCode = supplier?.Code,
                SupplierName = supplier?.Name,
                SupplierId = delivery.SupplierId,
                SupplierOrders = delivery.SupplierOrders.Select(o => o.ToString(CultureInfo.InvariantCulture)).ToList(),
                Comment = delivery.Comment,
                DeliveryDate = delivery.Created,
                Updated = delivery.Updated,
                UpdatedBy = delivery.UpdatedBy,
                Created = delivery.Created,
                CreatedBy = delivery.CreatedBy,
                LocationCode = delivery.LocationCode,
                IsLocked = delivery.LockedBy != null && string.Equals(delivery.LockedBy, user, StringComparison.OrdinalIgnoreCase),
                IsLockedBy = delivery.LockedBy
            };
        }

        private static DeliveryItemDto ToItemDto(Store store, Delivery delivery, DeliveryLine line)
        {
            var item = store.FindItem(line.ItemId);
            return new DeliveryItemDto
            {
                Id = line.Id,
                ItemId = line.ItemId,
                ItemName = item?.Name,
                DeliveredQuantity = line.DeliveredQuantity,
                OrderedQuantity = line.OrderedQuantity,
                OrderLineId = line.SupplierOrderLineId,
                SupplierPrice = line.SupplierPrice,
                FinalPrice = line.SupplierPrice,
                MidPrice = line.SupplierPrice,
                Created = line.Created,
                CreatedBy = line.CreatedBy,
                Updated = line.Updated,
                UpdatedBy = line.UpdatedBy,
                SerialNumber = line.SerialNumber,
                BatchNumber = line.BatchNumber,
                BestBeforeDate = line.BestBeforeDate,
                BuyingMatchQuantity = line.OrderedQuantity,
                InternalItemCode = item?.InternalCode,
                ItemSupplierNr = item?.SupplierCode,
                SupplierCode = store.Suppliers.FirstOrDefault(s => s.Id == delivery.SupplierId)?.Code,
                Barcode = item?.DefaultBarcode,
                IsBundle = item?.IsBundle ?? false,
                SupplierOrderId = line.SupplierOrderNumber ?? 0,
                SupplierOrderInternalNumber = line.SupplierOrderNumber?.ToString(CultureInfo.InvariantCulture)
            };
        }
    }
}
