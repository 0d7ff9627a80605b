/*
 * Runs a delegate on a BackgroundWorker thread and lets that delegate send work items back through
 * ReportProgress, so they run on the thread that started the worker, such as the UI thread. An
 * exception thrown by the background delegate reaches the optional error handler when the worker
 * completes.
 */
using System.ComponentModel;

namespace PhotoTrack.Logic
{
    internal class Async
    {
        private BackgroundWorker worker;
        private AsyncErrorHandler errorHandler;

        private Async(RunAsyncDelegate doWork, AsyncErrorHandler errorHandler)
        {
            this.errorHandler = errorHandler;
            worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            worker.ProgressChanged += new ProgressChangedEventHandler(worker_ProgressChanged);
            worker.DoWork += (sender, e) =>
                {
                    doWork(this);
                };
            worker.RunWorkerAsync();
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Without a handler, an exception from doWork is dropped here.
            if (e.Error != null && errorHandler != null)
            {
                errorHandler(e.Error);
            }
        }

        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            RunBaseDelegate workItem = (RunBaseDelegate)e.UserState;
            workItem();
        }

        public void RunBase(RunBaseDelegate workItem)
        {
            // Nothing runs here: the item travels in UserState and worker_ProgressChanged calls it
            // later, so RunBase returns before the item has run. The progress value 0 carries no
            // meaning.
            worker.ReportProgress(0, workItem);
        }

        public static void Run(RunAsyncDelegate doWork)
        {
            Run(doWork, null);
        }

        public static void Run(RunAsyncDelegate doWork, AsyncErrorHandler errorHandler)
        {
            new Async(doWork, errorHandler);
        }
    }
}
