/*
 * Extends the box range request with a success flag and message, so a result can echo back the
 * request's location and range.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Picklist
{
    public class ChangeBoxRangeResultDto : ChangeBoxRangeDto
    {
        public ChangeBoxRangeResultDto()
        {

        }

        /// <summary>
        /// Copies the request fields; a null argument gives StartBox 0 and a null EndBox and
        /// LocationId instead of throwing.
        /// </summary>
        public ChangeBoxRangeResultDto(ChangeBoxRangeDto changeBoxRangeDto)
        {
            this.StartBox = changeBoxRangeDto?.StartBox ?? 0;
            this.EndBox = changeBoxRangeDto?.EndBox;
            this.LocationId = changeBoxRangeDto?.LocationId;
        }

        public bool Success { get; set; }
        public string Message { get; set; }
    }
}
