using System;
using System.Threading.Tasks;

namespace Ixsato.Licence.ClientServices.REST.Common.Extensions
{
    public static class TaskExtension
    {
        /// <summary>
        /// Performs exception handling from the awaited task.
        /// </summary>
        /// <typeparam name="T">Task type.</typeparam>
        /// <param name="task">Task instance</param>
        /// <returns></returns>
        public static async Task<T> WaitCompleted<T>(this Task<T> task)
        {
            // Awaiting rethrows the task's own exception instead of an AggregateException, and
            // Result is already complete at this point.
            await task;
            return task.Result;
        }
        /// <summary>
        /// Performs exception handling from the awaited task.
        /// </summary>
        /// <param name="task">Task instance</param>
        /// <returns></returns>
        public static async Task WaitCompleted(this Task task)
        {
            await task;
        }
        /// <summary>
        /// Performs exception handling from the awaited task.
        /// </summary>
        /// <typeparam name="T">Task type</typeparam>
        /// <param name="request">Task to be executed.</param>
        /// <returns>Task result.</returns>
        public static T WaitSynchronously<T>(Func<Task<T>> request)
        {
            // Result still blocks the caller and wraps any failure in an AggregateException.
            return request().WaitCompleted().Result;
        }
        /// <summary>
        /// Performs exception handling from the awaited task.
        /// </summary>
        /// <param name="request">Task instance.</param>
        public static void WaitSynchronously(Func<Task> request)
        {
            request().WaitCompleted().Wait();
        }
    }
}
