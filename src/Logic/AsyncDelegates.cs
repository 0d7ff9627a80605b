using System;

namespace PhotoTrack.Logic
{
    /// <summary>
    /// The work that Async runs on its BackgroundWorker; it gets the Async instance so it can hand
    /// steps back through RunBase.
    /// </summary>
    internal delegate void RunAsyncDelegate(Async worker);

    /// <summary>
    /// A step that Async.RunBase hands back to the thread that started the work.
    /// </summary>
    internal delegate void RunBaseDelegate();

    /// <summary>
    /// Gets the exception that ended the work of an Async run.
    /// </summary>
    internal delegate void AsyncErrorHandler(Exception e);
}
