/*
 * Event arguments that carry one exception to handlers. The exception is set once in the
 * constructor and is read-only afterwards.
 */
using System;
using System.Windows;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Concurrency;

namespace Renbevio.Presentation.Framework
{
    public class ExceptionEventArgs : EventArgs
    {
        public ExceptionEventArgs(Exception Exception)
        {
            this.Exception = Exception;
        }

        public Exception Exception { get; private set; }
    }
}
