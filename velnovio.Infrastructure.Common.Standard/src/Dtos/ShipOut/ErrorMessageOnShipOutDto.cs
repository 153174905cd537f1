/*
 * Carries an error message and its detail text for the ship-out step.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.ShipOut {
    public class ErrorMessageOnShipOutDto {
        public string ErrorMessage { get; set; }
        public string ErrorMessageDetail { get; set; }
    }
}
