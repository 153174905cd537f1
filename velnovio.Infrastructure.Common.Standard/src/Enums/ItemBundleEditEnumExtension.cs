/*
 * Turns a nullable reason code into an EditItemBundleEnum and answers which bundle edits that
 * value allows.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums
{
    public static class ItemBundleEditEnumExtension
    {
        /// <summary>
        /// Codes 1, 2 and 3 give NotToBundle; 4, 5 and 7 give NoPermission; 6 gives NoDeleting.
        /// Null and every other code, such as 0 or 8, give Ok.
        /// </summary>
        public static EditItemBundleEnum GetEnumValue(int? cantEditBundleReason)
        {
            switch(cantEditBundleReason)
            {
                case null:
                    return EditItemBundleEnum.Ok;
                case 1:
                case 2:
                case 3:
                    return EditItemBundleEnum.NotToBundle;
                case 4:
                case 5:
                case 7:
                    return EditItemBundleEnum.NoPermission;
                case 6:
                    return EditItemBundleEnum.NoDeleting;
                default:
                    return EditItemBundleEnum.Ok;
            }
        }

        /// <summary>
        /// NoPermission and NoDeleting block deleting, so only Ok and NotToBundle return true here.
        /// </summary>
        public static bool CanUserDelete(this EditItemBundleEnum value)
        {
            return value != EditItemBundleEnum.NoPermission && value != EditItemBundleEnum.NoDeleting;
        }

        /// <summary>
        /// Adding is allowed for Ok and NoDeleting only. So code 6 maps to NoDeleting, which can
        /// add but not delete, while NotToBundle can delete but not add.
        /// </summary>
        public static bool CanUserAdd(this EditItemBundleEnum value)
        {
            return value == EditItemBundleEnum.Ok || value == EditItemBundleEnum.NoDeleting;
        }

        /// <summary>
        /// Only Ok passes, so any code from 1 to 7 blocks conversion.
        /// </summary>
        public static bool CanBeConvertedToBundle(this EditItemBundleEnum value)
        {
            return value == EditItemBundleEnum.Ok;
        }
    }
}
