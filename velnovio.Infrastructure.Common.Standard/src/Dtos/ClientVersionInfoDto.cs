/*
 * Carries a client's name, its current and latest version strings, a download URI and three
 * separate flags. Nothing here computes or cross-checks these values.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos
{
    public class ClientVersionInfoDto
    {
        public string Name { get; set; }
        public string LatestVersion { get; set; }
        public string CurrentVersion { get; set; }
        public string DownloadUri { get; set; }
        public bool ShouldUpdate { get; set; }
        public bool IsCompatible { get; set; }
        public bool ShouldDowngrade { get; set; }
    }
}
