/*
 * Shows one entry of a dropdown list backed by a flower_systemDB row, displaying the row's _name.
 * Clicking plays a sound and dispatches RefreshItem with the row's _item_id. It then dispatches
 * CloseXiaLaMenu and CloseChangeFriendPanel. Selection and hover only change the background alpha,
 * between 1 and 0.1.
 */
using UnityEngine;

public class XiaLaMenuItemView : MonoBehaviour
{

    public UISprite      bgKuang_spr;
    public UILabel       itemNum_lbl;


    public string hoverIntoSprName;
    public string hoverLeaveSprName;  

    public string showNumInfo = "";
    private flower_systemDB flowerDB;
    public flower_systemDB FlowerDB
    {
        get
        {
            return flowerDB;
        }
    }

    private void AddUIListeners()
    {       
        // Attached in Start. SelfClick reads flowerDB._item_id, so SetData must have given a row
        // by the time of the click.
        UIEventListener.Get(bgKuang_spr.gameObject).onClick = SelfClick;
    }

    private void AddListeners()
    {

    }

    private void RemoveListeners()
    {
    }

    private void Start()
    {
        AddUIListeners();
    }

    private void Reset()
    {
        itemNum_lbl.text = "";
    }

    public void SetData(flower_systemDB flowerDB)
    {
        // Clears the label first, so a null row leaves it empty. The null row is still stored in
        // flowerDB.
        Reset();
        this.flowerDB = flowerDB;
        if (flowerDB == null)
        {
            LoggerHelper.Debug("XiaLaMenuItemView.SetData，flower_systemDB表读取不到");
            return;
        }
        showNumInfo = flowerDB._name;       
        itemNum_lbl.text = showNumInfo;
    }


    public void SettingSelectedState(bool selectedIs = false)
    {
        // Alpha 1 marks the selected entry and 0.1 marks the others. The hover methods use the
        // same two values.
        if (selectedIs)
        {
            bgKuang_spr.color = new Color(1, 1f, 1f, 1f);
        }
        else
        {
            bgKuang_spr.color = new Color(1, 1f, 1f, 0.1f);
        }
    }

    public void SelfHoverInto()
    {
        bgKuang_spr.color = new Color(1, 1f, 1f, 1f);
    }

    public void SelfHoverLeave()
    {
        bgKuang_spr.color = new Color(1,  1f, 1f, 0.1f);
    }

    private void SelfClick(GameObject go)
    {
        PlaySound();
        // The item refresh is dispatched before the menu and panel close messages.
        AllaNor.MsgDispatch.SendMsg("RefreshItem",flowerDB._item_id);
        AllaNor.MsgDispatch.SendMsg("CloseXiaLaMenu",null);
        AllaNor.MsgDispatch.SendMsg("CloseChangeFriendPanel",null);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
