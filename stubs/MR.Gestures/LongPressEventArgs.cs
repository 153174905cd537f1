// Stand-in for MR.Gestures' LongPressEventArgs: handed to LongPressedCommand.
using System;

namespace MR.Gestures
{
    public class LongPressEventArgs : EventArgs
    {
    }
}
