/*
 * Drives one row of the guild skill list: it shows a skill's name, level text, icon and red point
 * using BangPaiSkillPanelLogic, and marks itself selected when the RefreshClickStateSkill message
 * carries its skill id. The message listener is added in Awake and removed in OnDestroy, while the
 * click listener is wired in Start. Clicking the row sends ClickSkillRefresh with its skill id.
 * InitShowInfo must run before RefreshInfo, because RefreshInfo relies on the skillId and
 * nInteriorLevel that InitShowInfo stores.
 */
using UnityEngine;
using LogicLibrary;
using AllaNor;

public class BpItemLView : MonoBehaviour 
{
    public UISprite redPoint_spr;
    public UITexture skillIcon_tex;
    public GameObject dragSv_go;
    public UILabel level_lbl;
    public UILabel skillName_lbl;
    public UISprite skillIcon_spr;
    public UISprite select_spr;
    /// <summary>
    /// Compared with the table's _guildStudyNeedMartialClubLv to choose the level text. It is set
    /// by InitShowInfo.
    /// </summary>
    public int nInteriorLevel =0;
    public Color selectColor;
    public Color unSelectColor;
    public GameObject SelectFlag_go;
    /// <summary>
    /// Matched against selection messages and also used as the GameObject's name.
    /// </summary>
    public int skillId = 0;

    public const string selectStr = "img_gwsj_gwd2";
    public const string UnSelectStr = "img_gwsj_gwd";

    /// <summary>
    /// The message name that RefreshClickState listens to.
    /// </summary>
    public const string refreshClickState = "RefreshClickStateSkill";
    BangPaiSkillPanelLogic panelLogic;
    guild_skillDB selfDb;

    void AddUIListeners()
    {
        UIEventListener.Get(dragSv_go).onClick = DragSvClick;
    }

    void AddListeners()
    {
        MsgDispatch.AddListener(refreshClickState, RefreshClickState);
    }

    void RemoveListeners()
    {
        MsgDispatch.RemoveListener(refreshClickState, RefreshClickState);
    }

    /// <summary>
    /// Subscribing in Awake rather than Start lets the row receive selection messages as soon as it
    /// is created.
    /// </summary>
    void Awake()
    {
        AddListeners();
    }

	// Use this for initialization
	void Start () 
    {
        AddUIListeners();
	}

	void OnDestroy()
    {
        RemoveListeners();
    }




    // 对核心的控制节点赋值
    public void InitShowInfo(UIScrollView uIScrollView, GuildSkill.GuildSkillNode skillData = null, int selectSkillId = 0 , int nInteriorLevel = 0)
    {
        // Pointing the row's UIDragScrollView at the list lets drags on the row scroll the list.
        dragSv_go.transform.GetComponent<UIDragScrollView>().scrollView = uIScrollView;
        
        skillId = skillData.nSkillId;

        this.nInteriorLevel = nInteriorLevel;

        // Runs before the table lookup, so the selection look is applied even when no table row is
        // found.
        RefreshClickState(selectSkillId);

        selfDb = GetPanelLogic().GetGuild_SkillDB(skillId, skillData.nSkillStudyLv);

        if (selfDb != null)
        {
            skillName_lbl.text = selfDb._name;

            // The requirement text shows only while the interior level is too low and the skill is
            // unlearned. For example, with 3 needed, an interior level of 2 and a study level of
            // 0, Tip_2 shows 3. With the same values but a study level of 1, Tip_1 shows 1.
            if (this.nInteriorLevel < selfDb._guildStudyNeedMartialClubLv && skillData.nSkillStudyLv <= 0)
            {
                level_lbl.text = Global.GetTip("BpSkill_Tip_2", selfDb._guildStudyNeedMartialClubLv);
            }
            else
            {
                level_lbl.text = Global.GetTip("BpSkill_Tip_1", skillData.nSkillStudyLv);
            }
            

        }

        SettingRedPointState(skillData);
        SettingSkillIcon(skillData.nSkillId, skillData.nSkillStudyLv);

        
      

        // Renames the GameObject to the skill id, so id 1005 becomes "1005".
        name = skillId.ToString();
    }

