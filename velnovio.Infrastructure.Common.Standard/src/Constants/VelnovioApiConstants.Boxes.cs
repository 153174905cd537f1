/*
 * Holds box routes under api/v0.2/boxes for details, open items, box contents, removal of box
 * items and a physically-full flag.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class Boxes
        {
            public const string Prefix = "api/v0.2/boxes";
            public const string Details = "details";
            /// <summary>
            /// boxKey must be an int of at least 1, so details/3 binds 3 while details/0 matches
            /// neither this nor the bare Details segment.
            /// </summary>
            public const string SingleBoxDetails = "details/{boxKey:int:min(1)}";
            public const string BoxOpenItems = "openitems/{boxKey:int:min(1)}";
            public const string ItemsInBox = "itemsinbox/{boxKey:int:min(1)}";
            public const string BoxToNlbApi = "tonlb";
            public const string DeleteBoxItem = "deleteboxitem";
            public const string Id = "{id:int:min(1)}";
            public const string Search = "boxesSearch";
            public const string DeleteBoxItemWithId = "deleteboxitem/{boxId:int:min(1)}";
            public const string BoxPhysicallyFull = "boxphysicallyfull";
        }
    }
}
