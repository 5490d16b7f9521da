/*
 * Drives a dialog for reaching the escort car and shows a cost read from the escort settings.
 * SureClick sets the find target and sends EscortItem message 102, and GotoClick starts cross-map
 * pathfinding to the car position held in YabiaoTaskPanelViewData. Both act only when
 * escortCarStatus is 1, and every button ends by closing the panel.
 */
using DataLibrary;
using UnityEngine;

public class YabiaoFlyPanelView: MonoBehaviour
{
    public UISprite consume_spr;
    public UILabel consume_lbl;
    public GameObject sure_go;
    public GameObject goto_go;
    public GameObject cancel_go;
    public GameObject close_go;

    private void AddUIListeners()
    {
        UIEventListener.Get(sure_go).onClick = SureClick;
        UIEventListener.Get(goto_go).onClick = GotoClick;
        UIEventListener.Get(cancel_go).onClick = CancelClick;
        UIEventListener.Get(close_go).onClick = CloseClick;
    }

    /// <summary>
    /// No messages are subscribed, so both listener hooks are empty.
    /// </summary>
    private void AddListeners()
    {

    }

    private void RemoveListeners()
    {

    }

    private void Awake()
    {
        AddUIListeners();
        AddListeners();
        InitData();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    private void InitData()
    {
        EscortItemPublicDB escortItemData = JsonDB.Get_EscortItemPublicDB(1);
        if (escortItemData != null)
        {
            // Splits on semicolons, sprite name first and shown amount second, e.g. "a;20" shows
            // sprite a with label 20; with fewer than two parts the prefab defaults stay.
            string[] consume = escortItemData._fastGoToEscortCarConsume.Split(';');
            if (consume.Length > 1)
            {
                consume_spr.spriteName = consume[0];
                consume_spr.MakePixelPerfect();
                consume_lbl.text = consume[1];
            }
        }
    }

    public void SureClick(GameObject go)
    {
        if (Global.mInterClient.mMainCharacter.escortCarStatus == 1)
        {
            // Records the car id as the last find target before the request is sent.
            DisplayMap.mLastFindTargetName = Global.GetGlobalConfig("EscortCarId");
            Global.mInterClient.LuaMsg("EscortItem", 102, "");
        }

        CloseClick(null);
    }

    public void GotoClick(GameObject go)
    {
        if (Global.mInterClient.mMainCharacter.escortCarStatus == 1)
        {
            YabiaoTaskPanelViewData YabiaoData = ModelManager.Instance.Get<YabiaoTaskPanelViewData>();
            // carPos is read without a null check, so YabiaoTaskPanelViewData must already hold
            // it.
            DisplayMap.CrossAutoFindRoad(YabiaoData.carPos.sMapId, YabiaoData.carPos.x, YabiaoData.carPos.y, Global.GetGlobalConfig("EscortCarId"), 1);
        }

        CloseClick(null);
    }

    public void CancelClick(GameObject go)
    {
        CloseClick(null);
    }

    public void CloseClick(GameObject go)
    {
        UIManager.GetInstance().Close("yabiaoflypanel");
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
