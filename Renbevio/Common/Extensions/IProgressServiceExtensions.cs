using System;
using System.Threading.Tasks;
using Renbevio.Common.Infrastructure;

namespace Renbevio.Common.Extensions
{
    /// <summary>
    /// 進捗具合の見える化機能に関する機能を拡張します。拡張メソッドです。
    /// Extensions for IProgressService
    /// </summary>
    public static class IProgressServiceExtensions
    {
        /// <summary>
        /// 進捗具合の見える化機能開始～終了 の枠組み。
        /// </summary>
        /// <param name="progress">進捗バー と 進捗表示文章 ON!～OFF!機能。</param>
        /// <param name="function">実行したい非同緩衝操作。</param>
        public static async Task WithProgressDialogActivation(this IProgressService progress, Func<Task> function)
        {
            // The using block ends the progress UI even when function throws, so the indicator
            // never stays on after a failure.
            using (progress.Show())
            {
                await function();
            }
        }

        /// <summary>
        /// 進捗具合の見える化機能開始～終了 の枠組み。
        /// </summary>
        /// <typeparam name="TResult"> function の戻り値の型。</typeparam>
        /// <param name="progress">進捗バー と 進捗表示文章 ON!～OFF!機能。</param>
        /// <param name="function">実行したい非同緩衝操作。</param>
        public static async Task<TResult> WithProgressDialogActivation<TResult>(this IProgressService progress, Func<Task<TResult>> function)
        {
            // Awaiting inside the using keeps the UI shown until the result is ready, not just
            // until the task is created.
            using (progress.Show())
            {
                return await function();
            }
        }

        /// <summary>
        /// 進捗具合の見える化機能開始～終了 時の戻り値のタスクを名づけます。
        /// </summary>
        /// <param name="progress">進捗バー と 進捗表示文章 ON!～OFF!機能。</param>
        /// <param name="task">実行中の非同緩衝操作。</param>
        public static async Task WithProgressDialogActivation(this IProgressService progress, Task task)
        {
            // The task is already running before the UI starts, so the indicator covers only the
            // time still left to await.
            using (progress.Show())
            {
                await task;
            }
        }

        /// <summary>
        /// 進捗具合の見える化機能開始～終了 時の戻り値のタスクを名づけます。
        /// </summary>
        /// <typeparam name="TResult">taskの戻り値の型。</typeparam>
        /// <param name="progress">進捗バー と 進捗表示文章 ON!～OFF!機能。</param>
        /// <param name="task">実行中の非同緩衝操作。</param>
        public static async Task<TResult> WithProgressDialogActivation<TResult>(this IProgressService progress, Task<TResult> task)
        {
            // As above, the indicator only covers the time still left on the task, and an
            // exception from the task still closes the UI.
            using (progress.Show())
            {
                return await task;
            }
        }
    }
}
