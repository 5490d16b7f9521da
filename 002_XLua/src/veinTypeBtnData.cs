/*
 * A tab button for a vein type. SetInfo stores the type, names the object after it and sets the
 * label. A click sends this component itself through the message dispatcher, so the listener can
 * read the type and call SetBtnState to swap the background sprite.
 */
using UnityEngine;

public class veinTypeBtnData : MonoBehaviour
{
    public GameObject redPoint_go;
    public UISprite bg_spr;
    public UILabel btnName_lbl;

    private Color selectTypeColor = AFUtil.BuildColor(255f, 254f, 239f, 255f);
    private Color unSelectTypeColor = AFUtil.BuildColor(146f, 122f, 113f, 255f);
    private string selectBtnName = "btn_jsjm_bq3";
    private string unSelectBtnName = "btn_jsjm_bq4";

    public int type = 0;

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    private void OnClickBGBtn(GameObject go)
    {
        AllaNor.MsgDispatch.SendMsg("veinTypeBtnData_Click", this, false);
    }

    private void AddClick()
    {
        // Assigning rather than adding the handler means repeated SetInfo calls keep only one
        // click handler.
        UIEventListener.Get(gameObject).onClick = OnClickBGBtn;
    }

    private void SetName(string name)
    {
        btnName_lbl.text = name;
    }

    public void SetBtnState(bool isSelect)
    {
        if (isSelect)
        {
            bg_spr.spriteName = selectBtnName;
        }
        else
        {
            bg_spr.spriteName = unSelectBtnName;
        }
    }

    public void SetInfo(int _type, string name)
    {
        // The object is named after the type, so type 3 gives "3".
        gameObject.name = _type + "";
        type = _type;

        SetName(name);
        AddClick();
    }
}
