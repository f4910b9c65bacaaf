// Stand-in for MvvmCross (iOS platform): the engine behind the fluent bindings: it watches the source
// path (INotifyPropertyChanged at each step), sets the target property on the main thread, and sends
// the user's edits (text fields, switches) and touches (buttons) back to the view model.
// Our own small replacement, not the real library: only what Renbevio's bindings need.

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Input;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Converters;
using MvvmCross.Platforms.Ios.Binding.Views;
using MvvmCross.Platforms.Ios.Core;
using UIKit;

namespace MvvmCross.Binding.Engine
{
    internal enum MvxBindingMode
    {
        OneWay,
        TwoWay,
    }

    /// <summary>
    /// What one Bind(...).For(...).To(...) line asked for.
    /// </summary>
    internal sealed class MvxBindingSpec
    {
        public MvxBindingSpec(object target)
        {
            Target = target;
        }

        public object Target { get; }

        public string TargetName { get; set; }

        public string[] SourcePath { get; set; } = Array.Empty<string>();

        public MvxBindingMode? Mode { get; set; }

        public IMvxValueConverter Converter { get; set; }

        public object ConverterParameter { get; set; }
    }

    internal static class MvxBindingLog
    {
        public static void Warn(string message)
        {
            // Warnings here go only to the standard error stream. MvvmCross sends its binding
            // warnings through its own logging.
            Console.Error.WriteLine("MvxBind:Warning: " + message);
        }
    }

    internal static class MvxExpressionPath
    {
        /// <summary>
        /// The member names from the lambda's parameter to its end: vm => vm.A.B gives [A, B].
        /// </summary>
        public static string[] Of(LambdaExpression expression)
        {
            var names = new List<string>();
            var body = expression.Body;
            while (true)
            {
                while (body is UnaryExpression unary && (unary.NodeType == ExpressionType.Convert || unary.NodeType == ExpressionType.ConvertChecked))
                {
                    body = unary.Operand;
                }

                if (body is MemberExpression member)
                {
                    names.Insert(0, member.Member.Name);
                    body = member.Expression;
                    continue;
                }

                if (body is ParameterExpression)
                {
                    return names.ToArray();
                }

                // Only a chain of plain properties is accepted. MvvmCross binding paths also allow
                // indexers, such as vm => vm.Items[0].
                throw new ArgumentException($"A binding path must be a chain of properties, not '{expression.Body}'", nameof(expression));
            }
        }
    }

    internal static class MvxReflection
    {
        /// <summary>
        /// The public instance property of that name, the most derived one when a class hides a
        /// base property.
        /// </summary>
        public static PropertyInfo FindProperty(Type type, string name)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                var property = t.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (property != null && property.GetIndexParameters().Length == 0)
                {
                    return property;
                }
            }

