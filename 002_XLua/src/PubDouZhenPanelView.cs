/*
 * Displays a list of formations built from server messages and the slots and skill of the selected
 * one. Awake registers message handlers, sends a Lua request and loads an effect. Each server
 * update merges FormationData into formationDatasDict by nId, then CreateItem refreshes the list
 * views and clicks the selected item again. ClickItem records curSelectItem, highlights it, fills
 * the slot views, sets the skill icon and swaps the background. CreateZhongItem reads
 * curSelectItem, so an item must be selected before it runs.
 */
using System.Collections.Generic;
using UnityEngine;
using Slave;
using AllaNor;

//神匠斗阵panel
public class PubDouZhenPanelView : MonoBehaviour
{
    //技能圈
    public Transform skillitem_tf;
    //上级技能
    public UISprite skillIcon_spr;
    //特效
    public Transform upItem_tf;
    public Transform rightItem_tf;
    public Transform downItem_tf;
    public Transform leftItem_tf;
    //部分
    public UIScrollView douzhen_sv;
    public UIGrid douzhen_grid;

    public UISprite Effect_spr;
    //背景图片
    public UITexture bg_tex;
    //预设
    public GameObject DouZhenItem_pre;
    public GameObject DouZhenZhong_pre;

    /// <summary>
    /// List views are reused across refreshes: entry n shows the n-th formation in the dictionary's
    /// enumeration order.
    /// </summary>
    public List<DouZhenItemView> DouZhenItem_list = new List<DouZhenItemView>();
    //阵的 可以不用对象池
    public List<DouZhenZhongItemView> DouZhenZhong_list = new List<DouZhenZhongItemView>();

    //选择的Item
    public DouZhenItemView curSelectItem;

    /// <summary>
    /// Keyed by formation nId; a later message with the same nId replaces the stored data. Nothing
    /// in this class removes entries.
    /// </summary>
    public Dictionary<int, FormationData> formationDatasDict = new Dictionary<int, FormationData>();
    /// <summary>
    /// Parents for new slot views, indexed by slot position; it must have at least as many entries
    /// as the selected formation's nSlaveId list when slot views are first created.
    /// </summary>
    public List<Transform> itemtf_list = new List<Transform>();

    ShenJiangSkillTipsView ShenJiangSkillTipsView;
    public ShenJiangSkillTipsView ShenJiangSkillTips_pre;

    /// <summary>
    /// Number of slots holding a slave id greater than zero, recounted on each CreateZhongItem call
    /// and used to choose the skill icon.
    /// </summary>
    int UpSalveNum = 0;

    private void AddUIListeners()
    {

    }

    private void AddListeners()
    {
        MsgDispatch.AddListener("ShenJiang_DouZhenOpenPanel", DouZhenPanelInfo);
        MsgDispatch.AddListener("ShenJiang_ClickDouZhenItem", ClickItem);

        //升级技能
        MsgDispatch.AddListener("UPDATE_EMBATTLE_UP_LEVEL_DATA", UpdateUpLevelInfo);
        //添加队形
        MsgDispatch.AddListener("UPDATE_FORMATION_PETJOIN", UpdatePetJoinFormation);
        //移除队形
        MsgDispatch.AddListener("UPDATE_FORMATION_PETLeave", UpdatePetLeaveFormation);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("ShenJiang_DouZhenOpenPanel", DouZhenPanelInfo);
        MsgDispatch.RemoveListener("ShenJiang_ClickDouZhenItem", ClickItem);

        //升级技能
        MsgDispatch.RemoveListener("UPDATE_EMBATTLE_UP_LEVEL_DATA", UpdateUpLevelInfo);
        //添加队形
        MsgDispatch.RemoveListener("UPDATE_FORMATION_PETJOIN", UpdatePetJoinFormation);
        //移除队形
        MsgDispatch.RemoveListener("UPDATE_FORMATION_PETLeave", UpdatePetLeaveFormation);
    }

    void Awake()
    {
        AddUIListeners();
        AddListeners();
        // Handlers are registered first, so a reply arriving through the dispatcher after this
        // request finds them attached.
        Global.mInterClient.LuaMsg("slave", 111, "");

        LoaddEffect();
    }
    private void OnDestroy()
    {
        // Removes exactly the handlers AddListeners registered, so the dispatcher keeps no
        // references to this destroyed panel.
        RemoveListeners();
    }
   