    // 刷新节点数据
    public void RefreshInfo(GuildSkill.GuildSkillNode skillData = null)
    {
        // Unlike InitShowInfo, this skips the learned-level check, so the requirement text shows
        // whenever a table row exists and the interior level is too low.
        selfDb = GetPanelLogic().GetGuild_SkillDB(skillId, skillData.nSkillStudyLv);

        if (selfDb != null && nInteriorLevel < selfDb._guildStudyNeedMartialClubLv )
        {
            level_lbl.text = Global.GetTip("BpSkill_Tip_2", selfDb._guildStudyNeedMartialClubLv);
        }
        else
        {
            level_lbl.text = Global.GetTip("BpSkill_Tip_1", skillData.nSkillStudyLv);
        }

        SettingRedPointState(skillData);
    }

    // 设置技能图片显示状态
    void SettingSkillIcon(int skillId, int skillLv)
    {
       bufftriggerDB _efficacyTable = GetPanelLogic().GetBufftriggerDB(skillId,skillLv);
       if(_efficacyTable != null)
       {
            string icon = _efficacyTable._icon ;

            // The atlas sprite is used when the atlas holds that icon name. Otherwise a texture is
            // loaded from data_GoodIconPath plus the icon name, and the sprite is cleared so that
            // only the texture shows.
            if (skillIcon_spr.atlas != null && skillIcon_spr.atlas.GetSprite(icon) != null)
           {
                skillIcon_spr.spriteName = icon;

                skillIcon_tex.gameObject.AFHide();

            }
            else
            {
                 UITextureParam param = new UITextureParam(skillIcon_tex.gameObject) ;
                 param.texturePath = AssetsManager.data_GoodIconPath + icon;
                 param.texture = skillIcon_tex;
                 UITextureManager.Instance.LoadTexture(param, true) ;

        
                 skillIcon_tex.gameObject.AFShow();
 
                 skillIcon_spr.spriteName = "";

             }
       }
       else
       {
           // When no buff trigger row exists, only the sprite is cleared and the texture's
           // visibility is left unchanged.
           skillIcon_spr.spriteName = "";
       }

       
    }

    // 设置小红点显示状态
    void SettingRedPointState(GuildSkill.GuildSkillNode skillData = null)
    {
        bool state = GetPanelLogic().GetRedPointState(skillData);

        redPoint_spr.gameObject.SetActive(state);
    }



    /// <summary>
    /// 自我点击事件
    /// </summary>
    void ClickSelf()
    {
        // Only the skill id is sent; whoever listens to ClickSkillRefresh decides the selection.
        MsgDispatch.SendMsg("ClickSkillRefresh", skillId, false);
    }

    void RefreshClickState(object param)
    {
        int selectId;

        // The payload is parsed from ToString, so both an int and a numeric string work. A
        // non-numeric payload leaves the appearance unchanged.
        if( int.TryParse(param.ToString() ,out selectId) )
        {
            // Only the row whose id matches takes the selected colour, sprite and flag; every
            // other row is reset to unselected.
            if (selectId == skillId)
            {
                skillName_lbl.color = selectColor;
                select_spr.spriteName = selectStr;
                SelectFlag_go.AFShow();
            }
            else
            {
                skillName_lbl.color = unSelectColor;
                select_spr.spriteName = UnSelectStr;
                SelectFlag_go.AFHide();
            }
        }
    }

    

    public BangPaiSkillPanelLogic GetPanelLogic()
    {
        if (panelLogic == null)
        {
            panelLogic = ModelManager.Instance.Get<BangPaiSkillPanelLogic>();
        }

        return panelLogic;
    }


// 滑动列表节点点击回调
    public void DragSvClick(GameObject go)
    {
        ClickSelf();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
