/*
 * Carries a return's new status. The parameterless constructor leaves Status at the enum's zero
 * value, and the other constructor sets it directly.
 */
using velnovio.Infrastructure.Common.Standard.Enums.Return;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Returns
{
    public class UpdateReturnStatusDto
    {
        public UpdateReturnStatusDto()
        {
        }
        
        public UpdateReturnStatusDto(ReturnStatusEnum newStatus)
        {
            Status = newStatus;
        }
        
        public ReturnStatusEnum Status { get; set; }
    }
}
