/*
 * Class with only a private constructor, so no code outside it can create an instance.
 */
using System.Windows;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Concurrency;
using System.Linq.Expressions;

namespace Renbevio.Presentation.Framework
{
    public class ObservableProperty
    {
        private ObservableProperty()
        {
        }
    }
}
