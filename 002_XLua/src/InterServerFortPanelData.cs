/*
 * Shows the cross-server fortress guards. Awake registers the guard message listeners, groups
 * every cross_play_guardDB row by _index into YaoSaiJsonDic, then sends a "cross_play" request
 * with code 200. A level-up message sets the prestige label and rebuilds every guard row through
 * the CreateBossMsg coroutine. For guard i, that coroutine reads the table row at the reported
 * level from the list for i + 1. A level-change message finds rows by mIndex and hands them the
 * new table row, level and exp. The listeners are removed in OnDestroy.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using ServerInfoProto;
using System;

/// <summary>
/// 跨服要塞
/// </summary>
public class InterServerFortPanelData : MonoBehaviour
{
    /// <summary>
    /// 声望兑换按钮
    /// </summary>
    public UIButton shengWang_btn;
    /// <summary>
    /// 帮助按钮
    /// </summary>
    public UIButton help_btn;
    /// <summary>
    /// 声望label
    /// </summary>
    public UILabel mShengWang_lbl;
    /// <summary>
    /// role列表父物体
    /// </summary>
    public Transform roleList_tf;

    /// <summary>
    /// 所有role的grid
    /// </summary>
    public UIGrid roleParent_grid;
    /// <summary>
    /// role预制件
    /// </summary>
    public GameObject interRoleItem_pref;

    /// <summary>
    /// Rows that exist now. A rebuild destroys them, and a level change searches them.
    /// </summary>
    List<InterRoleItemData> RoleItemDataList=new List<InterRoleItemData>();

    /// <summary>
    /// key是守卫的序号
    /// </summary>
    Dictionary<int, List<cross_play_guardDB>> YaoSaiJsonDic = new Dictionary<int, List<cross_play_guardDB>>() {
        {1,new List<cross_play_guardDB>() },
        {2,new List<cross_play_guardDB>() },
        {3,new List<cross_play_guardDB>() },
        {4,new List<cross_play_guardDB>() },
        {5,new List<cross_play_guardDB>() },
        {6,new List<cross_play_guardDB>() }
    };

    /// <summary>
    /// 加载是刷新声望
    /// </summary>
    void Awake() {
        // Listeners are added before the request below and stay until OnDestroy, even while the
        // object is inactive.
        MsgDispatch.AddListener("InterServicePanelLogic_UpdateGuardLevelUpInfo", UpdateGuardLevelUpInfo);
        MsgDispatch.AddListener("InterServicePanelLogic_UpdateGuardLevelChange", UpdateGuardLevelChange);
        LoadYaiSaoJson();
        Global.mInterClient.LuaMsg("cross_play", 200, "");
    }

    void OnDestroy() {
        MsgDispatch.RemoveListener("InterServicePanelLogic_UpdateGuardLevelUpInfo", UpdateGuardLevelUpInfo);
        MsgDispatch.RemoveListener("InterServicePanelLogic_UpdateGuardLevelChange", UpdateGuardLevelChange);
    }

    /// <summary>
    /// 获取数据
    /// </summary>
    void LoadYaiSaoJson() {
        GetYaoSaiJson();
    }

    void GetYaoSaiJson() {
        int count = 0;
        foreach (cross_play_guardDB data in JsonDB.cross_play_guardDBDict.Values) {
            count++;
            int _index = data._index;
            // Rows whose _index is 100 or more are left out. Later lookups treat a guard's level
            // as a position in its list, so list order follows the iteration order of
            // cross_play_guardDBDict.Values.
            if (_index < 100)
            {//4.7.换肤 index过滤
                YaoSaiJsonDic[_index].Add(data);
            }
        }
    }

    /// <summary>
    /// 守卫升级
    /// </summary>
    /// <param name="param"></param>
    void UpdateGuardLevelUpInfo(object param)
    {
        SC_GuardLevelUpInfo msg = param as SC_GuardLevelUpInfo;
        if (msg != null)
        {
            mShengWang_lbl.text = StringHelper.GetShortNum(msg.iPrestige);
            // Each level-up message removes the earlier rows and builds a full new set.
            StopAllCoroutines();
            foreach (InterRoleItemData roleItem in RoleItemDataList)
            {
                if (roleItem != null)
                {
                    // Destroy takes effect at the end of the frame. The list is cleared at once,
                    // so lookups see only the new rows.
                    GameObject.Destroy(roleItem.gameObject);
                }
            }
            RoleItemDataList.Clear();
            StartCoroutine(CreateBossMsg(msg));
        }
    }


    /// <summary>
    /// 守卫洗练
    /// </summary>
    /// <param name="param"></param>
    void UpdateGuardLevelChange(object param)
    {
        SC_GuardLevelChange msg = param as SC_GuardLevelChange;
        if (msg != null)
        {
            //根据索引定位
            foreach (InterRoleItemData roleItem in RoleItemDataList){
                // mIndex is a string, so it is parsed before the comparison. Every row that
                // matches is updated.
                if (AFUtil.ParseInt(roleItem.mIndex,0) == msg.iGuardIndex)
                {
                    // The table row is picked by level: guard 2 at level 3 uses
                    // YaoSaiJsonDic[2][3].
                    roleItem.GetJsonData(YaoSaiJsonDic[msg.iGuardIndex][msg.iGuardLevel], msg.iGuardLevel, msg.iGuardExp);
                }
            }
        }
    }

    /// <summary>
    /// 服务器声望改变
    /// </summary>
    /// <param name="param"></param>
    void FortressPrestigeChagne(object param)
    {
        SC_FortressPrestigeChage msg = param as SC_FortressPrestigeChage;
        if (msg != null)
        {
            mShengWang_lbl.text = StringHelper.GetShortNum(msg.iPrestige);
        }
    }

    /// <summary>
    /// 需要创建内容和 img
    /// </summary>
    void CreateRole(cross_play_guardDB json ,SC_GuardInfo GurdInfo){
        GameObject newInterRoleItem = GameObject.Instantiate(interRoleItem_pref);
        // The position and scale are reset under the grid. The grid arranges the rows once
        // CreateBossMsg finishes.
        newInterRoleItem.transform.parent = roleParent_grid.transform;
        newInterRoleItem.transform.localPosition = Vector3.zero;
        newInterRoleItem.transform.localScale = Vector3.one;
        InterRoleItemData data = newInterRoleItem.GetComponent<InterRoleItemData>();
        // Listed so later level changes and rebuilds can reach this row.
        RoleItemDataList.Add(data);
        data.GetJsonData(json, GurdInfo.iLevel, GurdInfo.iExp);
    }


    /// <summary>
    /// 创建boss内容
    /// </summary>
    /// <param name="msg"></param>
    IEnumerator CreateBossMsg(SC_GuardLevelUpInfo msg) {
        for (int i = 0; i < msg.aGuardInfos.Count; i++)
        {
            // A failure while building one guard, such as a missing table row, is logged. The loop
            // then moves on to the next guard.
            try
            {
                SC_GuardInfo data = msg.aGuardInfos[i];
                // Message position i maps to guard key i + 1, so the first guard reads
                // YaoSaiJsonDic[1].
                CreateRole(this.YaoSaiJsonDic[i + 1][data.iLevel], data);
            }
            catch (Exception e) {
                LoggerHelper.Error(e.Message);
            }
            // The coroutine waits one frame after i = 2, 4, 6 and so on. The first frame creates
            // guards 0, 1 and 2, and the next creates 3 and 4.
            if (i != 0)
            {
                if (i % 2 == 0)
                {
                    yield return 1;
                }
            }
        }
        // The grid is laid out once, after all rows exist. This line is skipped if
        // StopAllCoroutines ends the coroutine early.
        roleParent_grid.Reposition();
    }

    /// <summary>
    /// 声望兑换点击事件
    /// </summary>
    public void ShengWangClick()
    {
        SystemOpenUtil.OpenPanel(1082, null);
    }

    /// <summary>
    /// 帮助按钮点击事件
    /// </summary>
    public void HelpClick()
    {
        Global.ShowHelp(1006);
    }

    /// <summary>
    /// 关闭界面
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
