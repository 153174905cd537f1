/*
 * Publish and subscribe contract keyed by message name and sender type, with or without a typed
 * argument. A subscription may name a specific source sender. Unsubscribe removes a registration
 * by the same subscriber, message and sender type.
 */
using System;

namespace velnovio.Mobile.Interfaces
{
    public interface IMessageCenter
    {
        void Subscribe<TSender>(object subscriber,
            string message,
            Action<TSender> callback,
            TSender source = null)
            where TSender : class;
        void Subscribe<TSender, TArgs>(object subscriber,
            string message,
            Action<TSender, TArgs> callback,
            TSender source = null)
            where TSender : class;
        void Unsubscribe<TSender>(object subscriber, string message) where TSender : class;
        void Send<TSender>(TSender sender, string message) where TSender : class;
        void Send<TSender, TArgs>(TSender sender, string message, TArgs args) where TSender : class;
    }
}
