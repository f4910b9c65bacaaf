/*
 * Command that can also be run and awaited as a Task.
 */
using System.Threading.Tasks;
using System.Windows.Input;

namespace Renbevio.Presentation.Framework
{
    public interface IAsyncCommand : ICommand
    {
        Task ExecuteAsync(object paramerter);
    }
}
