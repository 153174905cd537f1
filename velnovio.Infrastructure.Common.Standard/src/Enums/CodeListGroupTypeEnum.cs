/*
 * Two code-list group kinds; Normal is 0 and so the default.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums
{
	public enum CodeListGroupTypeEnum
	{
		Normal,
		ObjectSpecific
	}
}
