/*
 * Builds a panel for taking an escort task without choosing an item. Awake draws the shared
 * background first, wires the buttons, then fills the labels. InitData reads the shared panel
 * model for the taken and remaining task counts. It picks the cost shown from the first tier
 * matching the player's level. Confirm sends the get-task request with item id 0 and closes the
 * panel; the background's close callback closes it the same way.
 */
using UnityEngine;
using AllaNor;
using XLua;

[Hotfix]
public class YabiaoTaskPanelView : MonoBehaviour
{
    public Transform bg_tf;
    public UILabel title_lbl;
    public UISprite costIcon_spr;
    public UILabel costDesp_lbl;
    public UILabel timesDesp_lbl;
    public GameObject sureOpen_go;
    public GameObject showHelp_go;
    public GameObject close_go;

    private void SetBg()
    {
        // The background gets a title tip, the parent transform, OnClickClose as its close
        // callback, a style and a size of 642 by 392.
        var param = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("P&Y_T_P&14")
            , this.bg_tf, OnClickClose, PubBgPrefabType.BgType1, 642, 392);
        // The background is shown through the local message dispatcher, not built here.
        MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, param, true);
    }

    void AddUIListeners()
    {
        UIEventListener.Get(sureOpen_go).onClick = SureOpenClick;
        UIEventListener.Get(showHelp_go).onClick = ShowHelpClick;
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
        SetBg();
        AddUIListeners();
        AddListeners();

        InitData();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    void InitData()
    {
        var panelData = ModelManager.Instance.Get<DataLibrary.YabiaoTaskPanelViewData>();
        if (panelData.taskInfo != null)
        {
            // Unlike the item panel, the first number is the count already taken; taken 2 and
            // remaining 3 give 2 and 5.
            title_lbl.text = Global.GetTip("P&Y_T_P&1", panelData.taskInfo.nGetTaskNum, panelData.taskInfo.nGetTaskNum + panelData.taskInfo.nRemainGetTaskNum);
            timesDesp_lbl.text = Global.GetTip("P&Y_T_P&4", panelData.taskInfo.nGetTaskNum, panelData.taskInfo.nRemainGetTaskNum);

            var itemPublicDB = JsonDB.Get_EscortItemPublicDB(1);
            if (itemPublicDB != null)
            {
                // Same tier choice as the item panel: the first tier whose level range holds the
                // player's level, and a tier with no values leaves the cost widgets unchanged.
                for (int i = 0; i < itemPublicDB._getTaskConsume.Length; i++)
                {
                    DBReward rewardDB = itemPublicDB._getTaskConsume[i];
                    if (rewardDB._min_level <= Global.mInterClient.mMainCharacter.mLevel && rewardDB._max_level >= Global.mInterClient.mMainCharacter.mLevel)
                    {
                        if (rewardDB._value.Length == 0)
                        {
                            break;
                        }
                        costIcon_spr.spriteName = rewardDB._value[0]._value_x.ToString();
                        costDesp_lbl.text = Global.GetTip("P&Y_T_P&3", rewardDB._value[0]._value_y);

                        break;
                    }
                }
            }
        }
    }

    private void ReqGetTask()
    {
        EscortItem.C_S_GetTask msg = new EscortItem.C_S_GetTask();
        // Zero marks a request with no item chosen, unlike the item panel, which sends the
        // selected id.
        msg.nUseItemID = 0;
        Global.SendLuaMsg<EscortItem.C_S_GetTask>("EscortItem", 100, msg);
    }

    /// <summary>
    /// 手动接取任务 确认点击
    /// </summary>
    /// <param name="go"></param>
    public void SureOpenClick(GameObject go)
    {
        this.ReqGetTask();
        this.CloseClick(null);
    }

    /// <summary>
    /// 打开说明面板
    /// </summary>
    /// <param name="go"></param>
    public void ShowHelpClick(GameObject go)
    {
        Global.ShowHelp(243);
    }

    /// <summary>
    /// The default lets OnClickClose and SureOpenClick call it without a button object.
    /// </summary>
    public void CloseClick(GameObject go = null)
    {
        UIManager.GetInstance().Close("yabiaotaskpanel");
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    private void OnClickClose()
    {
        this.CloseClick(null);
    }
}
