/*
 * Carries an exception raised inside a coroutine to event handlers, exposing it read-only.
 */
using System;

namespace ElteZo
{
    public class CoroutineExceptionEventArgs : EventArgs
    {
        public Exception Exception
        {
            get;
            private set;
        }

        public CoroutineExceptionEventArgs(Exception exception)
        {
            this.Exception = exception;
        }
    }
}
