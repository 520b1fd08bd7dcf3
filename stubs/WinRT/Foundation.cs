// Stands in for Windows.Foundation: IAsyncOperation<T> / IAsyncAction (WinRT async results) and the
// AsTask / await support that System.Runtime.WindowsRuntime gives them. Each wraps a .NET Task.
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Windows.Foundation
{
    public enum AsyncStatus { Started = 0, Completed = 1, Canceled = 2, Error = 3 }

    public interface IAsyncInfo
    {
        AsyncStatus Status { get; }
    }

    public interface IAsyncAction : IAsyncInfo
    {
        void GetResults();
    }

    public interface IAsyncOperation<TResult> : IAsyncInfo
    {
        TResult GetResults();
    }

    internal sealed class TaskAsyncAction : IAsyncAction
    {
        internal readonly Task Task;
        internal TaskAsyncAction(Task task) { Task = task; }
        public AsyncStatus Status => StatusOf(Task);
        /// <summary>
        /// Blocks until the task ends in this stub; WinRT GetResults called before completion fails
        /// instead of waiting.
        /// </summary>
        public void GetResults() => Task.GetAwaiter().GetResult();
        internal static AsyncStatus StatusOf(Task t) =>
            t.IsCanceled ? AsyncStatus.Canceled : t.IsFaulted ? AsyncStatus.Error :
            t.IsCompleted ? AsyncStatus.Completed : AsyncStatus.Started;
    }

    internal sealed class TaskAsyncOperation<TResult> : IAsyncOperation<TResult>
    {
        internal readonly Task<TResult> Task;
        internal TaskAsyncOperation(Task<TResult> task) { Task = task; }
        public AsyncStatus Status => TaskAsyncAction.StatusOf(Task);
        public TResult GetResults() => Task.GetAwaiter().GetResult();
    }
}

namespace System
{
    using global::Windows.Foundation;

    /// <summary>Stands in for System.WindowsRuntimeSystemExtensions (AsTask, GetAwaiter, AsAsyncOperation).</summary>
    public static class WindowsRuntimeSystemExtensions
    {
        /// <summary>
        /// Only actions made by AsAsyncAction work here; others throw InvalidCastException, unlike
        /// .NET, which wraps any IAsyncAction.
        /// </summary>
        public static Task AsTask(this IAsyncAction source) => ((TaskAsyncAction)source).Task;
        public static Task<TResult> AsTask<TResult>(this IAsyncOperation<TResult> source) => ((TaskAsyncOperation<TResult>)source).Task;
        public static TaskAwaiter GetAwaiter(this IAsyncAction source) => source.AsTask().GetAwaiter();
        public static TaskAwaiter<TResult> GetAwaiter<TResult>(this IAsyncOperation<TResult> source) => source.AsTask().GetAwaiter();
        public static IAsyncAction AsAsyncAction(this Task source) => new TaskAsyncAction(source);
        public static IAsyncOperation<TResult> AsAsyncOperation<TResult>(this Task<TResult> source) => new TaskAsyncOperation<TResult>(source);
    }
}
