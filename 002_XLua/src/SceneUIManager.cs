/*
 * Keeps pooled head-name labels and speech bubbles for scene objects, keyed by the Unity instance
 * ID of each object's model GameObject. Init registers three message handlers. An update message
 * reuses or spawns a label, then sets its data and visibility. For monsters and NPCs it also reads
 * head text, height and gap from the config tables to create or refresh a bubble. An exit message
 * closes and recycles both items for an instance ID; a show message only toggles a label that
 * already exists.
 */
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// 场景内UI的管理
/// </summary>
public class SceneUIManager
{
    //场景内对象名字
    public static Dictionary<int, SceneHeadNameItemData> sceneObjHeadNames = new Dictionary<int, SceneHeadNameItemData>();
    //场景内气泡
    private static Dictionary<int, SceneHeadTalkItemData> sceneNpcHeadsTalk = new Dictionary<int, SceneHeadTalkItemData>();

    public static void Init()
    {
        AllaNor.MsgDispatch.AddListener((uint)SceneUIWindowMode.ObjectHeadInfoChange, UpdateScenePlayerHeadInfo);
        AllaNor.MsgDispatch.AddListener((uint)SceneUIWindowMode.ObjectExitWorld, DestroySceneObjectHeadInfo);
        AllaNor.MsgDispatch.AddListener((uint)SceneUIWindowMode.ScenePlayerHeadInfoShow, ShowScenePlayerHeadInfo);
    }

    /// <summary>
    /// 修改场景内对象的头顶信息
    /// </summary>
    /// <param name="param"></param>
    public static void UpdateScenePlayerHeadInfo(object param)
    {
        // The payload must hold userTempID as uint, modelTf as Transform, objectType as int and
        // show as bool; unboxing needs the exact type, so a boxed int userTempID throws here.
        Dictionary<string, object> dic = param as Dictionary<string, object>;
        uint userTempID = (uint)dic["userTempID"];
        Transform modelTf = dic["modelTf"] as Transform;
        int objectType = (int)dic["objectType"];
        bool show = (bool)dic["show"];
        int instanceID = modelTf.gameObject.GetInstanceID();

        // With no mid layer or map loaded, nothing is spawned and nothing is cached.
        if (DisplayMap.mLayerMid == null) return;

        if (Global.mInterClient.mMap == null) return;
        DisplayPixesObject tdp = DisplayMap.mLayerMid.find_object(userTempID);
        if (tdp == null)
        {
            LoggerHelper.Debug("SceneUIManager.UpdateScenePlayerHeadInfo,dpObj==null");
            return;
        }
        SceneHeadNameItemData sceneHeadNameItem = null;
        // Reusing the cached label keeps repeated updates from spawning duplicates; a null spawn
        // caches nothing, so the next update tries again.
        if (!sceneObjHeadNames.TryGetValue(instanceID, out sceneHeadNameItem))
        {
            var go = PoolManager.Instance().Spawn("SceneHeadNameItemPool", Global.uiMsgReceive.sceneUIPanel);
            if (go != null)
            {
                sceneHeadNameItem = go.GetComponent<SceneHeadNameItemData>();
                sceneObjHeadNames[instanceID] = sceneHeadNameItem;
            }
        }
        if (sceneHeadNameItem != null)
        {
            sceneHeadNameItem.SetObjectData(userTempID, modelTf, objectType);
            // Renames the label's GameObject after the display object's name.
            sceneHeadNameItem.name = tdp.mName;
            sceneHeadNameItem.SetInfoShow(show);
        }


        // The label is already updated at this point, so the early returns below only skip the
        // bubble.
        if (objectType == (int)EntityType.ENTITY_TYPE_MONSTER || objectType == (int)EntityType.ENTITY_TYPE_NPC)
        {
            string mName = "";
            string[] mTalk = null;
            int mWordHeight = 0;
            int mGap = 0;

            if (objectType == (int)EntityType.ENTITY_TYPE_MONSTER)
            {
                InterMsg.InterGhost interGhostMonster = null;
                // Ghosts are keyed by userTempID as a decimal string, e.g. 1024 becomes "1024".
                if (!Global.mInterClient.mMap.mGhosts.TryGetValue(userTempID.ToString(), out interGhostMonster))
                {
                    return;
                }

                mondefDB monsterTable = JsonDB.Get_mondefDB(interGhostMonster.mMonsterTypeID);
                if (monsterTable == null)
                {
                    LoggerHelper.Debug("monster配置表不包含:" + interGhostMonster.mMonsterTypeID);
                    return;
                }
                // A null or empty first head-text entry means no bubble; an empty array passes
                // this check.
                if (monsterTable._t_headtext.Length > 0 && string.IsNullOrEmpty(monsterTable._t_headtext[0]))
                {
                    return;
                }
                mName = monsterTable._name;
                mTalk = monsterTable._t_headtext;
                // Monster height is used as parsed, while NPC height gets 200 added, e.g. an NPC
                // _ht_high of "50" gives 250.
                mWordHeight = AFUtil.ParseInt(monsterTable._ht_high);
                mGap = AFUtil.ParseInt(monsterTable._t_gap);
            }
            else
            {
                InterMsg.InterGhost interGhostNpc = null;
                if (!Global.mInterClient.mMap.mGhosts.TryGetValue(userTempID.ToString(), out interGhostNpc))
                {
                    return;
                }
                npcdefDB npcTable = JsonDB.Get_npcdefDB(interGhostNpc.mNpcDefId);
                if (npcTable == null)
                {
                    LoggerHelper.Debug("npc配置表不包含:" + interGhostNpc.mNpcDefId);
                    return;
                }
                // NPCs also need a positive gap, so a gap of "0" skips the bubble.
                if (npcTable._t_gap.AFToFloat() <= 0f || (npcTable._t_headtext.Length > 0 && string.IsNullOrEmpty(npcTable._t_headtext[0])))
                {
                    return;
                }
                mName = npcTable._t_name;
                mTalk = npcTable._t_headtext;
                mWordHeight = npcTable._ht_high.AFToInt() + 200;
                mGap = npcTable._t_gap.AFToInt();
            }
            InitSceneNpcTalk(userTempID, modelTf, mName, mTalk, mWordHeight, mGap);
        }

    }

