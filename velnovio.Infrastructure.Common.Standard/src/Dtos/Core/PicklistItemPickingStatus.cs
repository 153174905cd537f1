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
        /// Compares the time first and falls back to the name only when the times are equal.
        /// </summary>
        public int CompareTo(object obj)
        {
            // Any other type, null included, throws instead of returning a sort order.
            if (obj is not PicklistItemPickingStatus pickedItem)
            {
                throw new InvalidOperationException();
            }

            // When the times are equal, a null UserName on this instance throws NullReferenceException.
            int byTime = PickedTime.CompareTo(pickedItem.PickedTime);
            return byTime != 0 ? byTime : UserName.CompareTo(pickedItem.UserName);
        }
    }
}
