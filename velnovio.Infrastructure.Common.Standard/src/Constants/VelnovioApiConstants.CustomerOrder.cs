/*
 * Holds customer order routes under api/v0.2/customerorder. They split into order-level actions
 * keyed by orderNr, orderId or orderHeaderId and line-level actions under lines/ keyed by
 * orderLineId. Every int id must be at least 1.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class CustomerOrder
        {
            public const string Prefix = "api/v0.2/customerorder";
            public const string RetrieveOrder = "retrieve";
            public const string AttributeSearch = "attribute/search";
            /// <summary>
            /// Takes two ids, both at least 1: 8/attribute/3/set binds orderHeaderId 8 and
            /// orderHeaderAttributeTypeId 3.
            /// </summary>
            public const string AttributeSet = "{orderHeaderId:int:min(1)}/attribute/{orderHeaderAttributeTypeId:int:min(1)}/set";
            public const string Notes = "{orderNr:int:min(1)}/notes";
            public const string CreateReservation = "reservation/create";
            public const string DeleteReservation = "reservation/delete";
            public const string ShipOrderNow = "shipOrderNow";
            public const string UpdateAddress = "{orderNr:int:min(1)}/address";
            public const string SearchCustomerOrders = "searchCustomerOrders";
            public const string UpdateOrder = "order/{orderId:int:min(1)}";
            /// <summary>
            /// externalOrderNr has no constraint, so it binds any text, letters included.
            /// </summary>
            public const string GetCustomerOrder = "getByExternalOrderNr/{externalOrderNr}";
            public const string GetOpenOrderlinesForItem = "lines/item/{id:int:min(1)}/open";
            public const string UpdateStatusToNlb = "lines/{orderLineId:int:min(1)}/tonlb";
            /// <summary>
            /// Plural counterpart of UpdateStatusToNlb, with no line id in the path.
            /// </summary>
            public const string UpdateStatusToNlbMultiple = "lines/tonlb";
            public const string PutIntoBox = "lines/{orderLineId:int:min(1)}/putintobox";
            public const string GetOrderReferences = "{orderId:int:min(1)}/getreferences";
            public const string SplitOrderline = "lines/{orderLineId:int:min(1)}/split";
            public const string GetCustomerOrderlineStatus = "lines/{orderLineId:int:min(1)}/status";
            public const string IsSerialNumberUnique = "lines/validate";
            /// <summary>
            /// Holds two ids in one path: 40/orderlinehistory/2 binds orderNr 40 and orderlineRef
            /// 2. A 0 in either place stops the match.
            /// </summary>
            public const string GetOrderlinehistory = "{orderNr:int:min(1)}/orderlinehistory/{orderlineRef:int:min(1)}";
            public const string GetBundleOrderlinesByOrderNrAsync = "{orderNr:int:min(1)}/bundleorderlines/{orderlineRef:int:min(1)}";
            public const string GetOrderlinesByOrderNrAsync = "{orderId:int:min(1)}/orderlines";
            /// <summary>
            /// The leading id is named addressId, unlike the order ids around it.
            /// </summary>
            public const string GetShipLockCommentsForOrder = "{addressId:int:min(1)}/shiplockcomments";
            public const string UpdateShipLockForAddress = "shiplock";
        }
    }
}
