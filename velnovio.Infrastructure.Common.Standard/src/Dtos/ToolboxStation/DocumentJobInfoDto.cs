/*
 * Says whether to save a document, with an optional document date.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.ToolboxStation
{
    public class DocumentJobInfoDto
    {
        public bool SaveDocument { get; set; }
        public DateTime? DocumentDate { get; set; }
    }
}
