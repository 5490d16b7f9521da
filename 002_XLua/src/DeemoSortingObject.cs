/*
 * On start, copies sortIndex into sortingOrder of the Renderer on this object; an object without a
 * Renderer is left unchanged.
 */
using UnityEngine;

public class DeemoSortingObject : MonoBehaviour {

    //这部分需要放在Layou校正之前
    public bool isAllowCustom=false;
    public int sortIndex=0;

    private int curIndex;
    private bool isChild = false;

    private Renderer r;
	// Use this for initialization
	void Start () {
        if (r == null)
        {
            this.r = this.GetComponent<Renderer>();
        }
        if (r != null)
        {
            r.sortingOrder = this.sortIndex;
        }


    }


}
