using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Core
{
    /// <summary>
    /// Who picked a picklist item and when; comparing two of these combines both.
    /// </summary>
    public class PicklistItemPickingStatus : IComparable
    {
        public string UserName { get; set; }

        public DateTime PickedTime { get; set; }

        /// <summary>
        /// Adds the time comparison to the name comparison, so results of opposite sign cancel: an
        /// earlier time with a later name gives -1 + 1 = 0.
        /// </summary>
        public int CompareTo(object obj)
        {
            // Any other type, null included, throws instead of returning a sort order.
            if (obj is not PicklistItemPickingStatus pickedItem)
            {
                throw new InvalidOperationException();
            }

            // A null UserName on this instance throws NullReferenceException.
            return PickedTime.CompareTo(pickedItem.PickedTime) + UserName.CompareTo(pickedItem.UserName);
        }
    }
}