    void LoaddEffect()
    {
        Global.LoadEffect("tiansdt_effect", Effect_spr, null, true);
    }
    /// <summary>
    /// 斗阵面板信息
    /// </summary>
    /// <param name="param"></param>
    public void DouZhenPanelInfo(object param)
    {
        if (param != null)
        {
            // Keeps the scroll list drawn above this panel: a panel depth of 5 gives the scroll
            // view depth 15.
            douzhen_sv.panel.depth = GetComponent<UIPanel>().depth + 10;
            S_C_Slave_Embattle_Panel msg = param as S_C_Slave_Embattle_Panel;
            for (int i = 0; i < msg.list.Count; i++)
            {
                // Merge rule: with ids 1 and 2 stored and a message carrying 2 and 3, entry 2 is
                // replaced, 3 is added and 1 is kept.
                if (formationDatasDict.ContainsKey(msg.list[i].nId))
                {
                    formationDatasDict[msg.list[i].nId] = msg.list[i];
                }
                else
                {
                    formationDatasDict.Add(msg.list[i].nId, msg.list[i]);
                }
            }

            CreateItem();
        }
    }
    /// <summary>
    /// 创建Item
    /// </summary>
    private void CreateItem()
    {
        // The first childNum formations reuse existing views; each further formation gets a new
        // view under the grid.
        int childNum = DouZhenItem_list.Count;
        int num = 0;
        foreach (FormationData pet in formationDatasDict.Values)
        {
            if (num < childNum)
            {
                DouZhenItem_list[num].SetInfo(pet, JsonDB.Get_pet_embattleDB(pet.nId));
            }
            else
            {
                DouZhenItemView item = Global.AddWidget<DouZhenItemView>(douzhen_grid.transform, DouZhenItem_pre);
                item.SetInfo(pet, JsonDB.Get_pet_embattleDB(pet.nId));
                DouZhenItem_list.Add(item);
            }
            num++;
        }
        // The grid is laid out again so newly added views are placed.
        douzhen_grid.Reposition();
        // On the first refresh the first list item is selected, which needs at least one
        // formation; later refreshes click the current selection again so its slots and background
        // are redrawn.
        if (curSelectItem == null)
        {
            DouZhenItem_list[0].ClickDouZhenItem();
        }
        else
        {
            curSelectItem.ClickDouZhenItem();
        }
    }

    /// <summary>
    /// 创建斗阵item
    /// </summary>
    void CreateZhongItem()
    {
        int childNum = DouZhenZhong_list.Count;
        UpSalveNum = 0;
        // Slots are passed to SetInfo one-based (i + 1), together with the formation id and level.
        for (int i = 0; i < curSelectItem.GetFormationData().nSlaveId.Count; i++)
        {
            if (curSelectItem.GetFormationData().nSlaveId[i]>0)
            {
                UpSalveNum++;
            }
            if (i < childNum)
            {
                DouZhenZhong_list[i].SetInfo(curSelectItem.GetFormationData().nSlaveId[i], curSelectItem.GetFormationData().nId, i + 1, curSelectItem.GetFormationData().nLevel);
            }
            else
            {
                // A new slot view is parented under the transform for its slot position.
                DouZhenZhongItemView Zhonitem = Global.AddWidget<DouZhenZhongItemView>(itemtf_list[i], DouZhenZhong_pre);
                Zhonitem.SetInfo(curSelectItem.GetFormationData().nSlaveId[i], curSelectItem.GetFormationData().nId, i + 1, curSelectItem.GetFormationData().nLevel);
                DouZhenZhong_list.Add(Zhonitem);
            }
        }

        // The level 1 icon is shown greyed when the item level is 0 or fewer than four slots are
        // filled. Level 3 with three filled slots gives a grey level 1 icon; level 3 with four
        // filled gives the normal level 3 icon.
        if (curSelectItem.GetItemLevel() == 0 || UpSalveNum < 4)
        {
            DynamicIconAtlasManager._instance.SetSprite(DisplayGround.GetBufftriggerDB(curSelectItem.GetPet_LevelInfo()._skill_id, 1)._icon, skillIcon_spr);
            Global.SetGrey(skillIcon_spr, true);
        }
        else
        {
            DynamicIconAtlasManager._instance.SetSprite(DisplayGround.GetBufftriggerDB(curSelectItem.GetPet_LevelInfo()._skill_id, curSelectItem.GetItemLevel())._icon, skillIcon_spr);
            Global.SetGrey(skillIcon_spr, false);
        }
    }

