/*
 * Generic Xamarin.Forms behavior base that remembers the element it is attached to and keeps its
 * own BindingContext equal to that element's, so derived behaviors can bind to the same view model
 * as the element. On detach the handler is removed and the stored element is cleared.
 */
using Xamarin.Forms;

namespace velnovio.Mobile.Behaviors
{
    public class BehaviorBase<T> : Behavior<T> where T : BindableObject
    {

        public T AssociatedObject { get; private set; }

        protected override void OnAttachedTo(T bindable)
        {
            base.OnAttachedTo(bindable);
            AssociatedObject = bindable;
            if (bindable.BindingContext != null)
                BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += OnBindingContextChanged;
        }

        protected override void OnDetachingFrom(T bindable)
        {
            base.OnDetachingFrom(bindable);
            bindable.BindingContextChanged -= OnBindingContextChanged;
            AssociatedObject = null;
        }

        void OnBindingContextChanged(object sender, System.EventArgs e)
        {
            OnBindingContextChanged();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // Runs on each BindingContextChanged of the attached element and copies that element's
            // current context onto the behavior.
            BindingContext = AssociatedObject.BindingContext;
        }

    }
}
