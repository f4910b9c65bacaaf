/*
 * Requires a view model to expose a message id string.
 */
using MvvmCross.ViewModels;

namespace Renbevio.Presentation.Framework
{
    public interface ISubViewModel<TResult>
    {
        string MessageId { get; }
    }
}
