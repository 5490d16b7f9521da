/*
 * Forwards a button click as a dispatched message carrying its configured suffix.
 */
using UnityEngine;
using AllaNor;

public class AFQuickButton : MonoBehaviour
{
    public string function;    // button的后缀名称

    public void OnClick()
    {
        MsgDispatch.SendMsg("AFQuickButton", function, true);
	}
}
