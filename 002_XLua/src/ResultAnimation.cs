/*
 * After Start, waits 0.1 seconds of unscaled real time, then marks the Animation clip legacy and
 * plays it.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using XLua;

public class ResultAnimation : MonoBehaviour
{
    void Start()
    {

        StartCoroutine(DelayPlayAnim());
    }
    IEnumerator DelayPlayAnim()
    {
        yield return new WaitForSecondsRealtime(0.1f);
        GetComponent<Animation>().clip.legacy = true;
        GetComponent<Animation>().Play();
    }
}
