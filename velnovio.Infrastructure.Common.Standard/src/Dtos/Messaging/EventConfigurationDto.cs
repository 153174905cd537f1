namespace velnovio.Infrastructure.Common.Standard.Dtos.Messaging
{
    /// <summary>
    /// Whether the server publishes a messaging event.
    /// </summary>
    public class EventConfigurationDto
    {
        public string EventName { get; set; }
        public bool EventEnabled { get; set; }
    }
}
