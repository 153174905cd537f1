/*
 * Holds the settings for a barcode scan: which formats to look for, decoding flags, and timing and
 * threshold values. The static members are presets, and each access builds a new instance, so
 * changing one preset object never affects another or a later call.
 */
using System.Collections.Generic;
using ZXing;

namespace GARVEVEX.Foundation.Camera.Scanner
{
	public class BarcodeReaderOptions
	{
		public IEnumerable<BarcodeFormat> PossibleFormats { get; set; }
		public bool Prefer2D { get; set; }
		public bool AutoRotate { get; set; }
		public bool UseCode39ExtendedMode { get; set; }
		public bool TryInverted { get; set; }
		public bool UseDebugMode { get; set; }
		public int DuplicateBarcodePublishDelayMSec { get; set; }
		public int FrameAnalysisDelayMSec { get; set; }

        public int ConfirmationThreshold { get; set; }

		/// <summary>
		/// Indicates that data is being read in accordance with ISO/IEC 15434. Set this to 
		/// true to allow correct scanning of GS1 combined codes containing serialized GTIN data.
		/// </summary>
        public bool AssumeGS1 { get; set; }

        /// <summary>
        /// PossibleFormats starts as an empty list rather than null. BarcodeReaderBuilder treats an
        /// empty list the same as null and falls back to CODE_128. AssumeGS1 is not set here and
        /// stays false.
        /// </summary>
        public BarcodeReaderOptions()
		{
			PossibleFormats = new List<ZXing.BarcodeFormat>();
			Prefer2D = false;
			AutoRotate = false;
			TryInverted = false;
			UseCode39ExtendedMode = false;
			UseDebugMode = false;
			FrameAnalysisDelayMSec = 0;
			DuplicateBarcodePublishDelayMSec = 0;
			ConfirmationThreshold = 0;
		}

        /// <summary>
        /// Looks for CODE_128 and PDF_417 only, taken from DefaultBarcodeFormats, with every flag
        /// left at its constructor value.
        /// </summary>
        public static BarcodeReaderOptions Default => new BarcodeReaderOptions { PossibleFormats = DefaultBarcodeFormats };

        /// <summary>
        /// Builds a new preset listing seventeen ZXing formats, with all flags and delays left at
        /// their constructor defaults.
        /// </summary>
        public static BarcodeReaderOptions DefaultAllCodes
        {
            get
            {
                return new BarcodeReaderOptions
                {
                    PossibleFormats = new List<BarcodeFormat>
                    {
                        BarcodeFormat.AZTEC,
                        BarcodeFormat.CODABAR,
                        BarcodeFormat.CODE_128,
                        BarcodeFormat.CODE_93,
                        BarcodeFormat.CODE_39,
                        BarcodeFormat.DATA_MATRIX,
                        BarcodeFormat.EAN_13,
                        BarcodeFormat.EAN_8,
                        BarcodeFormat.ITF,
                        BarcodeFormat.MAXICODE,
                        BarcodeFormat.PDF_417,
                        BarcodeFormat.QR_CODE,
                        BarcodeFormat.RSS_14,
                        BarcodeFormat.RSS_EXPANDED,
                        BarcodeFormat.UPC_A,
                        BarcodeFormat.UPC_E,
						BarcodeFormat.UPC_EAN_EXTENSION
                    }
                };
            }
        }

        /// <summary>
        /// Uses the same formats as Default but turns AutoRotate on, which BarcodeReaderBuilder
        /// copies onto the reader.
        /// </summary>
        public static BarcodeReaderOptions AutoRotateMode => new BarcodeReaderOptions { PossibleFormats = DefaultBarcodeFormats, AutoRotate = true };

        /// <summary>
        /// Returns a new list on each read, so presets built from it can have their format lists
        /// changed independently.
        /// </summary>
        public static List<BarcodeFormat> DefaultBarcodeFormats => new List<BarcodeFormat>{ BarcodeFormat.CODE_128, BarcodeFormat.PDF_417 };   
	}
}
