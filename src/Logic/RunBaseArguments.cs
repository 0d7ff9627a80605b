using System;

namespace PhotoTrack.Logic
{
    /// <summary>
    /// Pairs a delegate with the arguments to call it with. It does not invoke the delegate;
    /// callers decide when and how it runs.
    /// </summary>
    internal class RunBaseArguments
    {
        private Delegate workItem;
        private object[] args;

        public RunBaseArguments(Delegate workItem, object[] args)
        {
            this.workItem = workItem;
            this.args = args;
        }

        public Delegate WorkItem
        {
            get
            {
                return this.workItem;
            }
            set
            {
                this.workItem = value;
            }
        }

        public object[] Args
        {
            get
            {
                return this.args;
            }
            set
            {
                this.args = value;
            }
        }
    }
}