    /// <summary>
    /// 清除场景内对象信息
    /// </summary>
    public static void DestroySceneObjectHeadInfo(object param)
    {
        // The payload is the boxed int instance ID, matching the dictionary keys.
        int instanceID = (int)param;
        SceneHeadNameItemData sceneHeadNameItem = null;
        if (sceneObjHeadNames.TryGetValue(instanceID, out sceneHeadNameItem))
        {
            sceneHeadNameItem.OnClose();
            PoolManager.Instance().Recycle("SceneHeadNameItemPool", sceneHeadNameItem.gameObject);
        }
        // Remove runs even when nothing was found, then the bubble for the same ID is disposed.
        sceneObjHeadNames.Remove(instanceID);
        DisposeSceneNpcTalk(instanceID);
    }

    //隐藏或显示场景内对象的头顶信息
    private static void ShowScenePlayerHeadInfo(object param)
    {
        Dictionary<string, object> dic = (Dictionary<string, object>)param;
        // A payload missing either key is ignored, and no label is spawned here.
        if (dic.ContainsKey("instanceID") && dic.ContainsKey("show"))
        {
            int instanceID = (int)dic["instanceID"];
            SceneHeadNameItemData sceneHeadNameItem;
            if (sceneObjHeadNames.TryGetValue(instanceID, out sceneHeadNameItem))
            {
                bool show = (bool)dic["show"];
                sceneHeadNameItem.SetInfoShow(show);
            }
        }
    }


    /// <summary>
    /// 刷新场景内NPC的气泡
    /// <param name="userTempID">临时Id nUserTempID</param>
    /// </summary>
    static void InitSceneNpcTalk(uint userTempID, Transform modelTf,string npcName, string[] words,int wordHeight,int gap)
    {
        int instanceID = modelTf.gameObject.GetInstanceID();
        SceneHeadTalkItemData sceneHeadTalkItem = null;
        if (!sceneNpcHeadsTalk.TryGetValue(instanceID, out sceneHeadTalkItem))
        {
            var go = PoolManager.Instance().Spawn("SceneHeadTalkItemPool", Global.uiMsgReceive.sceneTalkUIPanel);
            if (go != null)
            {
                sceneHeadTalkItem = go.GetComponent<SceneHeadTalkItemData>();
                sceneNpcHeadsTalk[instanceID] = sceneHeadTalkItem;
                LoggerHelper.Debug("SceneUIManager.InitSceneNpcTalk,instanceID," + instanceID);
            }
        }
        if (sceneHeadTalkItem != null)
        {
            // An existing bubble is refreshed in place with the new words, height and gap.
            sceneHeadTalkItem.SetObjectData(userTempID, modelTf, words, wordHeight, gap);
            sceneHeadTalkItem.name = npcName;
        }
    }

    static void DisposeSceneNpcTalk(int instanceID)
    {
        // The item is closed before it goes back to the pool, then its key is dropped.
        SceneHeadTalkItemData sceneHeadTalkItem = null;
        if (sceneNpcHeadsTalk.TryGetValue(instanceID, out sceneHeadTalkItem))
        {
            sceneHeadTalkItem.OnClose();
            PoolManager.Instance().Recycle("SceneHeadTalkItemPool", sceneHeadTalkItem.gameObject);
        }
        sceneNpcHeadsTalk.Remove(instanceID);
    }
}
