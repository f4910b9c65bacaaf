/*
 * Awaits a task inside async void, so callers get nothing to await.
 */
using System;
using System.Threading.Tasks;

namespace Renbevio.Common.Extensions
{
    public static class TaskExtensions
    {
        public static async void DoTheJob(this Task task)
        {
            await task;
        }
    }
}
