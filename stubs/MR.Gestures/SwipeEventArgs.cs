// Stand-in for MR.Gestures' SwipeEventArgs: handed to SwipedCommand.
using System;

namespace MR.Gestures
{
    public class SwipeEventArgs : EventArgs
    {
        public Direction Direction { get; }
    }
}
