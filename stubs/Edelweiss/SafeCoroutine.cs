// Stand-in for Edelweiss.Coroutine: StartSafeCoroutine runs a coroutine on the MonoBehaviour, and an
// exception inside it (or inside a coroutine it yields) is logged and ends it, leaving the frame loop running.
using System;
using System.Collections;
using UnityEngine;

namespace Edelweiss.Coroutine
{
    public class SafeCoroutine
    {
        internal SafeCoroutine() { }
    }

    public static class SafeCoroutineExtensions
    {
        public static SafeCoroutine StartSafeCoroutine(this MonoBehaviour behaviour, IEnumerator routine)
        {
            behaviour.StartCoroutine(Guarded(routine));
            return new SafeCoroutine();
        }

        private static IEnumerator Guarded(IEnumerator routine)
        {
            while (true) {
                object current;
                try {
                    if (!routine.MoveNext())
                        yield break;
                    current = routine.Current;
                } catch (Exception e) {
                    Debug.LogError(e);
                    yield break;
                }
                IEnumerator nested = current as IEnumerator;
                yield return nested != null ? Guarded(nested) : current;
            }
        }
    }
}
