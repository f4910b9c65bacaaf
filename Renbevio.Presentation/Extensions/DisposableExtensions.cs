/*
 * Adds an IDisposable to a CompositeDisposable, so it is disposed along with the composite.
 */
using System;
using System.Windows;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Subjects;

namespace Renbevio.Presentation.Extensions
{
    public static class DisposableExtensions
    {
        public static void DisposeWith(this IDisposable disposable, CompositeDisposable composite)
        {
            // Null on either side is skipped without throwing.
            if (disposable != null && composite != null)
                composite.Add(disposable);
        }
    }
}
