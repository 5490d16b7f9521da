/*
 * On enable, collects every child, shrinks it to zero scale and hides it, then starts a coroutine
 * that reveals the children one at a time. Each child grows toward a uniform scale taken from
 * sizeArray at the same index, so there must be no more children than the 30 sizes. Once every
 * child has grown, the coroutine waits briefly and hides them all again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CreateRocks : MonoBehaviour {

     GameObject[] rocks;
     float[] sizeArray;

     Vector3 size;

      void OnEnable()
    {
        sizeArray = new float[] {3f,2.3f,2.3f,3.5f,2.2f,3f,2f,2f,2.1f,1.5f,1.8f,1.8f,1.6f,1.8f,1.8f,1.2f,2.3f,2f,1.4f,2f,1f,1.8f,1.5f,2.3f,1.2f,2f,1.7f,2.5f,2.3f,3.6f };

        rocks = new GameObject[this.transform.childCount];
        for (int i = 0; i < this.transform.childCount; i++)
        {
            rocks[i] = this.transform.GetChild(i).gameObject;

            rocks[i].transform.localScale = new Vector3(0, 0, 0);
            rocks[i].SetActive(false);
        }
        StartCoroutine(Create());
    }

     IEnumerator Create()
    {
        yield return  new WaitForSeconds(0.1f);
        for (int i = 0; i < rocks.Length; i++)
        {
            rocks[i].SetActive(true);
            size = new Vector3(sizeArray[i], sizeArray[i], sizeArray[i]);
            // The loop ends once the scale is within 0.01 of the target, and then the next child
            // starts.
            while (Vector3.Distance(rocks[i].transform.localScale, size) > 0.01f)
            {
                // Lerp clamps t to 1, so at 60 fps (deltaTime ≈ 0.0167, t ≈ 2.8) the target scale
                // is reached in a single frame.
                rocks[i].transform.localScale = Vector3.Lerp(rocks[i].transform.localScale, size, Time.deltaTime*170);
                yield return null;
            }
        }
        yield return new WaitForSeconds(0.2f);
        for (int i = 0; i < rocks.Length; i++)
        {
            rocks[i].SetActive(false);
        }
    }


}
