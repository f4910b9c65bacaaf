using System;

namespace Renbevio.Common
{
    /// <summary>
    /// Event data carrying one flag, such as whether the data behind the event could be fetched.
    /// </summary>
    public class BoolEventArgs : EventArgs
    {
        public BoolEventArgs()
        {
        }

        public BoolEventArgs(bool value)
        {
            Value = value;
        }

        public bool Value { get; private set; }
    }
}
