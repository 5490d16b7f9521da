/*
 * One tab in the task-type list. It holds a task type, shows that type's name from
 * BossTargetTaskPanelDB, toggles a badge, and swaps its sprite and label colour when selected. A
 * click broadcasts the type as "BossTargetPanelData_SelectLayerItem", which BossTargetPanelData
 * listens for to switch lists.
 */
using UnityEngine;
using AllaNor;

public class BossTargetLayerItemData : MonoBehaviour
{
    public GameObject redPoint_go;
    public UILabel layer_lbl;
    public UISprite bg_spr;
    public string selectTagSpriteName;
    public string unSelectTagSpriteName;
    public Color selectColor;
    public Color unSelectColor;

    int curTaskType = 0;
    public int TaskType
    {
        get
        {
            return curTaskType;
        }
        set
        {
            curTaskType = value;
        }
    }

    public void ItemClick()
    {
        // The payload is the type boxed as an int, which the listener unboxes.
        MsgDispatch.SendMsg("BossTargetPanelData_SelectLayerItem", curTaskType);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void InitData(int task_type)
    {
        curTaskType = task_type;
        BossTargetTaskPanelDB panelDb = JsonDB.Get_BossTargetTaskPanelDB(curTaskType);
        if (panelDb != null)
        {
            // If no row exists for the type, the label keeps its previous text.
            layer_lbl.text = panelDb._name;
        }            
    }

    public void SetRedPointState(bool flag)
    {
        redPoint_go.SetActive(flag);
    }

    public void Select(bool sel)
    {
        if (sel)
        {
            bg_spr.spriteName = selectTagSpriteName;
            layer_lbl.effectColor = selectColor;
        }
        else
        {
            bg_spr.spriteName = unSelectTagSpriteName;
            layer_lbl.effectColor = unSelectColor;
        }
    }
}
