/*
 * Runs a command only when it exists and reports that it can execute with the given parameter, so
 * callers need no separate checks.
 */
using System.Windows.Input;

namespace Renbevio.Common.Extensions
{
    /// <summary>
    /// コマンドモードパターン を実装した入力信号に関する機能を拡張します。拡張メソッドです。
    /// </summary>
    public static class ICommandExtensions
    {
        /// <summary>
        /// コマンドが実行可能かどうかを確認して、実行可能であればコマンドを実行します。
        /// </summary>
        /// <param name="thisCommand">パターンで具体化されたコマンド。</param>
        /// <param name="parameter">パラメーター。</param>
        public static void ExecuteIfPossible(this ICommand thisCommand, object parameter = null)
        {
            // A null command is ignored instead of throwing.
            if (thisCommand == null)
            {
                return;
            }

            // The same parameter is passed to both CanExecute and Execute.
            if (thisCommand.CanExecute(parameter))
            {
                thisCommand.Execute(parameter);
            }
        }
    }
}
