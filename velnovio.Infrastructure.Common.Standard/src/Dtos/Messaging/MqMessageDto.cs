namespace velnovio.Infrastructure.Common.Standard.Dtos.Messaging
{
    /// <summary>
    /// A message queue event with its data.
    /// </summary>
    public class MqMessageDto<T>
    {
        public string EventName { get; set; }
        public T Data { get; set; }
    }
}