    /// <summary>
    /// 升级信息
    /// </summary>
    /// <param name="param"></param>
    void UpdateUpLevelInfo(object param)
    {
        if (param != null)
        {
            // Same merge into formationDatasDict as DouZhenPanelInfo, using the level-up reply's
            // list.
            S_C_Slave_Up_Embattle_Level_Succ msg = param as S_C_Slave_Up_Embattle_Level_Succ;
            for (int i = 0; i < msg.list.Count; i++)
            {
                //如果斗阵存在
                if (formationDatasDict.ContainsKey(msg.list[i].nId))
                {
                    formationDatasDict[msg.list[i].nId] = msg.list[i];
                }
                else
                {
                    formationDatasDict.Add(msg.list[i].nId, msg.list[i]);
                }
            }
            CreateItem();
        }
    }
    /// <summary>
    /// 移除队形中的幻灵
    /// </summary>
    /// <param name="param"></param>
    void UpdatePetLeaveFormation(object param)
    {
        if (param != null)
        {
            S_C_Slave_Leave_Formation_Succ msg = param as S_C_Slave_Leave_Formation_Succ;
            for (int i = 0; i < msg.list.Count; i++)
            {
                if (formationDatasDict.ContainsKey(msg.list[i].nId))
                {
                    formationDatasDict[msg.list[i].nId] = msg.list[i];
                }
                else
                {
                    formationDatasDict.Add(msg.list[i].nId, msg.list[i]);
                }
            }

        }
        // Both refreshes run even when param is null; CreateZhongItem then relies on curSelectItem
        // already being set.
        CreateItem();
        CreateZhongItem();
    }

    /// <summary>
    /// 添加队形中的幻灵
    /// </summary>
    /// <param name="param"></param>
    void UpdatePetJoinFormation(object param)
    {
        if (param != null)
        {
            S_C_Slave_Join_Formation_Succ msg = param as S_C_Slave_Join_Formation_Succ;

            for (int i = 0; i < msg.list.Count; i++)
            {
                if (formationDatasDict.ContainsKey(msg.list[i].nId))
                {
                    formationDatasDict[msg.list[i].nId] = msg.list[i];
                }
                else
                {
                    formationDatasDict.Add(msg.list[i].nId, msg.list[i]);
                }
            }
        }
        // Like the leave handler, the list and the selected formation's slots are redrawn after
        // the merge.
        CreateItem();
        CreateZhongItem();
    }
    /// <summary>
    /// 技能设置
    /// </summary>
    void SetSkill()
    {

    }
    /// <summary>
    /// 点击items
    /// </summary>
    /// <param name="param"></param>
    public void ClickItem(object param)
    {
        if (param != null)
        {
            if (curSelectItem != null)
            {
                // The old selection's highlight is cleared before the reference is replaced, so
                // only one item stays highlighted.
                curSelectItem.ChangeItemBg(false);
            }
            curSelectItem = param as DouZhenItemView;
            curSelectItem.ChangeItemBg(true);
            CreateZhongItem();
            // The background name comes from the selected item's embattle config.
            ChangeTex(curSelectItem.GetPet_EmbattleDB()._texture);
        }
    }

    /// <summary>
    /// 背景轮换
    /// </summary>
    /// <param name="name"></param>
    public void ChangeTex(string name)
    {
        // The texture path is the common texture folder plus the config name.
        UITextureParam param_bg = new UITextureParam(bg_tex.gameObject)
        {
            texturePath = AssetsManager.data_CommonTexPath + name,
            texture = bg_tex,
            isMakePixelPerfect = true
        };
        UITextureManager.Instance.LoadTexture(param_bg, true);
    }
    /// <summary>
    /// 声音
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    /// <summary>
    /// 技能详细信息
    /// </summary>
    public void ClickSkillIcon()
    {
        // The tips view is created once under this panel on first use, then shown again and
        // refilled on later clicks, each time with the current item's level.
        if (this.ShenJiangSkillTipsView != null)
        {
            int level = curSelectItem.GetItemLevel();
            GameObjectExpand.AFShow(ShenJiangSkillTipsView.gameObject);
            ShenJiangSkillTipsView.SetInfo(curSelectItem.GetPet_LevelInfo(), level);
        }
        else
        {
            int level = curSelectItem.GetItemLevel();
            this.ShenJiangSkillTipsView = Global.AddWidget<ShenJiangSkillTipsView>(this.transform, ShenJiangSkillTips_pre.gameObject);
            this.ShenJiangSkillTipsView.SetInfo(curSelectItem.GetPet_LevelInfo(), level);
        }
    }
}
