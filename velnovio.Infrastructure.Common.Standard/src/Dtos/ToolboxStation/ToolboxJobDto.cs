/*
 * A toolbox job whose payload and extra info are typed as Object, so readers must cast them
 * according to JobType.
 */
using System;
using velnovio.Infrastructure.Common.Standard.Enums.ToolboxStation;

namespace velnovio.Infrastructure.Common.Standard.Dtos.ToolboxStation
{
    public class ToolboxJobDto
    {
        public ToolboxPrintJobEnum JobType { get; set; }

        public Object JobObject { get; set; }

        public Object JobInfo { get; set; }
    }
}
