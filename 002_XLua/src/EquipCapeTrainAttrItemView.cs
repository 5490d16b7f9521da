/*
 * A single cape-training attribute row. InitData looks up a culture record by part id and level
 * and shows that level's attribute, the level against the maximum, and a progress bar. It lights a
 * red point when the bag holds enough of the record's first consume item and the level is below
 * the maximum. A click sends a message carrying this row, so the listener can read posId and level
 * from it.
 */
using UnityEngine;
using XLua;
using AllaNor;
/// <summary>
/// 装备洗练属性
/// </summary>
[Hotfix]
public class EquipCapeTrainAttrItemView : MonoBehaviour
{
    public GameObject redPoint_go;
    //显示内容的标签
    public UILabel attr_lbl;
    public UILabel level_lbl;
    public UISprite progress_spr;
    public GameObject progressBar_go;
    public GameObject itemClick_go;

    /// <summary>
    /// 部位ID
    /// </summary>
    public int posId = 0;
    /// <summary>
    /// 斗篷等级
    /// </summary>
    [HideInInspector]
    public int level = 0;

    /// <summary>
    /// These hold the first consume entry of the last record that had one; a later record without
    /// consume entries leaves them unchanged.
    /// </summary>
    int consumeId = 0;
    int needNum = 0;

    void AddUIListeners()
    {
        UIEventListener.Get(itemClick_go).onClick = ItemClick;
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

    void OnDestroy()
    {
        RemoveListeners();
    }
    /// <summary>
    /// 初始化标签信息
    /// </summary>
    /// <param name="pos_id">部位id</param>
    /// <param name="level">部位斗篷等级</param>
    public void InitData(int pos_id, int level, int max_lv)
    {
        posId = pos_id;
        this.level = level;

        // The record id is derived from part id and level. A missing record leaves the labels as
        // they were and keeps the red point hidden.
        EquipCapeCultureDB equipCapeCultureDB = JsonDB.Get_EquipCapeCultureDB(InterMsg.InterItemDef.GetCapeCulturelDBId(pos_id, level));
        bool redPointBool = false;

        if (equipCapeCultureDB != null)
        {
            // _attr_1 is split on ';' into an attribute id and a value; with fewer than two
            // fields, the text and progress display are not updated.
            string[] attrValue = equipCapeCultureDB._attr_1.Split(';');
            if (attrValue.Length > 1)
            {
                int attr = attrValue[0].AFToInt();
                int attrNum = attrValue[1].AFToInt();
                attr_lbl.text = StringHelper.BuildString(Global.GetAttributeName(attr), ": ", Global.GetAttributeNum(attr, attrNum, false));
                level_lbl.text = StringHelper.BuildString(level, "/", max_lv);
                // Float division gives the fill ratio; for example, level 3 of 10 fills 0.3 of the
                // bar.
                progress_spr.fillAmount = (float)level / (float)max_lv;
                // The marker's x is set to the filled width, e.g. 60 for a 200-wide sprite at 0.3.
                progressBar_go.transform.AFSetX(progress_spr.width * progress_spr.fillAmount);
            }

            if (equipCapeCultureDB._consume.Length > 0)
            {
                DBVector2 consume = equipCapeCultureDB._consume[0];
                this.consumeId = consume._key;
                this.needNum = consume._value;
                // With 5 needed and 5 in the bag, this is true.
                redPointBool = (InterMsg.InterItemDef.GetItemNumInBag(consumeId) >= needNum);
            }
        }

        // At the maximum level the red point stays hidden even when materials suffice.
        redPoint_go.SetActive(redPointBool && level < max_lv);
    }

    public void ItemClick(GameObject go)
    {
        // The row passes itself, so the receiver gets posId and level directly.
        MsgDispatch.SendMsg("EquipUpgradeViewData_SelectCapeCultureAttrItem", this);
    }
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
