/*
 * Sets up the UIScrollBar on the same object in Start and lets callers move it back to its start.
 */
using UnityEngine;

public class FriendsScroll : MonoBehaviour
{
    private UIScrollBar Scroll;

    void Start ()
	{
		Scroll = GetComponent<UIScrollBar> ();
		Scroll.barSize = 0.14286f;
		Scroll.Karl_IsChange = true;
		Scroll.foregroundWidget.transform.localScale = Vector3.one;
	}

    public void ReSetBarValue()
    {
        // Scroll stays null until Start runs, so a reset requested before then does nothing.
        if(Scroll!=null)
        {
            Scroll.value = 0;
        }
    }
}
