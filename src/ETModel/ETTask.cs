/*
 * One-shot awaitable that is its own awaiter: await hands OnCompleted the continuation, and
 * SetResult marks the task done and runs everything queued, once.
 */
using System;
using System.Runtime.CompilerServices;

namespace ETModel
{
    /// <summary>
    /// A task that completes once, through SetResult, and runs what awaits it then.
    /// </summary>
    public class ETTask : INotifyCompletion
    {
        private Action continuation;

        public bool IsCompleted { get; private set; }

        public void SetResult()
        {
            if (IsCompleted)
            {
                throw new InvalidOperationException("ETTask is already completed");
            }
            IsCompleted = true;
            Action action = continuation;
            // Cleared before running, so the completed task no longer holds the delegates; any
            // later OnCompleted call runs its action at once instead.
            continuation = null;
            if (action != null) action();
        }

        public ETTask GetAwaiter()
        {
            return this;
        }

        public void GetResult()
        {
        }

        public void OnCompleted(Action action)
        {
            if (IsCompleted)
            {
                action();
                return;
            }
            continuation += action;
        }
    }
}
