/*
 * Barcode formats with fixed values 0 to 12; Unknown is 0, so an unset value reads as Unknown.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums
{
    public enum BarcodeTypeEnum
    {
        Unknown = 0,
        EAN_13 = 1,
        EAN_14 = 2,
        EAN_8 = 3,
        UPC_A = 4,
        GS1_128 = 5,
        CODE_25 = 6,
        CODE_128 = 7,
        LEIT_CODE = 8,
        IDENT_CODE = 9,
        ITF_14 = 10,
        SCC_14 = 11,
        DUN_14 = 12,
    }
}
