using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace ElteZo
{
    /// <summary>
    /// A coroutine stepped by hand: each Run advances it to its next yield. A yielded IEnumerator is
    /// entered at once, as a nested coroutine; an exception ends it and goes to the handler.
    /// </summary>
    public class Coroutine
    {
        private readonly Stack<IEnumerator> _stack = new Stack<IEnumerator>();
        private readonly EventHandler<CoroutineExceptionEventArgs> _exceptionHandler;
        private bool _running;

        /// <summary>
        /// The value of the last yield that was not an IEnumerator.
        /// </summary>
        protected object Current { get; private set; }

        public bool IsFinished { get; private set; }

        /// <summary>
        /// True between two steps: started and not finished, and not running right now.
        /// </summary>
        public bool IsSuspended
        {
            get { return !IsFinished && !_running; }
        }

        public Exception LastException { get; private set; }

        public Coroutine(IEnumerator routine, EventHandler<CoroutineExceptionEventArgs> exceptionHandler = null)
        {
            _exceptionHandler = exceptionHandler;
            if (routine != null)
                _stack.Push(routine);
            else
                IsFinished = true;
        }

        public static Coroutine StartCoroutine(IEnumerator routine, EventHandler<CoroutineExceptionEventArgs> exceptionHandler = null)
        {
            return new Coroutine(routine, exceptionHandler);
        }

        /// <summary>
        /// Runs one step: until the coroutine yields something other than an IEnumerator, or ends.
        /// </summary>
        public void Run()
        {
            if (IsFinished || _running)
                return;
            _running = true;
            try
            {
                while (_stack.Count > 0)
                {
                    IEnumerator top = _stack.Peek();
                    if (!top.MoveNext())
                    {
                        _stack.Pop();
                        continue;
                    }
                    IEnumerator nested = top.Current as IEnumerator;
                    if (nested != null)
                    {
                        _stack.Push(nested);
                        continue;
                    }
                    Current = top.Current;
                    return;
                }
                Current = null;
                IsFinished = true;
            }
            catch (Exception e)
            {
                LastException = e;
                _stack.Clear();
                Current = null;
                IsFinished = true;
                if (_exceptionHandler != null)
                    _exceptionHandler(this, new CoroutineExceptionEventArgs(e));
                else
                    Debug.LogException(e);
            }
            finally
            {
                _running = false;
            }
        }

        public void RunUntilIsFinished()
        {
            while (!IsFinished)
                Run();
        }

        public static IEnumerator WaitForNumberOfFrames(uint frames)
        {
            for (uint i = 0; i < frames; i++)
                yield return null;
        }

        /// <summary>
        /// Waits in scaled time, one yield a frame.
        /// </summary>
        public static IEnumerator WaitForSeconds(float seconds)
        {
            float end = Time.time + seconds;
            while (Time.time < end)
                yield return null;
        }
    }
}
