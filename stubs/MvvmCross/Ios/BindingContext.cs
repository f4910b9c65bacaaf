// Stand-in for MvvmCross (iOS platform): MvvmCross.Binding.BindingContext, the binding context of a view
// and the fluent binding set (CreateBindingSet, Bind, For, To, OneWay, WithConversion, Apply, DelayBind).
// Our own small replacement, not the real library: only the members Renbevio calls.

using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MvvmCross.Binding.Engine;
using MvvmCross.Converters;

namespace MvvmCross.Binding.BindingContext
{
    /// <summary>
    /// A view that has a binding context: view controllers and cells.
    /// </summary>
    public interface IMvxBindingContextOwner
    {
        IMvxBindingContext BindingContext { get; set; }
    }

    /// <summary>
    /// The object the bindings of one view read from (the view model, or a cell's row item).
    /// Bindings made in the context follow DataContext when it changes.
    /// </summary>
    public interface IMvxBindingContext
    {
        object DataContext { get; set; }

        /// <summary>
        /// Raised after DataContext changed to another object.
        /// </summary>
        event EventHandler DataContextChanged;

        /// <summary>
        /// Runs the action now when DataContext is set; otherwise once, when DataContext is first
        /// set to an object.
        /// </summary>
        void DelayBind(Action action);
    }

    /// <summary>
    /// The binding context every view here gets. Disposing it removes its bindings.
    /// </summary>
    public class MvxTaskBasedBindingContext : IMvxBindingContext, IDisposable
    {
        private readonly object _gate = new object();
        private readonly List<Action> _delayed = new List<Action>();
        private readonly List<IDisposable> _bindings = new List<IDisposable>();
        private object _dataContext;

        public event EventHandler DataContextChanged;

        public object DataContext
        {
            get => _dataContext;
            set
            {
                if (ReferenceEquals(_dataContext, value))
                {
                    return;
                }

                _dataContext = value;
                DataContextChanged?.Invoke(this, EventArgs.Empty);
                if (value != null)
                {
                    RunDelayed();
                }
            }
        }

        public void DelayBind(Action action)
        {
            if (action == null)
            {
                throw new ArgumentNullException(nameof(action));
            }

            if (_dataContext != null)
            {
                action();
                return;
            }

            lock (_gate)
            {
                _delayed.Add(action);
            }
        }

        internal void AddBinding(IDisposable binding)
        {
            lock (_gate)
            {
                _bindings.Add(binding);
            }
        }

        private void RunDelayed()
        {
            Action[] actions;
            lock (_gate)
            {
                actions = _delayed.ToArray();
                _delayed.Clear();
            }

            foreach (var action in actions)
            {
                action();
            }
        }

        public void Dispose()
        {
            IDisposable[] bindings;
            lock (_gate)
            {
                bindings = _bindings.ToArray();
                _bindings.Clear();
                _delayed.Clear();
            }

            foreach (var binding in bindings)
            {
                binding.Dispose();
            }
        }
    }

    public static class MvxBindingContextOwnerExtensions
    {
        /// <summary>
        /// A set of bindings from the owner's controls (targets) to properties of its DataContext,
        /// typed as TSource. Nothing is bound until Apply.
        /// </summary>
        public static MvxFluentBindingDescriptionSet<TOwningTarget, TSource> CreateBindingSet<TOwningTarget, TSource>(this TOwningTarget self)
            where TOwningTarget : class, IMvxBindingContextOwner
        {
            return new MvxFluentBindingDescriptionSet<TOwningTarget, TSource>(self);
        }

        public static void DelayBind(this IMvxBindingContextOwner self, Action bindingAction)
        {
            self.BindingContext.DelayBind(bindingAction);
        }
    }

    public class MvxFluentBindingDescriptionSet<TOwningTarget, TSource>
        where TOwningTarget : class, IMvxBindingContextOwner
    {
        private readonly TOwningTarget _owner;
        private readonly List<MvxBindingSpec> _pending = new List<MvxBindingSpec>();

        internal MvxFluentBindingDescriptionSet(TOwningTarget owner)
        {
            _owner = owner ?? throw new ArgumentNullException(nameof(owner));
        }

        public MvxFluentBindingDescription<TChildTarget, TSource> Bind<TChildTarget>(TChildTarget childTarget)
            where TChildTarget : class
        {
            var spec = new MvxBindingSpec(childTarget);
            _pending.Add(spec);
            return new MvxFluentBindingDescription<TChildTarget, TSource>(spec);
        }

        /// <summary>
        /// Makes the bindings described since the last Apply. Each sets its target from the
        /// DataContext at once and keeps following both.
        /// </summary>
        public void Apply()
        {
            var context = _owner.BindingContext
                ?? throw new InvalidOperationException($"{_owner.GetType().Name} has no binding context");
            var specs = _pending.ToArray();
            _pending.Clear();
            foreach (var spec in specs)
            {
                var binding = MvxBinding.Create(context, spec);
                if (binding != null && context is MvxTaskBasedBindingContext owned)
                {
                    owned.AddBinding(binding);
                }
            }
        }
    }

    public class MvxFluentBindingDescription<TTarget, TSource>
        where TTarget : class
    {
        private readonly MvxBindingSpec _spec;

        internal MvxFluentBindingDescription(MvxBindingSpec spec)
        {
            _spec = spec;
        }

        /// <summary>
        /// The target's property. Without For: Text for labels and text fields, the TouchUpInside
        /// command for buttons, On for switches, Image for image views, ItemsSource for sources.
        /// </summary>
        public MvxFluentBindingDescription<TTarget, TSource> For<TTargetProperty>(Expression<Func<TTarget, TTargetProperty>> targetProperty)
        {
            var path = MvxExpressionPath.Of(targetProperty);
            if (path.Length != 1)
            {
                throw new ArgumentException("For takes one property of the target, e.g. v => v.Text", nameof(targetProperty));
            }

            _spec.TargetName = path[0];
            return this;
        }

        /// <summary>
        /// The source: a property path from the DataContext, e.g. vm => vm.Title.
        /// </summary>
        public MvxFluentBindingDescription<TTarget, TSource> To<TSourceProperty>(Expression<Func<TSource, TSourceProperty>> sourceProperty)
        {
            _spec.SourcePath = MvxExpressionPath.Of(sourceProperty);
            return this;
        }

        /// <summary>
        /// Only source to target, also for targets the user edits.
        /// </summary>
        public MvxFluentBindingDescription<TTarget, TSource> OneWay()
        {
            _spec.Mode = MvxBindingMode.OneWay;
            return this;
        }

        public MvxFluentBindingDescription<TTarget, TSource> WithConversion<TConverter>(object converterParameter = null)
            where TConverter : IMvxValueConverter, new()
        {
            return WithConversion(new TConverter(), converterParameter);
        }

        public MvxFluentBindingDescription<TTarget, TSource> WithConversion(IMvxValueConverter converter, object converterParameter = null)
        {
            _spec.Converter = converter ?? throw new ArgumentNullException(nameof(converter));
            _spec.ConverterParameter = converterParameter;
            return this;
        }
    }
}
