/*
 * On enable, hides every child, then turns them on one by one, 0.05 s apart, and later hides them
 * all again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Dilie : MonoBehaviour {

    GameObject[] dilies;
    private void OnEnable()
    {

        dilies = new GameObject[this.transform.childCount];
        for (int i = 0; i < dilies.Length; i++)
        {
            dilies[i] = this.transform.GetChild(i).gameObject;
            dilies[i].SetActive(false);
        }

        StartCoroutine(CreateDilie());

    }

    IEnumerator CreateDilie()
    {
        yield return new WaitForSeconds(0.4f);
        for (int i = 0; i < dilies.Length; i++)
        {
            dilies[i].SetActive(true);

            yield return new WaitForSeconds(0.05f);


        }
        // With 10 children, the last one turns on at 0.85 s, this wait starts at 0.9 s, and all
        // children are hidden at 1.5 s.
        yield return new WaitForSeconds(0.6f);
        for (int i = 0; i < dilies.Length; i++)
        {
            dilies[i].SetActive(false);
        }
    }
}
