/*
 * Builds an Android measure spec by adding a size to the mode's flag bits.
 */
using Android.Views;

namespace GARVEVEX.Foundation.Camera.Core.Droid
{
	public static class MeasureSpecFactory
	{
		public static int MakeMeasureSpec(int size, MeasureSpecMode mode)
		{
			return size + (int)mode;
		}
	}
}
