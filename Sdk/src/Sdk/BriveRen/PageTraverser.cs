/*
 * Walks a Xamarin.Forms view tree depth-first and instruments each view that has a single-tap
 * recognizer. Every visited view first goes through AddAlsatoDelegateAndGestureListener. Traversal
 * then descends into layout children, into a ListView's header, cells and footer, or into Telerik
 * drawer and slide-view content. Instrumenting a view attaches an AlsatoEffect and hooks a Tapped
 * handler. That handler replays a synthetic down/up touch pair into the TouchDelegate of the
 * effect's target view. By reflection, the handler is then moved ahead of the handlers added
 * earlier. An AlsatoEffect already on a view marks it as done, so walking the same page again does
 * not stack handlers.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;

using BriveRen.Additions.internals.specialCases;

using Android.Views;

using Xamarin.Forms;

using View = Xamarin.Forms.View;

namespace Sdk.BriveRen
{
    class PageTraverser
    {

        /// <summary>
        /// Milliseconds to wait before the one retry in AddAlsatoEffectToViewWithRetry.
        /// </summary>
        const int SLEEP_TIME = 100;

        internal void Traverse(ContentPage? currentPage)
        {
            if (currentPage == null)
            {
                return;
            }
            var content = currentPage.Content;
            if (content != null)
            {
                Traverse(content);
            }
        }

        internal void Traverse(View? view)
        {
            if (view == null)
            {
                return;

            }
            // Instrumenting before descending means a container is handled before its children.
            AddAlsatoDelegateAndGestureListener(view);
            
            // The branches are exclusive. A Layout is never checked as a list, and the Telerik
            // checks run only when neither of the first two matched.
            if (view is Layout layout)
            {
                HandleLayoutView(layout);
            }
            else if (ListViewHandler.isListView(view))
            {
                var list = view as ListView;

                
                // 1.  Header
                var header = ListViewHandler.getHeader(list);
                if (header != null)
                {
                    Traverse(header);
                }
                // 2. Content
                var logicalChildren = ListViewHandler.getContent(list);

                try
                {
                    // If one cell's traversal throws, the remaining cells are skipped. The header
                    // is already done, and the footer below still runs because the catch surrounds
                    // only this loop.
                    logicalChildren.ForEach(viewCell => {
                    Traverse(viewCell.View);
                    });
                }
                catch (Exception e)
                {
                    AlsatoLogger.Warn("Error traversing the list view", e);
                } 

                // 3.  Footer
                var footer = ListViewHandler.getFooter(list);
                if (footer != null)
                {
                    Traverse(footer);
                }
            }
            // begin special cases
            else if (Additions.internals.thirdPartyLibs.Telerik.HasTelerik)
            {
                // radSideDrawer
                var sideDrawerContent = Additions.internals.thirdPartyLibs.RadSideDrawer.Content(view);
                // When the side-drawer lookup yields content, both panes are walked and the
                // slide-view check is skipped.
                if (sideDrawerContent != null)
                {
                    Traverse(sideDrawerContent.MainContent);
                    Traverse(sideDrawerContent.DrawerContent);
                    return;
                }
                // radSlideView
                var radSlideViewContent = Additions.internals.thirdPartyLibs.RadSlideView.Content(view);
                if (radSlideViewContent != null)
                {
                    Traverse(radSlideViewContent);
                    return;
                }
            }

        }

        internal void HandleLayoutView(Layout layout)
        {
            foreach (var child in layout.Children)
            {
                // A child that is not a View becomes null here, and Traverse ignores it.
                Traverse(child as View);
            }
        }

        /// <summary>
        /// Returns false only when both attempts throw. The same effect instance is reused for the
        /// retry, and the sleep blocks the calling thread for SLEEP_TIME.
        /// </summary>
        internal bool AddAlsatoEffectToViewWithRetry(View view)
        {
            AlsatoEffect alsatoEffect = new AlsatoEffect(view.GetType().ToString());
            try
            {
                view.Effects.Add(alsatoEffect);
            }
            catch (Exception e)
            {
                AlsatoLogger.Warn("AddAlsatoEffectToViewWithRetry", e);
                // second and last chance
                try
                {
                    Thread.Sleep(millisecondsTimeout: SLEEP_TIME); // hope the effect will be initiated
                    view.Effects.Add(alsatoEffect);
                }
                catch (Exception retryException)
                {
                    AlsatoLogger.Warn("AddAlsatoEffectToViewWithRetry_2", retryException);
					return false;
                }
            }

			return true;
        }

        internal View AddAlsatoDelegateAndGestureListener(View view)
        {
            var gestures = view.GestureRecognizers;
            // The early exits run in this order: no single-tap recognizer, effect already present,
            // effect could not be added. Each returns the view unchanged.
            if (!AlsatoGestureAnalyzer.HasTapGestureRecognizerOneTap(gestures)) {
                return view;
            }
            // we don't want to add gestures delegate twice (second time to the same view)
            if (view.Effects.OfType<AlsatoEffect>().Any())
            {
                return view;
            }
            if (!AddAlsatoEffectToViewWithRetry(view)) {
                return view;
            }
            // Uses the same single-tap filter as the check above. Only the first such recognizer
            // gets the handler, even when a view has several.
            var tap = AlsatoGestureAnalyzer.getFirstTapGestureRecognizer(gestures);
            if (tap == null)
            {
                return view;
            }

            // On a tap, the handler takes the first AlsatoEffect on the tapped view and requires
            // both its TargetView and that view's TouchDelegate. It then sends a down event and an
            // up event, and any exception is logged rather than rethrown.
            tap.Tapped += (sender, args) => {
                try {
                    if (sender is View senderView) {
                        var effects = senderView.Effects.OfType<AlsatoEffect>();
                        if (effects == null) { // not alsato delegate
                            return;
                        }
                        var alsatoEffect = effects.First();
                        if (alsatoEffect == null) { // not alsato delegate
                            return;
                        }
                        if (alsatoEffect.TargetView == null) {
                            return;
                        }
                        if (alsatoEffect.TargetView.TouchDelegate == null) {
                            return;
                        }
                        // Zero is used as both the down time and the event time, and the pointer
                        // sits at (0, 0).
                        var timestamp = 0;
                        // GestureRecognizers.TapGestureRecognizer.Tapped event doesn't contains motion event, 
                        // this code require MotionEvent
                        MotionEvent downEvent = MotionEvent.Obtain(timestamp, timestamp, MotionEventActions.Down, 0, 0, MetaKeyStates.None);
                        alsatoEffect.TargetView.TouchDelegate.OnTouchEvent(downEvent);
                        // Each event is recycled after it is dispatched and must not be touched
                        // afterwards.
                        downEvent.Recycle();
                        MotionEvent upEvent = MotionEvent.Obtain(timestamp, timestamp, MotionEventActions.Up, 0, 0, MetaKeyStates.None);
                        alsatoEffect.TargetView.TouchDelegate.OnTouchEvent(upEvent);
                        upEvent.Recycle();

                    }
                }
                catch (Exception e) 
                {
                    AlsatoLogger.Warn("Failed to handle tap event, e: ", e);
                }
                
            };

            // The += above appended the handler to the end of the invocation list, which is why it
            // is now moved to the front.
            moveAlsatoDelegateToBeTheFirstGestureRecognizerDelegate(tap);
            return view;
        }

        /// <summary>
        /// Reads the private Tapped field of the recognizer, then MulticastDelegate's non-public
        /// "delegates" array from that value. Returns null if any step fails or the value is not a
        /// Delegate array.
        /// </summary>
        private Delegate[]? getTapGestureRecognizerDelegates(TapGestureRecognizer tap)
        {
            Delegate[]? recognizerOriginalDelegates = null;
			try {
                var tappedEventField = tap.GetType().GetField("Tapped", BindingFlags.NonPublic | BindingFlags.Instance);
				var tappedHandlers = tappedEventField.GetValue(tap);
				var delegatesField = typeof(MulticastDelegate).GetField("delegates", BindingFlags.NonPublic | BindingFlags.Instance);
				recognizerOriginalDelegates = delegatesField.GetValue(tappedHandlers) as Delegate[];
            
			} catch (Exception e) {
				AlsatoLogger.Info("Failed to get delegates list of TapGestureRecognizer, e: " + e);
			}
            return recognizerOriginalDelegates;
        }

        /// <summary>
        /// Rotates the array right by one in place, so the last entry becomes first. For example,
        /// [A, B, C, X] becomes [X, A, B, C]. The last entry is taken to be the handler just
        /// appended. Arrays with fewer than two entries are left alone.
        /// </summary>
        private void moveAlsatoDelegateToBeFirst(Delegate[]? delegates)
        {
            if (delegates == null || delegates.Length <= 1)
            {
                return;
            }
            try {
				lock (delegates) {
					var lastDelegate = delegates[delegates.Length - 1]; // alsato
					for (int i = delegates.Length - 2; i >= 0; i--) { // move other delegates to the right
						delegates[i + 1] = delegates[i];
					}
					delegates[0] = lastDelegate; // move alsato to first position
				}
			} catch (Exception e) {
				AlsatoLogger.Info("Failed to move alsato delegate to first position in delegates list of TapGestureRecognizer, e: " + e);
			}
        }

        private void moveAlsatoDelegateToBeTheFirstGestureRecognizerDelegate(TapGestureRecognizer tap)
        {
            moveAlsatoDelegateToBeFirst(getTapGestureRecognizerDelegates(tap));
        }
    }
}
