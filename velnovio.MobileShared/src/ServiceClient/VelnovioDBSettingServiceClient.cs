/*
 * Fetches selected database settings by POSTing their names to the "velnovioDbSetting/" route.
 * Unlike the other clients here, this route is given ApiVersionEnum.V1 rather than carrying a
 * version in the path.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Dtos;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Interfaces.Factories;
using velnovio.Infrastructure.Common.Standard.ServiceClients.Base;
using velnovio.MobileShared.ServiceClient.Interfaces;

namespace velnovio.MobileShared.ServiceClient
{
    public class VelnovioDbSettingServiceClient : AuthenticatedServiceClientBase, IVelnovioDbSettingServiceClient
    {
        public VelnovioDbSettingServiceClient(IVelnovioHttpClientFactory httpClientFactory) : base(httpClientFactory, "velnovioDbSetting/", Infrastructure.Common.Standard.Enums.ApiVersionEnum.V1)
        {
        }

        public async Task<IEnumerable<VelnovioDbSettingDto>> GetSettings(IEnumerable<VelnovioDbSettingsEnum> names)
        {
            // Settings are requested by their enum member names as strings, so renaming an enum
            // member changes what the server is asked for.
            var settingsList = names.Select(x => x.ToString()).ToList();
            return await HttpClient.PostAsync<List<string>, IEnumerable<VelnovioDbSettingDto>>("", settingsList, true);
        }
    }
}
