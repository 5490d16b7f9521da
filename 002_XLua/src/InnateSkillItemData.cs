/*
 * Displays one innate skill slot: icon, name and a current/max level label, greyed until server
 * data marks it unlocked, plus a red point when an upgrade looks possible. SetDBInfo seeds the
 * slot from a base bufftriggerDB row and scans the following ids to find the max level. Each
 * UpdateServerInfo then applies a GeniusNode, plays an upgrade effect when the level rose, swaps
 * _currentDb to the row for the new level and refreshes the red point. Clicks go to a callback set
 * through SetClickAction, which receives this item.
 */
using genius;
using AllaNor;
using UnityEngine;

public class InnateSkillItemData : MonoBehaviour
{
    public UISprite _icon;
    public UILabel _level;
    public UILabel _name;
    
    public bufftriggerDB _currentDb;

    public buff_tlakDB _currentTlakDB;

    public GeniusNode _currentGeniusNode;

    public GameObject _bgGo;

    /// <summary>
    /// Set true by UpdateServerInfo and not reset anywhere in this class; until then
    /// FreshRedPoint_Add keeps the red point off.
    /// </summary>
    public bool isUnlock = false;

    /// <summary>
    /// Highest _buff_level found by SetDBInfo; it is the denominator of the level label.
    /// </summary>
    private int maxLv = 0;

    /// <summary>
    /// Filled by the effect's load callback; once set, later level-ups replay it through AFHideShow
    /// instead of loading it again.
    /// </summary>
    private GameObject upEffect = null;

    public GameObject redPoint_go;

    public void SetRedPoint(bool isAcitve)
    {
        redPoint_go.SetActive(isAcitve);
    }

    public bool GetRedPointActive()
    {
        return redPoint_go.activeSelf;
    }

    private void Awake()
    {
        // The slot starts grey and without a red point until server data unlocks it.
        SetGary(true);
        SetRedPoint(false);
    }

    public void SetDBInfo(bufftriggerDB param)
    {
        _currentDb = param;
        _currentTlakDB = JsonDB.Get_buff_tlakDB(_currentDb._buff_type_id);

        _icon.spriteName = _currentDb._icon;
        var id = _currentDb._id;
        maxLv = _currentDb._buff_level;
        // Walks the ids after the base row, taking each found row's _buff_level, and stops at the
        // first missing id or after 99 lookups. For example, base id 500 with rows 501 and 502 but
        // no 503 leaves maxLv as row 502's level.
        for (int i = 1; i < 100; i++)
        {
            var db = JsonDB.Get_bufftriggerDB(id + i);
            if (db == null)
                break;
            else
            {
                maxLv = db._buff_level;
            }
        }
        // Before any server data arrives, the label reads zero over the max, e.g. "0/5".
        _level.text = StringHelper.BuildString("0/", maxLv);
        _name.text = _currentDb._name;
    }

    public void UpdateServerInfo(GeniusNode param)
    {
        if (_currentGeniusNode != null)
        {
            // The first node only records state. A later update plays the effect only when the
            // previous node had a positive buff type and the new level is higher.
            if (_currentGeniusNode.nBuffTypeID > 0 && _currentGeniusNode.nLevel < param.nLevel)
            {
                if(upEffect != null)
                {
                    upEffect.AFHideShow();
                }
                else
                {
                    UIEffectParam uiEffectParam = new UIEffectParam();
                    uiEffectParam.effectName = "upskill_effect";
                    uiEffectParam.parentTf = _icon.transform;
                    uiEffectParam.loadDoneAction = (GameObject go) =>
                    {
                        upEffect = go;
                    };
                    UIEffectManager.Instance.LoadUIEffect(uiEffectParam);
                }
            }           
        }
        _currentGeniusNode = param;
        isUnlock = true;
        SetGary(false);
        _level.text = StringHelper.BuildString(_currentGeniusNode.nLevel, "/", maxLv);

        // From here on _currentDb is the row for the current level, not the base row, and
        // FreshRedPoint_Add checks its consume and next-level data. If no row matches, _currentDb
        // is null and the red-point refresh returns early.
        _currentDb = DisplayGround.GetBufftriggerDB(_currentGeniusNode.nBuffTypeID, _currentGeniusNode.nLevel);

        FreshRedPoint_Add();
    }

    public void CallClickItem()
    {
        ClickItem(gameObject);
    }

    DataCallLogic clickInnateAction;

    void ClickItem(GameObject param)
    {
        if (clickInnateAction != null)
        {
            // The item passes itself, so the listener can tell which slot was clicked; with no
            // action set, a click does nothing.
            clickInnateAction.Invoke(this);
        }
    }

    public void SetClickAction(DataCallLogic clickaction)
    {
        clickInnateAction = clickaction;
    }

    void SetGary(bool isgary)
    {       
        Global.SetGrey(_icon, isgary);
    }

    public void FreshRedPoint_Add()
    {
        // If either table row is missing, the red point keeps whatever state it had.
        if (_currentDb == null || _currentTlakDB == null)
        {
            return;
        }

        var active = true;
        if (!isUnlock)
        {
            active = false;
        }
        else
        {

            // Only the first consume entry is checked. An item id missing from mItemDesp2 is only
            // logged at debug level and does not clear the red point.
            if (_currentDb._consume.Length > 0)
            {
                var key = _currentDb._consume[0]._key;
                var value = _currentDb._consume[0]._value;
                if (InterClient.mItemDesp2.ContainsKey(key))
                {
                    if (InterMsg.InterItemDef.GetItemNumInBag(key) < value)
                    {
                        active = false;
                    }
                }
                else
                {
                    LoggerHelper.Debug("物品表未找到id为 " + key + " 的物品");
                }
            }

            // _if_open is read by position. Entry 0's key is compared with the character's reborn
            // level, and entry 1 gives a skill key and required level. The skill rule is checked
            // only when entry 0's key is 0.
            var level_need_key = _currentTlakDB._if_open[0]._key;
            var level_need_value = _currentTlakDB._if_open[0]._value;

            var skill_id_need_key = _currentTlakDB._if_open[1]._key;
            var skill_id_need_value = _currentTlakDB._if_open[1]._value;

            if (level_need_key != 0)
            {
                //需要的境界
                if (Global.mInterClient.mMainCharacter.mRebornLevel < level_need_key)
                {
                    active = false;
                }
            }
            else if (skill_id_need_key != 0)
            {
                //需要的技能
                InnateSkillPanelData panelData = GetComponentInParent<InnateSkillPanelData>();
                // With no parent panel, or a skill absent from its cache, the red point is not
                // blocked; only a cached level below the required value clears it.
                if (panelData != null && panelData.cacheInnateSkillsLv.ContainsKey(skill_id_need_key)
                    && panelData.cacheInnateSkillsLv[skill_id_need_key] < skill_id_need_value)
                {
                    active = false;
                }
            }

            // With no row for _buff_level + 1 there is nothing to upgrade to, so the red point
            // stays off.
            if (DisplayGround.GetBufftriggerDB(_currentDb._buff_type_id, _currentDb._buff_level + 1) == null)
            {
                active = false;
            }
        }
        SetRedPoint(active);
    }
}
