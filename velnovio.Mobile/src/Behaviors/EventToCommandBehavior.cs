/*
 * Runs a command when the attached view raises the event named by EventName (e.g. ItemTapped,
 * Toggled, Completed). The handler is hooked up by reflection, so any event of the view works. The
 * command gets CommandParameter, or the event's args when no parameter is set (view models read
 * ItemTappedEventArgs.Item from it).
 */
using System;
using System.Reflection;
using System.Windows.Input;
using Xamarin.Forms;

namespace velnovio.Mobile.Behaviors
{
    public class EventToCommandBehavior : BehaviorBase<View>
    {
        /// <summary>
        /// The change callback moves the handler whenever EventName changes, so the name can be
        /// rebound after the behavior is attached.
        /// </summary>
        public static readonly BindableProperty EventNameProperty =
            BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior), null, propertyChanged: OnEventNameChanged);

        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior));

        public static readonly BindableProperty CommandParameterProperty =
            BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(EventToCommandBehavior));

        /// <summary>
        /// Holds the exact delegate added to the view, because RemoveEventHandler needs that same
        /// instance; it is null whenever no event is hooked.
        /// </summary>
        Delegate _eventHandler;

        public string EventName
        {
            get => (string)GetValue(EventNameProperty);
            set => SetValue(EventNameProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        protected override void OnAttachedTo(View bindable)
        {
            base.OnAttachedTo(bindable);
            // If EventName was set while AssociatedObject was null, the change callback did
            // nothing, so the event is hooked here instead.
            RegisterEvent(EventName);
        }

        protected override void OnDetachingFrom(View bindable)
        {
            // DeregisterEvent returns without removing anything when AssociatedObject is null, so
            // it is called before the base detach runs.
            DeregisterEvent(EventName);
            base.OnDetachingFrom(bindable);
        }

        void RegisterEvent(string name)
        {
            // An empty or whitespace name hooks nothing and raises no error, but an unknown name
            // on a real view throws below.
            if (string.IsNullOrWhiteSpace(name) || AssociatedObject == null)
            {
                return;
            }

            var eventInfo = AssociatedObject.GetType().GetRuntimeEvent(name);
            if (eventInfo == null)
            {
                throw new ArgumentException($"EventToCommandBehavior: {AssociatedObject.GetType().Name} has no event '{name}'.");
            }

            // OnEvent takes (object, object), so it binds to any event handler type.
            var methodInfo = typeof(EventToCommandBehavior).GetTypeInfo().GetDeclaredMethod(nameof(OnEvent));
            _eventHandler = methodInfo.CreateDelegate(eventInfo.EventHandlerType, this);
            eventInfo.AddEventHandler(AssociatedObject, _eventHandler);
        }

        void DeregisterEvent(string name)
        {
            if (string.IsNullOrWhiteSpace(name) || AssociatedObject == null || _eventHandler == null)
            {
                return;
            }

            // If the event cannot be found, nothing is removed. The field is still cleared, so a
            // second call returns early.
            AssociatedObject.GetType().GetRuntimeEvent(name)?.RemoveEventHandler(AssociatedObject, _eventHandler);
            _eventHandler = null;
        }

        void OnEvent(object sender, object eventArgs)
        {
            var command = Command;
            if (command == null)
            {
                return;
            }

            // When CommandParameter is null and ItemTapped fires, the command receives the
            // ItemTappedEventArgs. When CanExecute returns false, the event is dropped without any
            // notice.
            var parameter = CommandParameter ?? eventArgs;
            if (command.CanExecute(parameter))
            {
                command.Execute(parameter);
            }
        }

        /// <summary>
        /// The old name is unhooked before the new one is hooked, so at most one event is wired at
        /// a time. If the new name is unknown, RegisterEvent throws and no event is left hooked.
        /// </summary>
        static void OnEventNameChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var behavior = (EventToCommandBehavior)bindable;
            behavior.DeregisterEvent((string)oldValue);
            behavior.RegisterEvent((string)newValue);
        }
    }
}
