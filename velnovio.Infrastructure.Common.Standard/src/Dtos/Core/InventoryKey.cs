/*
 * Gives a stock entry value equality so it can serve as a hashed collection key; equality and
 * hashing both ignore time of day and treat all blank strings alike, and a separate check reports
 * missing optional fields.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Core
{
	public class InventoryKey: IEquatable<InventoryKey>
	{
		/// <summary>
		/// Routes through object.Equals, which returns true for two nulls and false for one null,
		/// and otherwise calls the instance Equals.
		/// </summary>
		public static bool operator ==(InventoryKey left, InventoryKey right) => Equals(left, right);
		public static bool operator !=(InventoryKey left, InventoryKey right) => !Equals(left, right);

		#region Constructors
		public InventoryKey()
		{
		}

		public InventoryKey(int itemId)
		{
			ItemId = itemId;
		}

		public InventoryKey(int itemId, string batchNumber, DateTime? bestBeforeDate)
			: this(itemId)
		{
			BatchNumber = batchNumber;
			BestBeforeDate = bestBeforeDate;
		}

		public InventoryKey(int itemId, string serialNumber, string batchNumber, DateTime? bestBeforeDate)
			: this(itemId)
		{
			SerialNumber = serialNumber;
			BatchNumber = batchNumber;
			BestBeforeDate = bestBeforeDate;
		}
		#endregion

		#region Properties
		public int ItemId { get; set; }
		public string SerialNumber { get; set; }
		public string BatchNumber { get; set; }
		public DateTime? BestBeforeDate { get; set; }
		#endregion

		#region Interface Implementations
		/* Created as a performance boost for mass comparisons to avoid memory reallocation for new instances */
		public bool Equals(InventoryKey other)
		{
			if(other == null)
				return false;

			// Blank strings match each other, so a null serial equals "  "; otherwise strings
			// compare ordinally and case-sensitively. Dates compare by day, so two times on the
			// same day are equal, and null equals only null.
			return other.ItemId.Equals(ItemId) && (EqualsNullOrWhitespace(SerialNumber, other.SerialNumber) || SerialNumber == other.SerialNumber) && (EqualsNullOrWhitespace(BatchNumber, other.BatchNumber) || BatchNumber == other.BatchNumber) && BestBeforeDate?.Date == other.BestBeforeDate?.Date;
		}

		public override bool Equals(object obj)
		{
			if(obj == null)
				return false;

			return Equals(obj as InventoryKey);
		}

		public override int GetHashCode()
		{
			// Serial number is left out, and a blank batch number or missing date adds 0, so keys
			// that Equals treats as equal always hash the same.
			return ItemId.GetHashCode() * 397 + (!string.IsNullOrWhiteSpace(BatchNumber) ? BatchNumber.GetHashCode() : 0) * 397 + (BestBeforeDate.HasValue ? BestBeforeDate.Value.Date.GetHashCode() : 0) * 397;
		}
		#endregion

		#region Public Methods
		public bool HasRequiredData(bool isBatchNumberRequired, bool isBestBeforeDateRequired)
		{
			// A field is demanded only when its flag is set; a blank batch number with
			// isBatchNumberRequired true returns false whatever the date.
			return (!string.IsNullOrWhiteSpace(BatchNumber) || !isBatchNumberRequired) && (BestBeforeDate.HasValue || !isBestBeforeDateRequired);
		}
		#endregion

		#region Helper Methods
		private bool EqualsNullOrWhitespace(string batchNumber, string otherBatchNumber)
		{
			return string.IsNullOrWhiteSpace(batchNumber) && string.IsNullOrWhiteSpace(otherBatchNumber);
		}
		#endregion

		public override string ToString() => string.Format("ItemId:{0} (BN: '{1}', BBD: '{2}')", ItemId, BatchNumber, BestBeforeDate);
	}
}
