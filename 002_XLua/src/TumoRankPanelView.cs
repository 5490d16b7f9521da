/*
 * Builds an end-of-event ranking panel. Init takes the server panel message and adds one rank row
 * per list entry. It adds a second row, under myRank_tf, for each entry whose name matches the
 * main character. If the message allows it, Init then lays out the award icons for the rank range
 * that contains that rank. Awake must run first, because it loads the config record whose award
 * strings Init reads and wires the leave button. After Init, a coroutine counts down from 30
 * seconds and then leaves and closes the panel; the leave button takes the same path at once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using XLua;

public class TumoRankPanelView : CustomBehavior
{   
    private Coroutine co;
    [DisplayName("DPS伤害排名列表")]
    public GameObject tumoRankItem_pref;
    /// <summary>
    /// Set by Init through an as-cast; CreateItem falls back to a blank own-rank row when it is
    /// null.
    /// </summary>
    private FuBenDisplayInfo.S_C_KillDevilEndPanel info;
    /// <summary>
    /// Loaded in Awake with key 1; it supplies both award strings that Init chooses between.
    /// </summary>
    private KillDevilCfgDB DB;
    /// <summary>
    /// Rank of the row whose name matches the main character. It keeps its earlier value (0 on a
    /// fresh panel) when no row matches, and CreateAward checks ranges against it.
    /// </summary>
    private int myRank;
    
    public GameObject none_go;

    public UIScrollView rank_sv;
    public Transform rank_tf;
    public Transform myRank_tf;

    public UIScrollView item_sv;
    public Transform item_tf;

    public GameObject leave_go;
    public UILabel countdown_lbl;

    public override void Init(object param)
    {
        info = param as FuBenDisplayInfo.S_C_KillDevilEndPanel;

        // CreateItem has to run before CreateAward, because it is what sets myRank.
        CreateItem();

        string awardStr = DB._rankAwards;
        // A zero kill flag swaps in the no-kill award table in place of the normal one.
        if(info.bKillFlag == 0)
        {
            awardStr = DB._noKillBossRankAwards;
        }
        if (info.nCanGetRankAwards ==  1)
        {
            CreateAward(awardStr);
        }

        if (co != null)
        {
            StopCoroutine(co);
        }
        // The countdown starts fresh on each Init, so the panel leaves by itself 30 seconds later.
        StartCoroutine(SetLeaveCountDown());
    }

    #region 创建列表

    void CreateItem()
    {
        int i = 0;
        if (info != null)
        {
            for (i = 0; i < info.list.Count; i++)
            {
                FuBenDisplayInfo.KillDevilEndPanelNode itemInfo = info.list[i];                

                //DP排名
                Global.AddWidget<tumoRankItemView>(rank_tf, tumoRankItem_pref).SetInfo(itemInfo);

                //自己的DPS排名
                if (itemInfo.sName.Equals(Global.mInterClient.mMainCharacter.mName))
                {
                    // If several rows share the character's name, each one adds an own-rank row
                    // and the last one's rank wins.
                    myRank = itemInfo.nRank;
                    Global.AddWidget<tumoRankItemView>(myRank_tf, tumoRankItem_pref).SetInfo(itemInfo);
                }              
            }
            if(info.list.Count == 0)
            {
                // An empty list still shows a blank own-rank row, made through the parameterless
                // SetInfo.
                Global.AddWidget<tumoRankItemView>(myRank_tf, tumoRankItem_pref).SetInfo();
            }
        }
        else
        {
            Global.AddWidget<tumoRankItemView>(myRank_tf, tumoRankItem_pref).SetInfo();
        }
    }
     
    void CreateAward(string awardStr)
    {
        // Award text is '#'-separated entries of the form 'min;max*items', where items are
        // '|'-separated 'typeId;count' pairs. For example, with '1;3*100;2|200;5#4;10*300;1' and
        // myRank 2, the first entry matches and two icons are shown.
        string[] awards = awardStr.Split('#');
        foreach(var award in awards)
        {
            var cacheAward = award.Split('*');
            string[] list = cacheAward[0].Split(';');
            int min = int.Parse(list[0]);
            int max = int.Parse(list[1]);
            // Ranges are inclusive at both ends, and only the first matching entry is used because
            // the method returns after it.
            if (myRank >= min && myRank <= max)
            {
                string[] itemStr = cacheAward[1].Split('|');
                for (int j =0;j < itemStr.Length;j++)
                {
                    string[] listItem = itemStr[j].Split(';');
                    var itemParm = new UtilItemParam();
                    itemParm.mParent = item_tf;
                    itemParm.mTypeID = AFUtil.ParseInt(listItem[0]);
                    itemParm.mZipNum = AFUtil.ParseInt(listItem[1]);

                    // Existing children under item_tf are reused by index before new icons are
                    // created.
                    if (j < item_tf.childCount)
                    {
                        PubItemView cacheItem = item_tf.GetChild(j).GetComponent<PubItemView>();
                        GameObjectExpand.AFShow(cacheItem.gameObject);
                        cacheItem.Create(itemParm);
                    }
                    else
                    {
                        Global.uiMsgReceive.CreatPubItem(itemParm);
                    }                   
                    item_tf.GetComponent<UIGrid>().Reposition();
                }
                return;
            }
        }
    }

    #endregion
    void OnClickLeave()
    {
        Global.mInterClient.Fly("any", 0, 0, 1, "", 10);
        UIManager.GetInstance().Close("tumorankpanel");
    }

    IEnumerator SetLeaveCountDown()
    {
        // Ticks once per second. When the count reaches zero it leaves automatically, so the loop
        // runs 30 times and the label ends showing 0.
        int num = 30;//默认30s
        while (num > 0)
        {
            yield return WaitForSecondsCache.WaitForSeconds_1;
            num--;

            if (num <= 0)
            {
                OnClickLeave();
            }
            countdown_lbl.text = num.ToString();
        }
    }
    #region UIEvent

    void AddUIListeners()
    {
        // The leave button goes through LeaveClick, which adds the click sound to the leave.
        UIEventListener.Get(leave_go).onClick = LeaveClick;
    }
    #endregion

    #region InterActive

    void AddListeners()
    {

    }
    void RemoveListeners()

    {

    }
    #endregion
    #region Mono     


    void Awake()
    {        
        DB = JsonDB.Get_KillDevilCfgDB(1);
        AddUIListeners();       
        AddListeners();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }   
    #endregion
    #region Lua
    [DoNotToLua]
    public void LeaveClick(GameObject go)
    {
        OnClickLeave();
        PlaySound();
    }
  
    [DoNotToLua]
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
