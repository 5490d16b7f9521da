/*
 * Keeps a static table of help requests keyed by index and, while the panel is open, mirrors it as
 * a grid of DeadHelpItem rows. The static methods update the table and broadcast add or refresh
 * messages. The open panel handles those messages through listeners registered in Awake and
 * removed in OnDestroy. Start builds rows for unexpired entries and drops expired ones. Rows
 * delete themselves through DeleteItem when their countdown ends, and the panel closes once none
 * remain.
 */
using DeadHelpSysSpace;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using XLua;

public class DeadHelpPanel : CustomBehavior
{
    //                 nIndex, playerinfo
    public static Dictionary<int, HelpPlayerData> msgDic = new Dictionary<int, HelpPlayerData>();

    [Hotfix]
    public static void AddParam(DeadHelpData data)
    {
        // A new index adds a row in the open panel; a known index replaces the data and
        // re-initialises the matching rows.
        if (!msgDic.ContainsKey(data.nIndex))
        {
            msgDic.Add(data.nIndex, data.playerInfo);
            MsgDispatch.SendMsg("DeadHelpPanel_AddParam", data, false);
        }
        else
        {
            msgDic[data.nIndex] = data.playerInfo;
            MsgDispatch.SendMsg("DeadHelpPanel_RefreshParam", data, false);
        }

    }

    [Hotfix]
    public static void DeleteParam(int index)
    {
        if (msgDic.ContainsKey(index))
        {
            msgDic.Remove(index);
        }
        else
        {
            LoggerHelper.Debug("找不到index:" + index);
        }
    }
    [Hotfix]
    public static void ClearParam()
    {
        msgDic.Clear();
    }
    [Hotfix]
    private void Awake()
    {
        MsgDispatch.AddListener("DeadHelpPanel_AddParam", OnAddParam);
        MsgDispatch.AddListener("DeadHelpPanel_RefreshParam", OnRefreshParam);

        //设置标题
        BuildPubBG();

    }

    [Hotfix]
    private void OnDestroy()
    {
        MsgDispatch.RemoveListener("DeadHelpPanel_AddParam", OnAddParam);
        MsgDispatch.RemoveListener("DeadHelpPanel_RefreshParam", OnRefreshParam);
    }
    public UnityEngine.Transform tranPubBg;
    public UIGrid rewardItemTran;
    public DeadHelpItem itemPrefab;
    public UIGrid itemGrid;
    public UIProgressBar itemBar;
    public Transform pubParent;
    List<DeadHelpItem> itemList = new List<DeadHelpItem>();

    List<int> removeIndex = new List<int>();
    [Hotfix]
    private void Start()
    {
        {
            removeIndex.Clear();
            foreach (var i in msgDic)
            {
                if (i.Value.nOsEndTime > TimerManager.GetUnixTimeStamp())
                {
                    CreateItem().Init(this, i.Key, i.Value);
                }
                else if (i.Value.nOsEndTime <= TimerManager.GetUnixTimeStamp())
                {
                    removeIndex.Add(i.Key);
                }
            }
            // Expired keys are removed after the loop, because a Dictionary cannot be changed
            // while it is being enumerated.
            for (int i = 0; i < removeIndex.Count; i++)
            {
                if (msgDic.ContainsKey(removeIndex[i]))
                {
                    msgDic.Remove(removeIndex[i]);
                }
                else
                {
                    LoggerHelper.Debug("找不到msgDic:" + removeIndex[i]);
                }
            }
            itemGrid.Reposition();
            ShowReward();
        }
    }

    [Hotfix]
    private void ShowReward()
    {
        DeadHelpSysDB alv = JsonDB.Get_DeadHelpSysDB(1);
        // The gift field of row 1 is a '|'-separated list of item type IDs; each one becomes a
        // reward icon with count 0.
        string[] sArray = StringHelper.SplitString(alv._tohelpgift, '|');//奖励物品 
        for (int i = 0; i < sArray.Length; i++)
        {
            CreateRewardItem(StringExpand.AFToInt(sArray[i]), 0);
        }
        rewardItemTran.Reposition();
    }

    [Hotfix]
    private void CreateRewardItem(int typeID, int number)
    {
        UtilItemParam itemParam = new UtilItemParam();
        itemParam.mParent = rewardItemTran.transform;
        itemParam.mLocalScale = Vector3.one;
        itemParam.mTypeID = typeID;
        itemParam.mZipNum = number;
        itemParam.ShowTag = true;
        // The icon is built by whatever handles this message, with the reward grid as its parent.
        MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, itemParam, true);
    }

    [Hotfix]
    private void OnAddParam(object param)
    {
        DeadHelpData data = (DeadHelpData)param;
        CreateItem().Init(this, data.nIndex, data.playerInfo);
        itemGrid.Reposition();
    }
    [Hotfix]
    private void OnRefreshParam(object param)
    {
        DeadHelpData data = (DeadHelpData)param;
        itemList.ForEach(x =>
        {
            if (x.GetIndex() == data.nIndex)
            {
                // Init restarts the row's countdown from the new end time.
                x.Init(this, data.nIndex, data.playerInfo);
            }

        });
    }
    [Hotfix]
    private void BuildPubBG()
    {
        // The title background is 1056 by 662 with a shield behind it, and its close action calls
        // OnClose.
        PubBgPrefabParam param = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("D_H_P_11308")/*"死亡求救"*/,
                    pubParent, OnClose, PubBgPrefabType.BgType1,
                    1056, 662);

        param.ShowBgShield = true;
        MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, param, true);
    }

    [Hotfix]
    private DeadHelpItem CreateItem()
    {
        DeadHelpItem go = Instantiate(itemPrefab);
        go.transform.parent = itemGrid.transform;
        go.transform.AFReset();
        itemList.Add(go);
        return go;
    }

    [Hotfix]
    public void DeleteItem(DeadHelpItem item)
    {
        DeleteParam(item.GetIndex());
        itemList.Remove(item);
        Destroy(item.gameObject);
        // With no rows left the panel closes itself; otherwise the grid is laid out again.
        if (itemList.Count == 0)
        {
            OnClose();
        }
        else
        {
            StartCoroutine(DelayToRepostion());
        }
    }
    [Hotfix]
    private IEnumerator DelayToRepostion()
    {
        // Destroy takes effect at the end of the frame, so waiting one frame lets the grid lay out
        // without the removed row.
        yield return 1;
        itemGrid.Reposition();
        itemBar.value = 0.001f;
    }

    [Hotfix]
    public void OnClose()
    {
        UIManager.GetInstance().Close("deadhelppanel");
    }

    [Hotfix]
    public void OnHelp()
    {
        MsgDispatch.SendMsg("PubHelp_ShowHelp", 99);
    }
}
