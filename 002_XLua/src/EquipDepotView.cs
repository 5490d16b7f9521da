/*
 * Connects the depot panel's Unity lifecycle, tab clicks and drag events to hot-patchable logic.
 * Awake sets up the logic object by type name, announces itself through the message dispatcher and
 * publishes itself as the static instance. Each handler calls the matching DataCallLogic delegate
 * with this view, so all behaviour lives in the delegates, and each one must be assigned before
 * its event fires.
 */
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using XLua;

[Hotfix]
public class EquipDepotView : MonoBehaviour
{
    //单例
    public static EquipDepotView instance;

    public GameObject mObj;
    public GameObject mItemPrefab;
    public GameObject bagNullItemPrefab;
    public UILabel depotNumLbl;
    public Transform mPageAnim;
    public UILabel TipLabel;
    public List<UISprite> mButtonBG = new List<UISprite>();
    public List<UILabel> mButtonFont = new List<UILabel>();
    public Transform mItemTran;
    public UIGrid itemBGGrid;
    public bool depotIsOpen;

    // 滑动
    public NGUIInfiniteScroll scroll;
    public Color SelectedButtonFont;
    public Color unSelectedButtonFont;
    public string SelectedButtonName = "img_bb_yqxz1";
    public string unSelectedButtonName = "img_bb_yqxz";
    public GameObject roleBagItem_pref;

    /// <summary>
    /// Static, so the warehouse item data is shared by every instance and outlives a destroyed
    /// panel.
    /// </summary>
    public static List<BagItemParam> warehouseParamList = new List<BagItemParam>();

    public DataCallLogic LogicStart;
    public DataCallLogic LogicOnDestroy;

    // 点击
    public DataCallLogic LogicClick_All;
    public DataCallLogic LogicClick_Equip;
    public DataCallLogic LogicClick_Item;
    public DataCallLogic LogicClick_BaoXiang;
    public DataCallLogic LogicClick_Refresh;
    public DataCallLogic LogicClick_Locked;

    // 拖拽
    public DataCallLogic LogicDragStart;
    public DataCallLogic LogicDragEnd;

    // Use this for initialization
    void Awake()
    {
        HotInterface.InitObject("LogicLibrary.EquipDepotLogic");
        // 发送完成初始化的消息(查看框架发送消息的项目，已经有对应的方法)
        AllaNor.MsgDispatch.SendMsg("EquipDepot_Awake", this, true);
        instance = this;
    }

    void Start()
    {
        LogicStart(this);
    }

    void OnDestroy()
    {
        // Runs the logic before clearing instance, so teardown code can still reach the panel
        // through the static field.
        LogicOnDestroy(this);
        instance = null;
    }

    public void Click_All()
    {
        LogicClick_All(this);
    }

    public void Click_Equip()
    {
        LogicClick_Equip(this);
    }

    public void Click_Item()
    {
        LogicClick_Item(this);
    }

    public void Click_BaoXiang()
    {
        LogicClick_BaoXiang(this);
    }

    public void Click_Refresh()
    {
        LogicClick_Refresh(this);
    }

    public void Click_Locked()
    {
        LogicClick_Locked(this);
    }

    public void DragStart()
    {
        LogicDragStart(this);
    }

    public void DragEnd()
    {
        LogicDragEnd(this);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
