/*
 * All is 0, the default, ahead of three specific code tables.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums
{
	public enum CodeTableTypeEnum
	{
		All,
		ReturnStatus,
		ReturnLineReason,
        ItemQualityClassification,
    }
}
