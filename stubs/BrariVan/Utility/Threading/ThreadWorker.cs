// Stand-in for the client's background worker (BrariVan.Utility.Threading): runs a piece of work on its
// own thread and signals a wait handle when it is done.
using System;
using System.Threading;

namespace BrariVan.Utility.Threading
{
    /// <summary>
    /// Work that a ThreadWorker runs.
    /// </summary>
    public interface IThreadWorkItem
    {
        void Execute();
    }

    public class ThreadWorker
    {
        private readonly IThreadWorkItem _workItem;

        public ThreadWorker(string name, IThreadWorkItem workItem)
        {
            Name = name;
            _workItem = workItem;
            Priority = ThreadPriority.Normal;
        }

        public string Name { get; private set; }

        public ThreadPriority Priority { get; set; }

        /// <summary>
        /// The exception the work ended with, or null.
        /// </summary>
        public Exception Error { get; private set; }

        /// <summary>
        /// Starts the work on a background thread; the returned handle is set when it ends.
        /// </summary>
        public WaitHandle[] StartThread()
        {
            var done = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                try
                {
                    _workItem.Execute();
                }
                catch (Exception ex)
                {
                    Error = ex;
                }
                finally
                {
                    done.Set();
                }
            });
            thread.Name = Name;
            thread.IsBackground = true;
            thread.Priority = Priority;
            thread.Start();
            return new WaitHandle[] { done };
        }
    }
}
