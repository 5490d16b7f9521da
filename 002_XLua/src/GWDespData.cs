/*
 * Fills a description popup. Awake hides the select mark and registers a disconnect listener,
 * which OnDestroy removes. It also sends the shared background setup with Close as its close
 * action, loads numbered tip texts into the labels and starts a delayed pivot check. Start adds
 * the reward items of award entry 1 to the grid. NoAlertClick flips the mark and keeps
 * GWDespLogic.isPopWindow opposite to its visibility.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class GWDespData : CustomBehavior
{
    //==========================================

    public Transform bg_tf;

    public UIButton noAlert_btn;

    public GameObject select_go;

    public UIGrid reward_grid;

    public List<UILabel> descLabList = new List<UILabel>();

    //==========================================

    public void NoAlertClick()
    {
        // True when the mark is hidden. A click on a hidden mark shows it and sets isPopWindow
        // false, and a click on a shown mark hides it and sets isPopWindow true.
        var _isClose = !select_go.activeSelf;

        if (_isClose)
        {
            GameObjectExpand.AFShow(select_go);
        }
        else
        {
            GameObjectExpand.AFHide(select_go);
        }

        ModelManager.Instance.Get<LogicLibrary.GWDespLogic>().isPopWindow = !_isClose;
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    private void Awake()
    {
        Reset();

        MsgDispatch.AddListener((int)ClientMsgEvent.ClientMsgEvent_DisConnect, DisConnect);

        var param = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("Playing_instrution_tip"), bg_tf, Close,
            PubBgPrefabType.BgType1, 988, 614);
        MsgDispatch.SendMsg((int) RefreshUiMsgType.RefrshUIMsgType_PubBg, param);

        for (int i = 0; i < descLabList.Count; i++)
        {
            // Label i reads the tip key with suffix i + 1, so the first label uses the key ending
            // in 1.
            descLabList[i].text = Global.GetTip("TIP_HOTSPRINGSELECTPLAYER_gcz" + (i+1));
        }
        StartCoroutine(CheckLabPivot());
    }

    IEnumerator CheckLabPivot()
    {
        // The wait uses real time, so a zero time scale does not hold the check back; heights are
        // read 0.1 s after the texts were set.
        yield return new WaitForSecondsRealtime(0.1f);

        for (int i = 0; i < descLabList.Count; i++)
        {
            // Labels taller than 30 switch to a left pivot; shorter ones keep the pivot they had.
            if (descLabList[i].height > 30)
            {
                descLabList[i].pivot = UIWidget.Pivot.Left;
            }
        }
    }

    private void OnDestroy()
    {
        MsgDispatch.RemoveListener((int)ClientMsgEvent.ClientMsgEvent_DisConnect, DisConnect);
    }

    private void Reset()
    {
        GameObjectExpand.AFHide(select_go);
    }

    void Start()
    {
        guild_war_awardDB _award = JsonDB.Get_guild_war_awardDB(1);

        // When award entry 1 is missing, no items are created.
        if (_award!=null)
        {
            List<CommonAwardInfo> awardTemp = Global.ParseAwardMsg(_award._award_show);
            for (int i = 0; i < awardTemp.Count; i++)
            {
                var utilItemParam = UtilItemParam.BuildItemParam(
                    reward_grid.transform,
                    awardTemp[i].typeId,
                    awardTemp[i].num);

                Global.uiMsgReceive.CreatPubItem(utilItemParam);
            }
        }
    }


    void DisConnect(object param)
    {
        // This is an unboxing cast, so param must be a boxed int or it throws; any nonzero value
        // closes the window and zero keeps it open.
        int _param = (int)param;

        if (_param != 0)
        {
            Close();
        }
    }

    void Close()
    {
        UIManager.GetInstance().Close("guildwardesp");
    }
}
