/*
 * Places a level label 200 units below the anchor's height. Once MoveOver is called, the label
 * fades by 0.2 alpha per frame and destroys its object. Getnameandpos is a plain holder for a
 * name, an x/y position and a state, with both strings starting empty.
 */
using UnityEngine;
using System.Collections;

public class ShenShiZhiTaLevel : MonoBehaviour
{
    public Transform Anchor;
    public UILabel _Label;

    // Use this for initialization
    void Start()
    {
        float _y = Anchor.localPosition.y;
        transform.localPosition = new Vector3(0,_y-200, 0);
    }

    public void MoveOver()
    {
        StartCoroutine(FadeOut());
    }

    IEnumerator FadeOut()
    {
        while (true)
        {
            // Starting from an alpha of 1, the label reaches the 0.2 threshold after about four
            // frames and is then destroyed.
            _Label.alpha -= 0.2f;
            if (_Label.alpha <= 0.2f)
            {
                GameObject.Destroy(this.gameObject);
                yield return null;
                yield break;
            }
            yield return null;
        }
    }
}
public class Getnameandpos
{
    public string name;
    public float xpos;
    public float ypos;
    public string state;
    public Getnameandpos()
    {
        name = "";
        state = "";
    }
}
