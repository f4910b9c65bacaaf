using System;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Commands;
using System.Windows;
using MvvmCross.ViewModels;
using System.Threading.Tasks;

namespace Renbevio.Presentation.Framework
{
    /// <summary>
    /// Factory helpers that build MvvmCross async commands from task-returning delegates or from
    /// plain actions.
    /// </summary>
    public static class AsyncCommand
    {
        /// <summary>
        /// Returns an asynchronous command whose CanExecute method returns true by default.
        /// </summary>
        /// <param name="execute">The Task that is executed when the command is executed</param>
        public static IMvxAsyncCommand Create(Func<Task> execute)
        {
            // execute is called afresh on each execution, and the Task it returns is awaited.
            return new MvxAsyncCommand(async () => await execute());
        }

        /// <summary>
        /// Returns an asynchronous command with custom returned by the canExecute delegate.
        /// </summary>
        /// <param name="execute">The Task that is executed when the command is executed</param>
        /// <param name="canExecute">A method that determins whether the command can execute</param>
        public static IMvxAsyncCommand Create(Func<Task> execute, Func<bool> canExecute)
        {
            // canExecute is invoked again on every CanExecute query, so its result can change over
            // the command's lifetime.
            return new MvxAsyncCommand(execute, () => canExecute());
        }

        /// <summary>
        /// Returns an asynchronous command whose CanExecute method returns true by default.
        /// </summary>
        /// <param name="execute">The Action that is executed when the command is executed</param>
        public static IMvxAsyncCommand Create(Action execute)
        {
            // The action runs on a thread-pool thread through Task.Run, not on the calling thread.
            // Any UI update inside it must be marshalled back to the UI thread.
            return new MvxAsyncCommand(() => Task.Run(execute));
        }

        /// <summary>
        /// Returns an asynchronous command with custom returned by the canExecute delegate.
        /// </summary>
        /// <param name="execute">The Action that is executed when the command is executed</param>
        /// <param name="canExecute">A method that determins whether the command can execute</param>
        public static IMvxAsyncCommand Create(Action execute, Func<bool> canExecute)
        {
            return new MvxAsyncCommand(() => Task.Run(execute), () => canExecute());
        }

        /// <summary>
        /// Returns an asynchronous command whose CanExecute method returns true by default.
        /// </summary>
        /// <param name="execute">The Action that is executed when the command is executed</param>
        public static IMvxAsyncCommand<T> Create<T>(Action<T> execute)
        {
            // The command parameter is captured per execution and passed to the action on the
            // thread-pool thread.
            return new MvxAsyncCommand<T>(p => Task.Run(() => execute(p)));
        }

        /// <summary>
        /// Returns an asynchronous command with custom returned by the canExecute delegate.
        /// </summary>
        /// <param name="execute">The Action that is executed when the command is executed</param>
        /// <param name="canExecute">A method that determins whether the command can execute</param>
        public static IMvxAsyncCommand<T> Create<T>(Action<T> execute, Func<bool> canExecute)
        {
            // canExecute ignores the command parameter, so its result depends only on the
            // delegate's own state.
            return new MvxAsyncCommand<T>(p => Task.Run(() => execute(p)), _ => canExecute());
        }
    }
}
