// Stand-in for MvvmCross: MvvmCross.Commands (MvxCommand, MvxAsyncCommand and their generic forms).
// Only the members Renbevio calls; not the real library.

using System;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmCross.Base;

namespace MvvmCross.Commands
{
    /// <summary>
    /// Imitates the MvvmCross command classes: each command wraps a delegate and an optional
    /// predicate, and Execute runs the delegate only when the predicate allows it. The
    /// parameterless and object overloads pass default(T) or a cast value. The async forms either
    /// return the task or start it and write a fault to the console.
    /// </summary>
    public interface IMvxCommand : ICommand
    {
        void RaiseCanExecuteChanged();

        void Execute();

        bool CanExecute();
    }

    public interface IMvxCommand<T> : IMvxCommand
    {
        void Execute(T parameter);

        bool CanExecute(T parameter);
    }

    public interface IMvxAsyncCommand : IMvxCommand
    {
        Task ExecuteAsync(object parameter = null);
    }

    public interface IMvxAsyncCommand<T> : IMvxCommand<T>
    {
        Task ExecuteAsync(T parameter);
    }

    /// <summary>
    /// CanExecuteChanged is raised on the main thread (see MvxMainThreadDispatchingObject).
    /// </summary>
    public abstract class MvxCommandBase : MvxMainThreadDispatchingObject
    {
        public event EventHandler CanExecuteChanged;

        public void RaiseCanExecuteChanged()
        {
            InvokeOnMainThread(() => CanExecuteChanged?.Invoke(this, EventArgs.Empty));
        }

        protected static T ToParameter<T>(object parameter)
        {
            return parameter == null ? default : (T)parameter;
        }

        protected static void ReportFailure(Task task)
        {
            task.ContinueWith(
                t => Console.Error.WriteLine($"[MvvmCross] async command failed: {t.Exception?.GetBaseException()}"),
                TaskContinuationOptions.OnlyOnFaulted);
        }
    }

    /// <summary>
    /// Execute runs the action only while CanExecute is true.
    /// </summary>
    public class MvxCommand : MvxCommandBase, IMvxCommand
    {
        private readonly Action _execute;
        private readonly Func<bool> _canExecute;

        public MvxCommand(Action execute, Func<bool> canExecute = null)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }

        public bool CanExecute()
        {
            return _canExecute == null || _canExecute();
        }

        public bool CanExecute(object parameter)
        {
            return CanExecute();
        }

        public void Execute()
        {
            if (CanExecute())
            {
                _execute();
            }
        }

        public void Execute(object parameter)
        {
            Execute();
        }
    }

    public class MvxCommand<T> : MvxCommandBase, IMvxCommand<T>
    {
        private readonly Action<T> _execute;
        private readonly Func<T, bool> _canExecute;

        public MvxCommand(Action<T> execute, Func<T, bool> canExecute = null)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }

        public bool CanExecute(T parameter)
        {
            return _canExecute == null || _canExecute(parameter);
        }

        public bool CanExecute(object parameter)
        {
            return CanExecute(ToParameter<T>(parameter));
        }

        public bool CanExecute()
        {
            return CanExecute(default(T));
        }

        public void Execute(T parameter)
        {
            if (CanExecute(parameter))
            {
                _execute(parameter);
            }
        }

        public void Execute(object parameter)
        {
            Execute(ToParameter<T>(parameter));
        }

        public void Execute()
        {
            Execute(default(T));
        }
    }

    /// <summary>
    /// Execute starts the task without waiting; a failure is written to the console instead of
    /// being thrown. ExecuteAsync lets the caller await it.
    /// </summary>
    public class MvxAsyncCommand : MvxCommandBase, IMvxAsyncCommand
    {
        private readonly Func<Task> _execute;
        private readonly Func<bool> _canExecute;

        public MvxAsyncCommand(Func<Task> execute, Func<bool> canExecute = null)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }

        /// <summary>
        /// This stub never tracks a running task, so CanExecute stays true while a command runs;
        /// the real MvxAsyncCommand by default reports false during execution unless concurrent
        /// executions are allowed.
        /// </summary>
        public bool CanExecute()
        {
            return _canExecute == null || _canExecute();
        }

        public bool CanExecute(object parameter)
        {
            return CanExecute();
        }

        public Task ExecuteAsync(object parameter = null)
        {
            return CanExecute() ? _execute() ?? Task.CompletedTask : Task.CompletedTask;
        }

        public void Execute()
        {
            ReportFailure(ExecuteAsync());
        }

        public void Execute(object parameter)
        {
            Execute();
        }
    }

    public class MvxAsyncCommand<T> : MvxCommandBase, IMvxAsyncCommand<T>
    {
        private readonly Func<T, Task> _execute;
        private readonly Func<T, bool> _canExecute;

        public MvxAsyncCommand(Func<T, Task> execute, Func<T, bool> canExecute = null)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }

        public bool CanExecute(T parameter)
        {
            return _canExecute == null || _canExecute(parameter);
        }

        public bool CanExecute(object parameter)
        {
            return CanExecute(ToParameter<T>(parameter));
        }

        public bool CanExecute()
        {
            return CanExecute(default(T));
        }

        public Task ExecuteAsync(T parameter)
        {
            return CanExecute(parameter) ? _execute(parameter) ?? Task.CompletedTask : Task.CompletedTask;
        }

        public void Execute(T parameter)
        {
            ReportFailure(ExecuteAsync(parameter));
        }

        public void Execute(object parameter)
        {
            Execute(ToParameter<T>(parameter));
        }

        public void Execute()
        {
            Execute(default(T));
        }
    }
}
