using System;

namespace Renbevio.Common
{
    /// <summary>
    /// A search filter typed on one screen, and that screen.
    /// </summary>
    public class FilterEventArgs : EventArgs
    {
        public FilterEventArgs(string filter, FilterOrigin origin = FilterOrigin.all)
        {
            Filter = filter;
            Origin = origin;
        }

        public string Filter { get; private set; }

        public FilterOrigin Origin { get; private set; }
    }
}
