/*
 * Builds and pools the rows of a skill book scroll list. MakeItem reuses or creates a MiJiItem per
 * index and fills it from skill definitions and bag counts. The scroll position captured in Awake
 * is restored on each enable, and every pooled row is hidden on disable, so only rows requested
 * again reappear.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using Object = UnityEngine.Object;
using DG.Tweening;
using InterMsg;

public class SelectMiJiData : MonoBehaviour {

    public UIScrollView mijiSv;
    public GameObject mijiItemPre;
    private List<MiJiItem> mijiItems = new List<MiJiItem>();
    public UIGrid itemGrid;
    public Vector3 SvPos;
    public Vector2 offY;

    void Awake()
    {
        this.SvPos = this.mijiSv.transform.localPosition;
        this.offY = this.mijiSv.gameObject.GetComponent<UIPanel>().clipOffset;
    }

    public void MakeItem(int skillId, int index, string str)
    {
        // Pooled rows are reused by index, and a new row is appended at the end. So when the pool
        // is short, index must equal its count, which means indexes must arrive in order from 0.
        if (mijiItems.Count > index)
        {
            mijiItems[index].gameObject.AFShow();
        }
        else
        {
            MiJiItem item = Global.AddWidget<MiJiItem>(itemGrid.transform, this.mijiItemPre);
            mijiItems.Add(item);
        }
        // Rearranges the grid after a row is shown or added.
        itemGrid.Reposition();

        MiJiData mijiData = new MiJiData();
        mijiData.mijiicon = this.GetSkillIcon(skillId);
        mijiData.mijiName = this.GetSkillName(skillId);
        // str is the item ID as text, and int.Parse throws if it is not numeric.
        mijiData.mijinum = InterItemDef.GetItemNumInBag(int.Parse(str));
        mijiData.mijiprice = 80000;
        mijiData.skillId = skillId;
        mijiItems[index].Init(mijiData, str);
    }

    void OnEnable()
    {

        this.mijiSv.transform.localPosition = this.SvPos;
        this.mijiSv.gameObject.GetComponent<UIPanel>().clipOffset = this.offY;
    }

    void OnDisable()
    {
        for (int i = 0; i < this.mijiItems.Count; i++)
        {
            this.mijiItems[i].gameObject.AFHide();
        }
    }

    #region
    /// <summary>
    /// Both lookups scan every skill definition and return the first match, or an empty string for
    /// an unknown skill ID.
    /// </summary>
    private string GetSkillIcon(int skillID)
    {
        foreach (skilldefDB skill in SkillUtil.skillDefDicString.Values)
        {
            if (skill._skill_id == skillID)
            {
                return skill._t_icon;
            }
        }
        return string.Empty;
    }

    private string GetSkillName(int skillID)
    {
        foreach (skilldefDB skill in SkillUtil.skillDefDicString.Values)
        {
            if (skill._skill_id == skillID)
            {
                return skill._t_name;
            }
        }
        return string.Empty;
    }
    #endregion
}
