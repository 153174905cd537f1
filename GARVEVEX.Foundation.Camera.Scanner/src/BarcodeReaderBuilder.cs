/*
 * Turns a BarcodeReaderOptions object into a configured ZXing BarcodeReaderGeneric. Options are
 * either set through SetOptions or left at the default, and Build then copies the flags and
 * formats onto a new reader.
 */
using System.Linq;

namespace GARVEVEX.Foundation.Camera.Scanner
{
    public class BarcodeReaderBuilder
    {
		BarcodeReaderOptions readerOptions;

		public BarcodeReaderBuilder()
		{
			// default options.
			readerOptions = BarcodeReaderOptions.Default;
		}

		/// <summary>
		/// Accepts null, because Build replaces a null with a fresh default. Returns the builder so
		/// calls can be chained.
		/// </summary>
		public BarcodeReaderBuilder SetOptions(BarcodeReaderOptions options)
		{
			readerOptions = options;
			return this;
		}

		public ZXing.BarcodeReaderGeneric Build()
		{
			if (readerOptions == null)
				readerOptions = BarcodeReaderOptions.Default;

			var reader = new ZXing.BarcodeReaderGeneric
			{
				AutoRotate = readerOptions.AutoRotate,
				TryInverted = readerOptions.TryInverted,
				Options =
				{
					TryHarder = readerOptions.Prefer2D,
					UseCode39ExtendedMode = readerOptions.UseCode39ExtendedMode,
				}
			};

			// A null or empty format list is replaced by CODE_128 alone. The replacement is stored
			// back into the options object, so the caller's instance holds it after Build.
			if (readerOptions.PossibleFormats == null || !readerOptions.PossibleFormats.Any())
				readerOptions.PossibleFormats = new System.Collections.Generic.List<ZXing.BarcodeFormat> { ZXing.BarcodeFormat.CODE_128 };

			reader.Options.PossibleFormats = readerOptions.PossibleFormats.ToArray();

            reader.Options.AssumeGS1 = readerOptions.AssumeGS1;

            return reader;
        }
	}
}
