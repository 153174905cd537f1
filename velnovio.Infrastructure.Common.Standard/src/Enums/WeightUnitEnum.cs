/*
 * Weight units, with kilograms as the zero default value.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums
{
    public enum WeightUnitEnum
    {
        kg, //0
        g   //1 
    }
}
