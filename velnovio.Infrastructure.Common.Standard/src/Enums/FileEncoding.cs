/*
 * File encodings: ANSI is 0 and the default, UTF8 is 1.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums
{
	public enum FileEncoding
	{
		ANSI,
		UTF8,
	}
}
