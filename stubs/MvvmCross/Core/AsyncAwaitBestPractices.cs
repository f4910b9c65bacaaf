// Stand-in for AsyncAwaitBestPractices: SafeFireAndForget and AsyncAwaitBestPractices.MVVM.AsyncCommand<T>.
// Only the members Renbevio calls; not the real library.

using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace AsyncAwaitBestPractices
{
    public static class SafeFireAndForgetExtensions
    {
        /// <summary>
        /// Lets the task run without awaiting it. An exception goes to onException, or is written
        /// to the console when there is none; it never reaches the caller.
        /// </summary>
        public static async void SafeFireAndForget(this Task task, Action<Exception> onException = null, bool continueOnCapturedContext = false)
        {
            try
            {
                await task.ConfigureAwait(continueOnCapturedContext);
            }
            catch (Exception ex)
            {
                if (onException != null)
                {
                    onException(ex);
                }
                else
                {
                    Console.Error.WriteLine($"[AsyncAwaitBestPractices] fire-and-forget task failed: {ex}");
                }
            }
        }
    }
}

namespace AsyncAwaitBestPractices.MVVM
{
    /// <summary>
    /// An ICommand over a task-returning delegate. Execute starts it through SafeFireAndForget;
    /// ExecuteAsync lets the caller await it.
    /// </summary>
    public class AsyncCommand<T> : ICommand
    {
        private readonly Func<T, Task> _execute;
        private readonly Func<object, bool> _canExecute;
        private readonly Action<Exception> _onException;
        private readonly bool _continueOnCapturedContext;

        public AsyncCommand(Func<T, Task> execute, Func<object, bool> canExecute = null, Action<Exception> onException = null, bool continueOnCapturedContext = false)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
            _onException = onException;
            _continueOnCapturedContext = continueOnCapturedContext;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return _canExecute == null || _canExecute(parameter);
        }

        public Task ExecuteAsync(T parameter)
        {
            return _execute(parameter) ?? Task.CompletedTask;
        }

        public void Execute(object parameter)
        {
            var typed = parameter == null ? default : (T)parameter;
            ExecuteAsync(typed).SafeFireAndForget(_onException, _continueOnCapturedContext);
        }

        public void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
