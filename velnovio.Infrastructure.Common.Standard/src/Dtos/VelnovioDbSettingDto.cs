/*
 * One named setting value, scoped by a shop id and a location id, both strings.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos
{
    public class VelnovioDbSettingDto
    {
        public string ShopId { get; set; }
        public string LocationId { get; set; }
        public string SettingName { get; set; }
        public string SettingValue { get; set; }

    }
}
