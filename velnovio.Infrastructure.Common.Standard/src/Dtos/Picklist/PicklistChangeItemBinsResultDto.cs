/*
 * Reports whether bins were changed, false until set, plus an error message.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Picklist
{
    public class PicklistChangeItemBinsResultDto
    {
        public bool BinsChanged { get; set; } = false;
        public string ErrorMessage { get; set; }
    }
}
