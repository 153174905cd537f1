/*
 * Passes each subscribe, unsubscribe and send call straight to Xamarin.Forms' static
 * MessagingCenter, so code that depends on IMessageCenter can be given another implementation. A
 * message reaches only subscriptions with the same sender type and message name, and for the
 * argument forms, the same argument type.
 */
using System;
using velnovio.Mobile.Interfaces;
using Xamarin.Forms;

namespace velnovio.Mobile.Core.Services
{
    /// <summary>
    /// IMessageCenter over Xamarin.Forms' MessagingCenter.
    /// </summary>
    public class MessageCenter : IMessageCenter
    {
        /// <summary>
        /// A non-null source limits the callback to messages from that one sender, while null
        /// accepts any sender of type TSender.
        /// </summary>
        public void Subscribe<TSender>(object subscriber, string message, Action<TSender> callback, TSender source = null) where TSender : class
        {
            MessagingCenter.Subscribe(subscriber, message, callback, source);
        }

        public void Subscribe<TSender, TArgs>(object subscriber, string message, Action<TSender, TArgs> callback, TSender source = null) where TSender : class
        {
            MessagingCenter.Subscribe(subscriber, message, callback, source);
        }

        public void Unsubscribe<TSender>(object subscriber, string message) where TSender : class
        {
            // This removes only the subscription without an argument type; one made with TArgs
            // stays registered.
            MessagingCenter.Unsubscribe<TSender>(subscriber, message);
        }

        public void Send<TSender>(TSender sender, string message) where TSender : class
        {
            MessagingCenter.Send(sender, message);
        }

        public void Send<TSender, TArgs>(TSender sender, string message, TArgs args) where TSender : class
        {
            MessagingCenter.Send(sender, message, args);
        }
    }
}
