/*
 * Runs an async delegate on the thread-pool scheduler and blocks the caller until it ends, so the
 * awaited code does not resume on the caller's synchronization context. GetAwaiter().GetResult()
 * rethrows the task's own exception rather than an AggregateException.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace TiltManager.GNSS
{
    public static class AsyncHelper
    {
        private static readonly TaskFactory _taskFactory = new TaskFactory(CancellationToken.None, TaskCreationOptions.None, TaskContinuationOptions.None, TaskScheduler.Default);

        public static TResult RunSync<TResult>(Func<Task<TResult>> func, CancellationToken cancellationToken = default)
        {
            return _taskFactory.StartNew(func).Unwrap().GetAwaiter().GetResult();
        }

        public static void RunSync(Func<Task> func, CancellationToken cancellationToken = default)
        {
            _taskFactory.StartNew(func, cancellationToken).Unwrap().GetAwaiter().GetResult();
        }
    }
}
