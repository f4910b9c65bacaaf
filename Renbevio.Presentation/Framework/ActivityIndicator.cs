/*
 * Exposes a busy flag as an observable that starts false. AsObservable hides the BehaviorSubject,
 * so subscribers get the current value but cannot push one.
 */
namespace Renbevio.Presentation.Framework
{
    using System;
    using System.Reactive.Subjects;
    using System.Reactive.Linq;

    public class ActivityIndicator
    {
        private readonly ISubject<bool> _isActive;

        private int _counter;

        public ActivityIndicator()
        {
            _counter = 0;
            _isActive = new BehaviorSubject<bool>(false);
            IsActive = _isActive.AsObservable();
        }

        public IObservable<bool> IsActive { get; private set; }
    }
}