            return null;
        }

        public static EventInfo FindEvent(Type type, string name)
        {
            return type.GetEvent(name, BindingFlags.Public | BindingFlags.Instance);
        }

        /// <summary>
        /// Subscribes the handler to an event whose handler type takes (object, EventArgs or a
        /// subclass); returns the unsubscription.
        /// </summary>
        public static Action Subscribe(object target, EventInfo eventInfo, EventHandler handler)
        {
            var bridge = eventInfo.EventHandlerType == typeof(EventHandler)
                ? handler
                : Delegate.CreateDelegate(eventInfo.EventHandlerType, handler, typeof(EventHandler).GetMethod(nameof(EventHandler.Invoke)));
            eventInfo.AddEventHandler(target, bridge);
            return () => eventInfo.RemoveEventHandler(target, bridge);
        }

        /// <summary>
        /// Changes the value into the type, as a binding does: strings from anything, numbers and
        /// enums from convertible values, null into a value type's default. False when impossible.
        /// </summary>
        public static bool TryConvert(object value, Type type, out object result)
        {
            result = value;
            if (type == null || type == typeof(object))
            {
                return true;
            }

            if (value == null)
            {
                result = type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
                return true;
            }

            if (type.IsInstanceOfType(value))
            {
                return true;
            }

            if (type == typeof(string))
            {
                result = Convert.ToString(value, CultureInfo.CurrentCulture);
                return true;
            }

            var underlying = Nullable.GetUnderlyingType(type) ?? type;
            try
            {
                if (underlying.IsEnum)
                {
                    result = value is string text ? Enum.Parse(underlying, text, true) : Enum.ToObject(underlying, value);
                    return true;
                }

                if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(underlying))
                {
                    result = Convert.ChangeType(value, underlying, CultureInfo.CurrentCulture);
                    return true;
                }
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException || e is ArgumentException)
            {
            }

            result = null;
            return false;
        }
    }

    /// <summary>
    /// Follows a property path from a root object, re-subscribing along the path when a step
    /// changes, and reports every change of the value at its end.
    /// </summary>
    internal sealed class MvxSourcePath : IDisposable
    {
        private readonly object _gate = new object();
        private readonly string[] _names;
        private readonly object[] _objects;
        private readonly Action[] _unsubscribe;
        private readonly Action _changed;

        public MvxSourcePath(string[] names, Action changed)
        {
            _names = names;
            _objects = new object[Math.Max(1, names.Length)];
            _unsubscribe = new Action[names.Length];
            _changed = changed;
        }

        public void Attach(object root)
        {
            lock (_gate)
            {
                _objects[0] = root;
                Rebuild(0);
            }
        }

        /// <summary>
        /// The value at the end of the path; false when a step is null or has no such property.
        /// </summary>
        public bool TryGetValue(out object value)
        {
            object parent;
            lock (_gate)
            {
                if (_names.Length == 0)
                {
                    value = _objects[0];
                    return true;
                }

                parent = _objects[_names.Length - 1];
            }

            value = null;
            var property = parent == null ? null : MvxReflection.FindProperty(parent.GetType(), _names[_names.Length - 1]);
            if (property == null || !property.CanRead)
            {
                return false;
            }

            value = property.GetValue(parent);
            return true;
        }

        /// <summary>
        /// The type of the property at the end of the path, or null when the path is broken.
        /// </summary>
        public Type ValueType
        {
            get
            {
                var property = LastProperty(out _);
                return property?.PropertyType;
            }
        }

        public bool TrySetValue(object value, out string problem)
        {
            var property = LastProperty(out var parent);
            if (property == null || !property.CanWrite)
            {
                problem = _names.Length == 0 ? "the path is empty" : $"no settable property {_names[_names.Length - 1]} on {parent?.GetType().Name ?? "null"}";
                return false;
            }

            if (!MvxReflection.TryConvert(value, property.PropertyType, out var converted))
            {
                problem = $"'{value}' cannot become a {property.PropertyType.Name}";
                return false;
            }

            property.SetValue(parent, converted);
            problem = null;
            return true;
        }

        private PropertyInfo LastProperty(out object parent)
        {
            lock (_gate)
            {
                parent = _names.Length == 0 ? null : _objects[_names.Length - 1];
            }

            return parent == null ? null : MvxReflection.FindProperty(parent.GetType(), _names[_names.Length - 1]);
        }

        /// <summary>
        /// Recomputes the objects from step <paramref name="from"/> on and subscribes to each.
        /// Called under the lock.
        /// </summary>
        private void Rebuild(int from)
        {
            for (var i = from; i < _names.Length; i++)
            {
                if (i > 0)
                {
                    var parent = _objects[i - 1];
                    var property = parent == null ? null : MvxReflection.FindProperty(parent.GetType(), _names[i - 1]);
                    _objects[i] = property != null && property.CanRead ? property.GetValue(parent) : null;
                }

                _unsubscribe[i]?.Invoke();
                _unsubscribe[i] = null;
                if (_objects[i] is INotifyPropertyChanged notifying)
                {
                    var level = i;
                    var name = _names[i];
                    PropertyChangedEventHandler handler = (sender, args) =>
                    {
                        if (string.IsNullOrEmpty(args.PropertyName) || args.PropertyName == name)
                        {
                            OnStepChanged(level);
                        }
                    };
                    notifying.PropertyChanged += handler;
                    _unsubscribe[i] = () => notifying.PropertyChanged -= handler;
                }
            }
        }

        private void OnStepChanged(int level)
        {
            lock (_gate)
            {
                if (level + 1 < _names.Length)
                {
                    Rebuild(level + 1);
                }
            }

            _changed();
        }

        public void Dispose()
        {
            lock (_gate)
            {
                for (var i = 0; i < _unsubscribe.Length; i++)
                {
                    _unsubscribe[i]?.Invoke();
                    _unsubscribe[i] = null;
                }
            }
        }
    }

    /// <summary>
    /// The target side of a binding: a property of a view (or source), or an event that runs a
    /// command.
    /// </summary>
    internal abstract class MvxTargetBinding : IDisposable
    {
        /// <summary>
        /// Raised when the user changed the target's value.
        /// </summary>
        public event EventHandler ValueChanged;

        public abstract Type TargetType { get; }

        public virtual bool NotifiesChanges => false;

        public abstract void SetValue(object value);

        public virtual object GetValue()
        {
            return null;
        }

        protected void RaiseValueChanged()
        {
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        public virtual void Dispose()
        {
        }

        /// <summary>
        /// The target property when For is omitted.
        /// </summary>
        public static string DefaultTargetName(object target)
        {
            switch (target)
            {
                case MvxTableViewSource _:
                case MvxCollectionViewSource _:
                    return nameof(MvxTableViewSource.ItemsSource);
                case UIButton _:
                    return nameof(UIButton.TouchUpInside);
                case UILabel _:
                    return nameof(UILabel.Text);
                case UITextField _:
                    return nameof(UITextField.Text);
                case UISwitch _:
                    return nameof(UISwitch.On);
                case UIImageView _:
                    return nameof(UIImageView.Image);
                default:
                    return null;
            }
        }

        /// <summary>
        /// The event through which the user changes this target property, if any.
        /// </summary>
        private static string ChangeEventName(object target, string name)
        {
            if (target is UITextField && name == nameof(UITextField.Text))
            {
                return nameof(UITextField.EditingChanged);
            }

            if (target is UISwitch && name == nameof(UISwitch.On))
            {
                return nameof(UISwitch.ValueChanged);
            }

            return null;
        }

        public static MvxTargetBinding Create(object target, string name)
        {
            var type = target.GetType();
            var eventInfo = MvxReflection.FindEvent(type, name);
            if (eventInfo != null)
            {
                return new MvxCommandTargetBinding(target, eventInfo);
            }

            var property = MvxReflection.FindProperty(type, name);
            if (property == null || !property.CanWrite)
            {
                return null;
            }

            var changeEvent = ChangeEventName(target, name);
            return new MvxPropertyTargetBinding(target, property, changeEvent == null ? null : MvxReflection.FindEvent(type, changeEvent));
        }
    }

    internal sealed class MvxPropertyTargetBinding : MvxTargetBinding
    {
        private readonly object _target;
        private readonly PropertyInfo _property;
        private readonly Action _unsubscribe;

        public MvxPropertyTargetBinding(object target, PropertyInfo property, EventInfo changeEvent)
        {
            _target = target;
            _property = property;
            if (changeEvent != null)
            {
                _unsubscribe = MvxReflection.Subscribe(target, changeEvent, (sender, args) => RaiseValueChanged());
            }
        }

        public override Type TargetType => _property.PropertyType;

        public override bool NotifiesChanges => _unsubscribe != null;

        public override void SetValue(object value)
        {
            if (_property.CanRead && Equals(_property.GetValue(_target), value))
            {
                return;
            }

            _property.SetValue(_target, value);
        }

        public override object GetValue()
        {
            return _property.CanRead ? _property.GetValue(_target) : null;
        }

        public override void Dispose()
        {
            _unsubscribe?.Invoke();
        }
    }

    /// <summary>
    /// An event of the target (a button's TouchUpInside) runs the bound ICommand when it can
    /// execute. A control's Enabled follows the command's CanExecute.
    /// </summary>
    internal sealed class MvxCommandTargetBinding : MvxTargetBinding
    {
        private readonly object _target;
        private readonly string _eventName;
        private readonly Action _unsubscribe;
        private ICommand _command;

        public MvxCommandTargetBinding(object target, EventInfo eventInfo)
        {
            _target = target;
            _eventName = eventInfo.Name;
            _unsubscribe = MvxReflection.Subscribe(target, eventInfo, OnEvent);
        }

        public override Type TargetType => typeof(ICommand);

        public override void SetValue(object value)
        {
            if (ReferenceEquals(_command, value))
            {
                return;
            }

            if (_command != null)
            {
                _command.CanExecuteChanged -= OnCanExecuteChanged;
                _command = null;
            }

            if (value != null && value is not ICommand)
            {
                // The control is left as it is.
                MvxBindingLog.Warn($"{_target.GetType().Name}.{_eventName} needs an ICommand, not a {value.GetType().Name}; the binding does nothing");
                return;
            }

            _command = (ICommand)value;
            if (_command != null)
            {
                _command.CanExecuteChanged += OnCanExecuteChanged;
            }

            UpdateEnabled();
        }

        private void OnEvent(object sender, EventArgs args)
        {
            var command = _command;
            if (command != null && command.CanExecute(null))
            {
                command.Execute(null);
            }
        }

        private void OnCanExecuteChanged(object sender, EventArgs args)
        {
            MvxMainThread.Run(UpdateEnabled);
        }

        private void UpdateEnabled()
        {
            if (_target is UIControl control)
            {
                control.Enabled = _command != null && _command.CanExecute(null);
            }
        }

        public override void Dispose()
        {
            _unsubscribe();
            if (_command != null)
            {
                _command.CanExecuteChanged -= OnCanExecuteChanged;
            }
        }
    }

    /// <summary>
    /// One binding in a context: source path to target property, re-attached whenever the
    /// context's DataContext changes.
    /// </summary>
    internal sealed class MvxBinding : IDisposable
    {
        private readonly IMvxBindingContext _context;
        private readonly MvxBindingSpec _spec;
        private readonly MvxTargetBinding _target;
        private readonly MvxSourcePath _source;
        private readonly string _description;
        private bool _disposed;

        private MvxBinding(IMvxBindingContext context, MvxBindingSpec spec, MvxTargetBinding target, string targetName)
        {
            _context = context;
            _spec = spec;
            _target = target;
            _description = $"{spec.Target.GetType().Name}.{targetName} <- {(spec.SourcePath.Length == 0 ? "(DataContext)" : string.Join(".", spec.SourcePath))}";
            _source = new MvxSourcePath(spec.SourcePath, () => MvxMainThread.Run(UpdateTarget));

            var mode = spec.Mode ?? (target.NotifiesChanges ? MvxBindingMode.TwoWay : MvxBindingMode.OneWay);
            if (mode == MvxBindingMode.TwoWay)
            {
                _target.ValueChanged += OnTargetChanged;
            }

            _context.DataContextChanged += OnDataContextChanged;
            _source.Attach(_context.DataContext);
            UpdateTarget();
        }

        /// <summary>
        /// Null (with a warning) when the target is null or has no such property or event.
        /// </summary>
        public static MvxBinding Create(IMvxBindingContext context, MvxBindingSpec spec)
        {
            if (spec.Target == null)
            {
                MvxBindingLog.Warn($"binding to {string.Join(".", spec.SourcePath)} has a null target; skipped");
                return null;
            }

            var name = spec.TargetName ?? MvxTargetBinding.DefaultTargetName(spec.Target);
            if (name == null)
            {
                MvxBindingLog.Warn($"{spec.Target.GetType().Name} has no default binding property; use For(...)");
                return null;
            }

            var target = MvxTargetBinding.Create(spec.Target, name);
            if (target == null)
            {
                MvxBindingLog.Warn($"{spec.Target.GetType().Name} has no settable property or event {name}; skipped");
                return null;
            }

            return new MvxBinding(context, spec, target, name);
        }

        private void OnDataContextChanged(object sender, EventArgs args)
        {
            _source.Attach(_context.DataContext);
            MvxMainThread.Run(UpdateTarget);
        }

        private void UpdateTarget()
        {
            if (_disposed)
            {
                return;
            }

            try
            {
                if (!_source.TryGetValue(out var value))
                {
                    // When the path cannot be followed to its end, the target gets null, or the
                    // default of a value type. MvvmCross would use the binding's FallbackValue if
                    // one was given, and this spec has no way to set one.
                    value = null;
                }

                if (_spec.Converter != null)
                {
                    // The converter's result is always passed on to the target. In MvvmCross,
                    // returning MvxBindingConstant.DoNothing skips the update, and returning
                    // UnsetValue makes the binding use its fallback value.
                    value = _spec.Converter.Convert(value, _target.TargetType, _spec.ConverterParameter, CultureInfo.CurrentUICulture);
                }

                if (!MvxReflection.TryConvert(value, _target.TargetType, out var converted))
                {
                    MvxBindingLog.Warn($"{_description}: '{value}' cannot become a {_target.TargetType.Name}");
                    return;
                }

                _target.SetValue(converted);
            }
            catch (Exception e)
            {
                MvxBindingLog.Warn($"{_description}: setting the target failed: {e}");
            }
        }

        private void OnTargetChanged(object sender, EventArgs args)
        {
            if (_disposed)
            {
                return;
            }

            try
            {
                var value = _target.GetValue();
                if (_spec.Converter != null)
                {
                    value = _spec.Converter.ConvertBack(value, _source.ValueType ?? typeof(object), _spec.ConverterParameter, CultureInfo.CurrentUICulture);
                }

                if (!_source.TrySetValue(value, out var problem))
                {
                    MvxBindingLog.Warn($"{_description}: the view's value did not reach the source: {problem}");
                }
            }
            catch (Exception e)
            {
                MvxBindingLog.Warn($"{_description}: setting the source failed: {e}");
            }
        }

        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }

            _disposed = true;
            _context.DataContextChanged -= OnDataContextChanged;
            _target.ValueChanged -= OnTargetChanged;
            _source.Dispose();
            _target.Dispose();
        }
    }
}
