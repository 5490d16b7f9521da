/*
 * Shows the equipment quality suit bonus for either character gear (type 1) or mount gear (type
 * 2), for the player's own character or for another character passed in. Awake groups every suit
 * table row by type, then by quality tier and required piece count. Init counts, per quality tier,
 * how many equipped pieces in the hardenable slots reach that tier, picks the best suit reached
 * and fills the name, attribute and next-suit labels. If no suit is reached, the lowest suit is
 * shown in the inactive colors as a goal. A coroutine started at the end of Init keeps the scroll
 * hint arrow in step with the scroll view.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

using InterMsg;

using AllaNor;


public class QualitySuitPanelView : CustomBehavior
{
    public GameObject close_go;
    public GameObject arrow_go;
    public UIScrollView panel_sv;
    public UILabel suitName_lbl;
    public UILabel attrDesp_lbl;
    public GameObject nextSuit_go;
    public UILabel nextSuitName_lbl;
    public UILabel nextAttrDesp_lbl;

    // key为品质进阶等级，key为已激活数量
    private Dictionary<int, Dictionary<int, EquipQualitySuitDB>> suitDBDic = new Dictionary<int, Dictionary<int, EquipQualitySuitDB>>();
    /// <summary>
    /// Same two-level layout as suitDBDic, filled from rows whose _type is 2; Init reads it when
    /// the requested type is 2.
    /// </summary>
    private Dictionary<int, Dictionary<int, EquipQualitySuitDB>> horseSuitDBDic = new Dictionary<int, Dictionary<int, EquipQualitySuitDB>>();

    // 处理UI里脚本监听事件
    private void AddUIListeners()
    {
        UIEventListener.Get(close_go).onClick = CloseClick;
    }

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
        InitSuitDBData();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    /// <summary>
    /// Rows with _type 1 go to suitDBDic and rows with _type 2 go to horseSuitDBDic; any other type
    /// is skipped. Two rows of the same type that share both _quality and _num make Dictionary.Add
    /// throw, so that pair must be unique within a type.
    /// </summary>
    private void InitSuitDBData()
    {
        foreach (EquipQualitySuitDB db in JsonDB.EquipQualitySuitDBDict.Values)
        {
            if (db._type == 1)
            {
                if (!suitDBDic.ContainsKey(db._quality))
                {
                    suitDBDic.Add(db._quality, new Dictionary<int, EquipQualitySuitDB>());
                }
                suitDBDic[db._quality].Add(db._num, db);
            }
            else if (db._type == 2)
            {
                if (!horseSuitDBDic.ContainsKey(db._quality))
                {
                    horseSuitDBDic.Add(db._quality, new Dictionary<int, EquipQualitySuitDB>());
                }
                horseSuitDBDic[db._quality].Add(db._num, db);
            }

        }
    }

    /// <summary>
    /// param may be null (character gear of the own character), a boxed int giving the type, or a
    /// Dictionary holding "type" (parsed from its string form) and "InterGhost" (the character
    /// whose items are read instead of the main character's). Any other param type keeps those
    /// defaults.
    /// </summary>
    public override void Init(object param)
    {
        int iType = 1;
        InterGhost mGhost = null;
        if (param != null)
        {
            if (param.GetType() == typeof(int))
            {
                iType = (int)param;
            }
            else if (param.GetType() == typeof(Dictionary<string, object>))
            {
                Dictionary<string, object> paramDic = param as Dictionary<string, object>;
                iType = int.Parse(paramDic["type"].ToString());
                mGhost = (InterGhost)paramDic["InterGhost"];
            }
        }
        EquipPublicDB equipPublicDB = JsonDB.Get_EquipPublicDB(1);
        if (equipPublicDB != null)
        {
            Dictionary<int, Dictionary<int, EquipQualitySuitDB>> tmpSuitDBDic = null;
            Dictionary<int, int> tmpSuitNumDic = new Dictionary<int, int>();
            // _canHardenPos is a ';'-separated list of item slot positions; only items in these
            // slots are counted.
            string[] itemPositionStr = equipPublicDB._canHardenPos.Split(';');
            // Type 2 reads the mount table; every other value, including unknown types, reads the
            // character table.
            if (iType == 2)
            {
                tmpSuitDBDic = horseSuitDBDic;
            }
            else
            {
                tmpSuitDBDic = suitDBDic;
            }

            // A piece counts toward a tier when its own quality is at least that tier, so one high
            // piece also counts toward every lower tier. Example: pieces of quality 3, 4 and 4
            // against tiers 3 and 4 give tmpSuitNumDic {3:3, 4:2}. A tier with no qualifying piece
            // gets no key.
            foreach (int quality in tmpSuitDBDic.Keys)
            {
                for (int i = 0; i < itemPositionStr.Length; i++)
                {
                    int pos = StringExpand.AFToInt(itemPositionStr[i], 0);
                    // A null ghost means the main character's items, otherwise the ghost's
                    // mInfoItems; both branches apply the same filter and count.
                    if (mGhost == null)
                    {
                        if (Global.mInterClient.mMainCharacter.mItems.ContainsKey(pos))
                        {
                            InterItem interItem = (InterItem)Global.mInterClient.mMainCharacter.mItems[pos];
                            // continue skips only this slot, keeping mount pieces out of the
                            // character count and the reverse. A type other than 1 or 2 applies no
                            // filter.
                            if (iType == 2)//坐骑
                            {
                                //不是马装备
                                if (!InterItemDef.IsHorseEquip(interItem._DB._item_id))
                                    continue;
                            }
                            else if (iType == 1)//人物装备
                            {
                                //如果是马装备则过滤
                                if (InterItemDef.IsHorseEquip(interItem._DB._item_id))
                                {
                                    continue;
                                }
                            }
                            if (interItem._DB._quality >= quality)
                            {
                                if (tmpSuitNumDic.ContainsKey(quality))
                                {
                                    tmpSuitNumDic[quality]++;
                                }
                                else
                                {
                                    tmpSuitNumDic.Add(quality, 1);
                                }
                            }
                        }
                    }
                    else
                    {
                        if (mGhost.mInfoItems.ContainsKey(pos))
                        {
                            InterItem interItem = (InterItem)mGhost.mInfoItems[pos];
                            if (iType == 2)//坐骑
                            {
                                //不是马装备
                                if (!InterItemDef.IsHorseEquip(interItem._DB._item_id))
                                    continue;
                            }
                            else if (iType == 1)//人物装备
                            {
                                //如果是马装备则过滤
                                if (InterItemDef.IsHorseEquip(interItem._DB._item_id))
                                {
                                    continue;
                                }
                            }
                            if (interItem._DB._quality >= quality)
                            {
                                if (tmpSuitNumDic.ContainsKey(quality))
                                {
                                    tmpSuitNumDic[quality]++;
                                }
                                else
                                {
                                    tmpSuitNumDic.Add(quality, 1);
                                }
                            }
                        }
                    }
                }
            }

            // Tiers are walked from low to high and selectDB is overwritten at each tier that
            // reaches a threshold, so the result is the largest reached _num within the highest
            // reached tier. Example: counts {3:8, 4:2} with thresholds 4 and 8 at both tiers
            // select tier 3 with 8, because tier 4 reaches neither.
            List<int> qualityKeyList = tmpSuitNumDic.Keys.ToList();
            qualityKeyList.Sort();
            EquipQualitySuitDB selectDB = null;
            int selectCount = 0;
            for (int i = 0; i < qualityKeyList.Count; i++)
            {
                int quality = qualityKeyList[i];
                if (tmpSuitDBDic.ContainsKey(quality))
                {
                    // maxActivity restarts at each tier, so within a tier the largest threshold
                    // met wins whatever order the dictionary enumerates in.
                    int maxActivity = 0;
                    foreach (EquipQualitySuitDB db in tmpSuitDBDic[quality].Values)
                    {
                        if (tmpSuitNumDic[quality] >= db._num && db._num > maxActivity)
                        {
                            selectDB = db;
                            maxActivity = db._num;
                            selectCount = tmpSuitNumDic[quality];
                        }
                    }
                }
            }
            bool isActive = true;
            // Nothing reached: the lowest tier's smallest threshold becomes an inactive goal,
            // shown with the pieces counted at that tier, or 0 if none. Reading index 0 needs at
            // least one row of the chosen type.
            if (selectDB == null)
            {
                isActive = false;
                List<int> tmpQualityKeyList = tmpSuitDBDic.Keys.ToList();
                tmpQualityKeyList.Sort();
                int quality = tmpQualityKeyList[0];
                List<int> tmpNumKeyList = tmpSuitDBDic[quality].Keys.ToList();
                tmpNumKeyList.Sort();
                if (tmpSuitNumDic.ContainsKey(quality))
                {
                    selectCount = tmpSuitNumDic[quality];
                }
                int num = tmpNumKeyList[0];
                selectDB = tmpSuitDBDic[quality][num];
            }
            if (selectDB != null)
            {
                // NGUI color tags set the active or inactive look; the text reads as name followed
                // by (counted/needed).
                suitName_lbl.text = StringHelper.BuildString(isActive ? "[E8C23E]" : "[87898F]", selectDB._suitName, " (", selectCount, "/", selectDB._num, ")", isActive ? "" : "[-]");
                string nameColor = isActive ? "[64AFF1]" : "";
                string numColor = isActive ? "[64F193]" : "";
                // An inactive suit leads with the activation hint built from _activeDesp; an
                // active suit colors each attribute name and value and closes each color with [-].
                string tmpDespStr = isActive ? "" : StringHelper.BuildString("[87898F]", Global.GetTip("P&H_S_P&2", selectDB._activeDesp), "\n");
                for (int i = 0; i < selectDB._attr.Length; i++)
                {
                    tmpDespStr = StringHelper.BuildString(tmpDespStr, nameColor, Global.GetAttributeName(selectDB._attr[i]._key), isActive ? "[-] " : " ", numColor, "+", Global.GetAttributeNum(selectDB._attr[i]._key, selectDB._attr[i]._value), isActive ? "[-]" : "", "\n");
                }
                attrDesp_lbl.text = tmpDespStr;

                // The next-suit block appears only for an active suit that names a following row
                // through _nextId.
                if (selectDB._nextId == 0 || !isActive)
                {
                    GameObjectExpand.AFHide(nextSuit_go);
                }
                else
                {
                    GameObjectExpand.AFShow(nextSuit_go);
                    EquipQualitySuitDB nextSuitDB = JsonDB.Get_EquipQualitySuitDB(selectDB._nextId);

                    // Pieces counted at the next suit's tier, or 0 when no equipped piece reached
                    // it.
                    int num = 0;
                    if (tmpSuitNumDic.ContainsKey(nextSuitDB._quality))
                    {
                        num = tmpSuitNumDic[nextSuitDB._quality];
                    }
                    nextSuitName_lbl.text = StringHelper.BuildString(nextSuitDB._suitName, " (", num, "/", nextSuitDB._num, ")");

                    string tipStr = StringHelper.BuildString(Global.GetTip("P&H_S_P&2", nextSuitDB._activeDesp), "\n");
                    for (int i = 0; i < nextSuitDB._attr.Length; i++)
                    {
                        tipStr = StringHelper.BuildString(tipStr, Global.GetAttributeName(nextSuitDB._attr[i]._key), " +", Global.GetAttributeNum(nextSuitDB._attr[i]._key, nextSuitDB._attr[i]._value), "\n");
                    }
                    nextAttrDesp_lbl.text = tipStr;
                }
            }
        }

        // The label text has just changed size, so the scroll view is moved back to its start
        // before the arrow check begins.
        panel_sv.ResetPosition();
        StartCoroutine(CheckArrow());
    }

    /// <summary>
    /// Every WaitForSeconds_03 interval the arrow is shown while the content can scroll vertically
    /// and the scrollbar is below 0.99, that is not yet at the end. The loop has no exit; Unity
    /// ends it when this GameObject is deactivated or destroyed.
    /// </summary>
    private IEnumerator CheckArrow()
    {
        while (true)
        {
            yield return WaitForSecondsCache.WaitForSeconds_03;
            if (panel_sv.shouldMoveVertically && panel_sv.verticalScrollBar.value < 0.99f)
            {
                GameObjectExpand.AFShow(arrow_go);
            }
            else
            {
                GameObjectExpand.AFHide(arrow_go);
            }
        }
    }

    public void CloseClick(GameObject go)
    {
        UIManager.GetInstance().Close("qualitysuitpanel");
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
