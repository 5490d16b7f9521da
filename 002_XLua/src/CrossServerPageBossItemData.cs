/*
 * Shows one page tab of the cross-server boss window. SetUid stores the tab's id and label and
 * refreshes its red point from RedPointTipsData, FreshSelectBg switches between selected and
 * unselected looks, and ClickItem broadcasts the tab through MsgDispatch.
 */
using UnityEngine;
using AllaNor;
using XLua;

[HotFix]
public class CrossServerPageBossItemData : MonoBehaviour
{
    public UISprite btn_spr;
    public UILabel name_lbl;
    public GameObject redPoint_go;
    public GameObject line_go;
    public Color nameSelectColor;
    public Color nameUnSelectColor;
    /// <summary>
    /// Stays -1 until SetUid runs; FreshRedPoint skips uids of 0 or below, leaving the red point
    /// unchanged.
    /// </summary>
    private int uid = -1;

    /// <summary>
    /// 播放音效
    /// </summary>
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

    public void SetUid(int id, string name)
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
            line_go.AFHide();
        }
        else
        {
            // Unselected tabs keep the button sprite nearly transparent and show the divider line.
            btn_spr.alpha = 0.01f;
            name_lbl.color = nameUnSelectColor;
            line_go.AFShow();
        }
    }

    public void FreshRedPoint()
    {
        if (uid > 0)
        {
            bool isShow = RedPointTipsData.HasRedPoint(uid);
            redPoint_go.SetActive(isShow);
        }
    }

    public void ClickItem()
    {
        // CrossServerPageBossPanelData listens for this name and treats the argument as the
        // clicked tab.
        AllaNor.MsgDispatch.SendMsg("CrossServerPageBossItemData_ClickItem", this);
    }
}
