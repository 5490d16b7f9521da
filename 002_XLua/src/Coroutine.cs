/*
 * Wraps an IEnumerator so a Unity coroutine can hand back a typed result. InternalRoutine steps
 * the inner routine and keeps its last yielded value of type T. It also records any exception the
 * routine throws, and Value rethrows it.
 */
using System;
using System.Collections;
using UnityEngine;

public class Coroutine<T>
{
    private bool isCancelled = false;
    private T returnValue = default(T);
    private Exception e = null;
    public Coroutine coroutine = null;

    public T Value
    {
        get
        {
            if (e != null)
                throw e;
            return returnValue;
        }
    }
    public IEnumerator InternalRoutine(IEnumerator coroutine)
    {
        while (true)
        {
            if (isCancelled)
            {
                e = new CoroutineCancelledException();
                yield break;
            }

            try
            {
                if (!coroutine.MoveNext())
                    yield break;
            }
            catch (Exception e)
            {
                this.e = e;
                yield break;
            }
            var yielded = coroutine.Current;
            // Each yield of type T overwrites returnValue, so Value gives the last such yield, not
            // the first.
            if (yielded != null && yielded is T)
                returnValue = (T)yielded;
            yield return coroutine.Current;
        }
    }
}
