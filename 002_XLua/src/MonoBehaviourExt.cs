/*
 * Starts a routine on the given component through a Coroutine<T> wrapper and returns the wrapper,
 * whose Value later gives the routine's last T yield.
 */
using System.Collections;
using UnityEngine;


public static class MonoBehaviourExt
{
    public static Coroutine<T> StartCoroutine<T>
        (this MonoBehaviour obj, IEnumerator coroutine)
    {
        var coroutineObj = new Coroutine<T>();
        coroutineObj.coroutine = obj.StartCoroutine(coroutineObj.InternalRoutine(coroutine));
        return coroutineObj;
    }
}
