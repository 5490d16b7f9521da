/*
 * Exception that Coroutine<T> stores when a cancelled routine stops; its constructors pass the
 * message and inner exception to Exception.
 */
using System;
using UnityEngine;

public class CoroutineCancelledException : Exception
{
    public CoroutineCancelledException()
    {
    }

    public CoroutineCancelledException(string message)
        : base(message)
    {
    }

    public CoroutineCancelledException(string message, Exception inner)
        : base(message, inner)
    {
    }
}
