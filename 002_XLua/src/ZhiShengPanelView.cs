/*
 * Shows a panel with a 3D model and a row of reward items, both read from the "ZhiShengUIData"
 * global config. The config is split on '#': the first part is the model instance id and the
 * second is '|'-separated "itemId;count" entries. Awake wires three buttons. Start takes a pooled
 * UI3DModel on the model sprite before loading data, because LoadDBData draws into it. Free-up
 * sends a misc message with an empty payload and closes; no-up only closes.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using AllaNor;
using XLua;

[Hotfix]
public class ZhiShengPanelView : MonoBehaviour
{
    public GameObject noUp_go;
    public GameObject freeUp_go;
    public GameObject close_go;
    public UISprite model_spr;
    public UIScrollView rewardItem_sv;
    public UIGrid rewardItem_grid;

    private UI3DModel ui3DModel;

    void AddUIListeners()
    {
        UIEventListener.Get(noUp_go).onClick = NoUpClick;
        UIEventListener.Get(freeUp_go).onClick = FreeUpClick;
        UIEventListener.Get(close_go).onClick = CloseClick;
    }

    void AddListeners()
    {
    }

    void RemoveListeners()
    {
    }

    void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    void Start()
    {
        // Must run before LoadDBData, which calls LoadOtherModel on this instance.
        this.ui3DModel = UI3DModelMgr.Pool(this.model_spr.gameObject);
        this.ui3DModel.SetRotateStatus(false);

        LoadDBData();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    void LoadDBData()
    {
        // For example "1001#2001;5|2002;1" gives model 1001 and rewards of 2001 x5 and 2002 x1.
        var tempStrs = Global.GetGlobalConfig("ZhiShengUIData").Split('#');
        // With no '#' part, neither the model nor any rewards are shown.
        if (tempStrs.Length > 1)
        {
            var sculptParam = new PlayerSculptParam();
            sculptParam.instanceID = StringExpand.AFToInt(tempStrs[0]);
            sculptParam.systemUId = 999991;
            sculptParam.defaultAni = 4;
            sculptParam.centerSprite = this.model_spr;
            this.ui3DModel.LoadOtherModel(sculptParam);

            foreach (var itemStr in tempStrs[1].Split('|'))
            {
                // Each entry needs both an id and a count separated by ';', since index 1 is read
                // without a check.
                var tempItemStrs = itemStr.Split(';');

                UtilItemParam param = new UtilItemParam();
                param.mTypeID = StringExpand.AFToInt(tempItemStrs[0]);
                param.mZipNum = StringExpand.AFToInt(tempItemStrs[1]);
                param.mParent = rewardItem_grid.transform;
                Global.uiMsgReceive.CreatPubItem(param);
                // Repositions after each item, so the grid is laid out even on the first one.
                rewardItem_grid.Reposition();
            }
            rewardItem_sv.ResetPosition();
        }
    }

    /// <summary>
    /// 放弃奖励
    /// </summary>
    /// <param name="go"></param>
    public void NoUpClick(GameObject go)
    {
        this.CloseClick(null);
    }

    /// <summary>
    /// 免费提升勤学
    /// </summary>
    /// <param name="go"></param>
    public void FreeUpClick(GameObject go)
    {
        //发送免费提升勤学消息
        Global.mInterClient.LuaMsg("misc", 127, "");
        // Closes straight after sending, without waiting for a reply.
        this.CloseClick(null);
    }

    public void CloseClick(GameObject go)
    {
        UIManager.GetInstance().Close("zhishengpanel");
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
