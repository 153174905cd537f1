/*
 * A location with id, name, code, company and default flag. GuiName joins code and name, so "W1"
 * and "Main" give "W1 - Main".
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos
{
    public class LocationDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public string LocationCompany { get; set; }
        public bool IsDefault { get; set; }
        //gui stuff
        public string GuiName => Code + " - " + Name;
    }
}
