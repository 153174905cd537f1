/*
 * Describes one logged event: id, type, object name and line, SQL and log message text, creation
 * time, untyped metadata and an optional duration in milliseconds.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.EventMessage
{
    public class EventMessageDto
    {
        public int Id { get; set; }
        public EventMessageTypeEnum Type { get; set; }
        public string ObjectName { get; set; }
        public int Line { get; set; }
        public string SQLMessage { get; set; }
        public string LogMessage { get; set; }
        public DateTime RecordCreatedOn { get; set; }
        public object MetaData { get; set; }
        public int? DurationMs { get; set; }
    }
}
