using System;

namespace Renbevio.Presentation.Framework
{
    /// <summary>
    /// The transports a model shows changed, e.g. the stops of a route.
    /// </summary>
    public class TransportsChangedEventArgs : EventArgs
    {
    }
}
