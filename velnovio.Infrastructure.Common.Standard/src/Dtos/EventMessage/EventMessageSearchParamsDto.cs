/*
 * Search parameters: a row count and a list of object name enum values.
 */
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.EventMessage
{
    public class EventMessageSearchParamsDto
    {
        public int RowCount { get; set; }
        public IList<EventMessageObjectNameEnum> ObjectNameIdList { get; set; }
    }
}
