// Stand-in for MR.Gestures' SwipeEventArgs: handed to SwipedCommand.
using System;

namespace MR.Gestures
{
    public class SwipeEventArgs : EventArgs
    {
        public SwipeEventArgs(Direction direction)
        {
            Direction = direction;
        }

        public Direction Direction { get; }
    }
}
