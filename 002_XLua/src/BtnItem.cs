/*
 * A button that broadcasts its stored id as MRCZ_TopButton_Click when clicked.
 */
using UnityEngine;
using AllaNor;

public class BtnItem : MonoBehaviour 
{
    public int itemID;

    public void Init(int id)
    {
        itemID = id;
    }

    public void OnClick () 
    {
        MsgDispatch.SendMsg("MRCZ_TopButton_Click", itemID, false);
    }
}
