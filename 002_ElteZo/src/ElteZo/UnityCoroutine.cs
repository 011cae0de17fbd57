using System;
using System.Collections;
using UnityEngine;

namespace ElteZo
{
    /// <summary>
    /// A Coroutine that the engine steps on a MonoBehaviour: the values it yields (WaitForSeconds,
    /// AsyncOperation, ...) are handed to the engine, which resumes it when they are done.
    /// </summary>
    public class UnityCoroutine : Coroutine
    {
        /// <summary>
        /// The engine's coroutine that drives this one; yield it to wait for the end.
        /// </summary>
        public UnityEngine.Coroutine Coroutine { get; private set; }

        public UnityCoroutine(IEnumerator routine) : base(routine)
        {
        }

        public UnityCoroutine(IEnumerator routine, EventHandler<CoroutineExceptionEventArgs> exceptionHandler) : base(routine, exceptionHandler)
        {
        }

        public static UnityCoroutine StartCoroutine(MonoBehaviour behaviour, IEnumerator routine, EventHandler<CoroutineExceptionEventArgs> exceptionHandler = null)
        {
            UnityCoroutine coroutine = new UnityCoroutine(routine, exceptionHandler);
            coroutine.Coroutine = behaviour.StartCoroutine(coroutine.Drive());
            return coroutine;
        }

        private IEnumerator Drive()
        {
            while (true)
            {
                Run();
                if (IsFinished)
                    yield break;
                yield return Current;
            }
        }

        public static void ProcessNextFrame(MonoBehaviour behaviour, Action action, int frames = 1)
        {
            StartCoroutine(behaviour, ProcessNextFrameImpl(action, frames));
        }

        public static void ProcessDelay(MonoBehaviour behaviour, float delay, Action action)
        {
            StartCoroutine(behaviour, ProcessDelayImpl(delay, action));
        }

        /// <summary>
        /// Calls func once a frame until it returns true.
        /// </summary>
        public static void ProcessUntil(MonoBehaviour behaviour, Func<bool> func)
        {
            StartCoroutine(behaviour, ProcessUntilImpl(func));
        }

        private static IEnumerator ProcessNextFrameImpl(Action action, int frames)
        {
            for (int i = 0; i < frames; i++)
                yield return null;
            action();
        }

        private static IEnumerator ProcessDelayImpl(float delay, Action action)
        {
            yield return new WaitForSeconds(delay);
            action();
        }

        private static IEnumerator ProcessUntilImpl(Func<bool> func)
        {
            while (!func())
                yield return null;
        }
    }
}
