/*
 * Runs a delegate once on its own new thread and reports its status, return value and exception.
 * Start marks the task WaitingToRun and launches the thread. ThreadWork takes the sync lock, marks
 * the task Running, wakes any waiters, and then runs the delegate while still holding the lock.
 * Result readers wait on the same lock, so they get the value only after the delegate has
 * returned.
 */
using System;
using System.Threading;

namespace Scm.Common.Web
{
    public class ScmTask<T>
    {
        private readonly Func<T> task;

        private T result;
        public ScmTaskStatus Status { get; private set; }
        public bool IsFinish
        {
            get
            {
                // Only RanToCompletion and Faulted count as finished. Created, WaitingToRun and
                // Running all give false.
                switch (Status)
                {
                    case ScmTaskStatus.RanToCompletion:
                    case ScmTaskStatus.Faulted:
                        return true;
                    default:
                        return false;
                }
            }
        }

        private readonly object sync = new object();

        public T Result
        {
            get
            {
                // Monitor.Wait gives up sync until ThreadWork pulses. The reader then needs sync
                // again, which ThreadWork keeps until the delegate returns. Before Start, or after
                // a fault, this returns default(T) at once.
                lock (sync)
                {
                    while (Status == ScmTaskStatus.WaitingToRun) Monitor.Wait(sync);
                    return result;
                }
            }
        }
        public Exception Exception { get; private set; }

        public ScmTask(Func<T> task)
        {
            this.task = task;
            Status = ScmTaskStatus.Created;
        }
        public void Start()
        {
            try
            {
                Status = ScmTaskStatus.WaitingToRun;
                var thread = new Thread(ThreadWork);
                thread.Start();
            }
            catch (Exception e)
            {
                Exception = e;
                Status = ScmTaskStatus.Faulted;
            }
        }
        private void ThreadWork()
        {
            try
            {
                lock (sync)
                {
                    Status = ScmTaskStatus.Running;
                    Monitor.PulseAll(sync);
                    result = task();
                }
                // Set after the lock is released, so a Result reader can get the value just before
                // IsFinish turns true.
                Status = ScmTaskStatus.RanToCompletion;
            }
            catch (Exception e)
            {
                Exception = e;
                Status = ScmTaskStatus.Faulted;
            }
        }
    }
}
