/*
 * Holds the Inspector references for the union donation panel and forwards every event to script
 * logic by message. Awake creates LogicLibrary.UnionDonateLogic through HotInterface and then
 * passes this component in UnionDonate_Awake, so the logic can use these fields. Each click method
 * only sends its own UnionDonate_ message, and OnDestroy sends UnionDonate_OnDestroy.
 */
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class UnionDonateData : MonoBehaviour
{
    public GameObject yuanbaoDonateRedpoint_go;
    public GameObject lingPaiDonate_go;
    public Transform mObj;
    public Transform mBG;
    public List<GameObject> Arrows = new List<GameObject>();
    public List<UILabel> LevelUpLabels = new List<UILabel>();
    public List<UILabel> DonateLabels = new List<UILabel>();
    public UILabel needGoldLabel;
    public UILabel needDiamondLabel;
    public Transform needItemTran;
    public UIGrid needItemGrid;
    public GameObject ItemPrefab;
    public Transform Selected;
    public UISprite mBar;
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    void Awake()
    {
        // Creates the named logic object before this component is announced by message.
        HotInterface.InitObject("LogicLibrary.UnionDonateLogic");
        MsgDispatch.SendMsg("UnionDonate_Awake", this);
    }

    void OnDestroy()
    {
        MsgDispatch.SendMsg("UnionDonate_OnDestroy");
    }

    public void Gold_Click()
    {
        MsgDispatch.SendMsg("UnionDonate_Gold_Click");
    }

    public void Diamond_Click()
    {
        MsgDispatch.SendMsg("UnionDonate_Diamond_Click");
    }

    public void LevelUp_Click()
    {
        MsgDispatch.SendMsg("UnionDonate_LevelUp_Click");
    }

    public void GoldDonate_Click()
    {
        MsgDispatch.SendMsg("UnionDonate_GoldDonate_Click");
    }
    public void DiamondDonate_Click()
    {
        MsgDispatch.SendMsg("UnionDonate_DiamondDonate_Click");
    }

    public void Item_Click(GameObject sender)
    {
        // The only forwarder that sends data along: the clicked object.
        MsgDispatch.SendMsg("UnionDonate_Item_Click", sender);
    }

    public void ItemDonate_Click()
    {
        MsgDispatch.SendMsg("UnionDonate_ItemDonate_Click");
    }

    public void Close_Click()
    {
        MsgDispatch.SendMsg("UnionDonate_Close_Click");
    }
}
