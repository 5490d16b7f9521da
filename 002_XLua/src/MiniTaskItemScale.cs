/*
 * Shrinks a transform while it is pressed and grows it back on release or click, using two
 * coroutines that share the current scale.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;


public class MiniTaskItemScale : MonoBehaviour
{

    private float scale = 0.95f;

    public Transform tran;

    private float now = 1;

    public void OnClick()
    {
        StopCoroutine("Down");
        StopCoroutine("Up");
        StartCoroutine("Up");
    }

    public void OnPress(bool down)
    {
        if(down)
        {
            StartCoroutine("Down");
            return;
        }
        StopCoroutine("Down");
        StartCoroutine("Up");
    }

    /// <summary>
    /// Steps 0.01 per frame, so going from 1 to 0.95 takes about five frames; yielding an int just
    /// waits one frame.
    /// </summary>
    IEnumerator Down()
    {
        while (now > scale)
        {
            now -= 0.01f;
            TransformUtil.SetScale(tran, now);
            yield return 2;
        }
    }

    IEnumerator Up()
    {
        while (now < 1)
        {
            now += 0.01f;
            TransformUtil.SetScale(tran, now);
            yield return 2;
        }
    }
}
