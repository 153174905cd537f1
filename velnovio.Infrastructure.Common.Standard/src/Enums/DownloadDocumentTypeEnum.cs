/*
 * Download formats numbered from 1: Json is 1 and Excel 2.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums
{
	public enum DownloadDocumentTypeEnum
	{
		Json = 1,
		Excel,
	}
}
