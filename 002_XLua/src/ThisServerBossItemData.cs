/*
 * Tab button for one boss page. SetUid stores the page id and label text, then refreshes the red
 * point. FreshSelectBg switches between the selected look and the unselected look. ClickItem
 * broadcasts the button itself for the owning panel to handle.
 */
using AllaNor;
using UnityEngine;

public class ThisServerBossItemData: MonoBehaviour
{
    public UISprite btn_spr;    //按钮背景
    public UILabel name_lbl;        //BOSS名称
    public GameObject redPoint_go; //红点

    public Color nameSelectColor;//页签选中时的文字颜色
    public Color nameUnSelectColor;//页签减选中时的文字颜色
    public GameObject line_go;//页签减选中时的分割线

    private int uid = 0;

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    private void Awake()
    {
    }
    private void OnDestroy()
    {
    }

    public void SetUid(int id,string name)
    {
        uid = id;
        name_lbl.text = name;
        FreshRedPoint();
    }

    public int GetUid()
    {
        return uid;
    }

    public void FreshSelectBg(bool isSelect)
    {
        if (isSelect)
        {
            btn_spr.alpha = 1;
            name_lbl.color = nameSelectColor;
            GameObjectExpand.AFHide(line_go);
        }
        else
        {
            // A near-zero alpha keeps the background faintly present rather than fully
            // transparent.
            btn_spr.alpha = 0.01f;
            name_lbl.color = nameUnSelectColor;
            GameObjectExpand.AFShow(line_go);
        }
    }

    public void FreshRedPoint()
    {
        // Ids of zero or below skip the lookup, so the red point keeps its current state.
        if (uid > 0)
        {
            var result = RedPointTipsData.HasRedPoint(uid);
            redPoint_go.SetActive(result);
        }
    }
    public void ClickItem()
    {
        MsgDispatch.SendMsg("ThisServerBossItemData_ClickItem", this);
    }
}
