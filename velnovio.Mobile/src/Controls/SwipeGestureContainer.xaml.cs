/*
 * Turns a drag on the wrapped content into swipe commands. A pan handler records the first and
 * latest offset reported on each axis and compares them when the drag completes. Each axis is
 * judged on its own, so a diagonal drag can run one horizontal and one vertical command. The four
 * position fields are shared state that is cleared when a drag starts and when it ends.
 */
using System.Windows.Input;
using velnovio.Infrastructure.Common.Standard.Extensions;
using Xamarin.Forms;

namespace velnovio.Mobile.Controls
{
    public class SwipeGestureContainer : ContentView
    {
        public static readonly BindableProperty SwipedRightCommandProperty = BindableProperty.Create(nameof(SwipedRightCommand), typeof(ICommand), typeof(SwipeGestureContainer));

        public static readonly BindableProperty SwipedLeftCommandProperty = BindableProperty.Create(nameof(SwipedLeftCommand), typeof(ICommand), typeof(SwipeGestureContainer));

        public static readonly BindableProperty SwipedUpCommandProperty = BindableProperty.Create(nameof(SwipedUpCommand), typeof(ICommand), typeof(SwipeGestureContainer));

        public static readonly BindableProperty SwipedDownCommandProperty = BindableProperty.Create(nameof(SwipedDownCommand), typeof(ICommand), typeof(SwipeGestureContainer));

        /// <summary>
        /// A drag must move further than this distance on an axis before that axis's command runs.
        /// </summary>
        public double MinimalLenght { get; } = 50;

        /// <summary>
        /// Set to true on every pan event and set back to false only when a completed drag has
        /// equal X and Y start values.
        /// </summary>
        public bool IsPanUpdate;

        private double _startX;

        private double _endX;

        private double _startY;

        private double _endY;

        public ICommand SwipedRightCommand
        {
            get => (ICommand)GetValue(SwipedRightCommandProperty);
            set => SetValue(SwipedRightCommandProperty, value);
        }

        public ICommand SwipedLeftCommand
        {
            get => (ICommand)GetValue(SwipedLeftCommandProperty);
            set => SetValue(SwipedLeftCommandProperty, value);
        }

        public ICommand SwipedUpCommand
        {
            get => (ICommand)GetValue(SwipedUpCommandProperty);
            set => SetValue(SwipedUpCommandProperty, value);
        }

        public ICommand SwipedDownCommand
        {
            get => (ICommand)GetValue(SwipedDownCommandProperty);
            set => SetValue(SwipedDownCommandProperty, value);
        }

        public SwipeGestureContainer()
        {
            var panGes = new PanGestureRecognizer();
            panGes.PanUpdated += OnPanUpdated;
            GestureRecognizers.Add(panGes);
        }

        private void OnPanUpdated(object sender, PanUpdatedEventArgs e)
        {
            IsPanUpdate = true;
            switch (e.StatusType)
            {
                case GestureStatus.Started:
                    _startX = _endX = _startY = _endY = 0;
                    break;

                case GestureStatus.Running:
                    // A start of zero means no sample has been taken yet, so the first offset
                    // becomes the start and later offsets overwrite the end. A first offset of
                    // exactly zero is replaced by the next sample.
                    if (_startX.EqualsTo(0))
                    {
                        _startX = e.TotalX;
                    }
                    else
                    {
                        _endX = e.TotalX;
                    }

                    if (_startY.EqualsTo(0))
                    {
                        _startY = e.TotalY;
                    }
                    else
                    {
                        _endY = e.TotalY;
                    }

                    break;

                case GestureStatus.Completed:
                    // Equal start values skip the horizontal check, for example when no Running
                    // event arrived and both are still 0. The vertical check below still runs.
                    if (_startX.EqualsTo(_startY))
                    {
                        IsPanUpdate = false;
                    }
                    else if (_startX + MinimalLenght < _endX)
                    {
                        SwipedRightCommand?.Execute(null);
                    }
                    else if (_startX > _endX + MinimalLenght)
                    {
                        SwipedLeftCommand?.Execute(null);
                    }

                    if (_startY + MinimalLenght < _endY)
                    {
                        SwipedDownCommand?.Execute(null);
                    }
                    else if (_startY > _endY + MinimalLenght)
                    {
                        SwipedUpCommand?.Execute(null);
                    }

                    // Clearing the fields here as well as on Started means the next drag never
                    // reads this drag's offsets.
                    _startX = _endX = _startY = _endY = 0;
                    break;
            }
        }
    }
}
