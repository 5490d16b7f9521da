/*
 * Shows one entry in a list of group challenges and sends the challenge request for it.
 * ZuDuiPanelData.CreateItem calls GetServerData and then GetData, which fill the counts, labels,
 * level tip, awards and background. Clicking the entry passes it to the owning panel through
 * ItemSelectClick. The panel then reads mfreetime, mheaptime and awardInfo, and binds
 * TiaoZhan_Click and CreateTeam to its own buttons. Two group messages keep mGroupType current,
 * and TiaoZhan_Click compares it with the entry's small type.
 */
using UnityEngine;
using System.Collections.Generic;
using Zdfb;
using ProtoBuf;
using LogicLibrary;
using AllaNor;

public class ZuDuiItemData : MonoBehaviour
{
    public void ItemButtonClick()
    {
        // Needs GetData to have run first, because mTarget is assigned only there.
        mTarget.ItemSelectClick(this);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public UITexture bg_tex;
    public UIButton itemButton_btn;
    public UILabel needlevel_lbl;
    public UILabel mName;
    public UILabel mPower;
    public GameObject mRedPoint_go;
    public GameObject LevelTip;
    public GameObject select;

    /// <summary>
    /// SetAwards replaces this list as a whole. The panel passes it straight to its award grid.
    /// </summary>
    public List<CommonAwardInfo> awardInfo = new List<CommonAwardInfo>();

    public int mIndex = 0;
    private ZuDuiPanelData mTarget = null;

    private void Awake()
    {
        // The selection marker starts hidden. Highlighting is done by the panel through bg_tex
        // colour.
        GameObjectExpand.AFHide(select);
        if (logic == null)
        {
            logic = ModelManager.Instance.Get<ExperiencePanelLogic>();
        }
        MsgDispatch.AddListener((int)InterMsgType.eGroupMsgSetGet, GetGroupType);
        MsgDispatch.AddListener((int)InterMsgType.eGroupMsgGroupSetGetInfo, Group_GET_SET_INFO);
        // Called once directly, so group settings are requested at creation without waiting for a
        // dispatched message.
        GetGroupType();
    }

    private void OnDestroy()
    {
        // Removes the same two registrations made in Awake, so the dispatcher stops calling into a
        // destroyed component.
        MsgDispatch.RemoveListener((int)InterMsgType.eGroupMsgSetGet, GetGroupType);
        MsgDispatch.RemoveListener((int)InterMsgType.eGroupMsgGroupSetGetInfo, Group_GET_SET_INFO);
    }


    /// <summary>
    /// The parameter is ignored. Its default lets Awake call this directly and also lets it serve
    /// as a listener. It sends a request only when a client exists and the player is in a team.
    /// </summary>
    private void GetGroupType(object param = null)
    {
        if (Global.mInterClient != null)
        {
            if (InterMsg.InterGroupMember.hasTeam())
            {
                Global.mInterClient.ReqGroupSet();
            }
        }
    }

    private void Group_GET_SET_INFO(object param)
    {
        // The cast yields null for any other type. A null param, a missing "groupType" key or a
        // non-int value therefore throws.
        Dictionary<object, object> paramDict = param as Dictionary<object, object>;
        mGroupType = (int)paramDict["groupType"];
    }

    public void GetData(zdfb_configDB data, ZuDuiPanelData target, int index)
    {
        mTarget = target;
        mIndex = index;
        mname = data._name;
        id = data._id.ToString();

        var needlv = data._need_level;
        // Red when the required level is above the character's level. For example, a requirement
        // of 50 at level 40 shows red text and LevelTip, while level 50 shows neither.
        needlevel_lbl.color = data._need_level > Global.mInterClient.mMainCharacter.mLevel ? AFUtil.BuildColor(252, 51, 24, 255) : AFUtil.BuildColor(254, 244, 224, 255);
        needlevel_lbl.text = Global.GetTotalLevelString(data._need_level, true);
        if (Global.mInterClient.mMainCharacter.mLevel < needlv)
        {
            GameObjectExpand.AFShow(LevelTip);
        }
        else
        {
            GameObjectExpand.AFHide(LevelTip);
        }
        mName.text = mname;
        string str = Global.GetTip("S_DO_7");
        type_lbl.text = StringHelper.BuildString(str, Global.GetJobAttackType(Global.mInterClient.mMainCharacter.mJob), "：");
        mPower.text = data._recommend_power.ToString();
        int awards = data._front_awards;
        SetAwards(awards);
        mSmall_type = data._small_type;
        SetBG(data._pic);
    }

    /// <summary>
    /// A null or empty name keeps the texture already on bg_tex. This matters because the panel
    /// reuses items across refreshes.
    /// </summary>
    void SetBG(string picName)
    {
        if (!string.IsNullOrEmpty(picName))
        {
            UITextureParam param = new UITextureParam(bg_tex.gameObject);
            param.texturePath = AssetsManager.data_CommonTexPath + picName;
            param.texture = bg_tex;
            param.isMakePixelPerfect = true;
            UITextureManager.Instance.LoadTexture(param);
        }
    }

    /// <summary>
    /// Only five keys are read, and each must be present or the indexer throws. Any bPass above 0
    /// counts as passed.
    /// </summary>
    public void GetServerData(Dictionary<string, int> paramData)
    {
        state = paramData["state"];
        mfreetime = paramData["mFree"];
        // The panel fills this key from its shared windowparam[1], so every entry gets the same
        // help count.
        mheaptime = paramData["windowparam_helptime"];
        mPrice = paramData["mPrice"];
        pass = paramData["bPass"] > 0;
    }

    public void TiaoZhan_Click()
    {
        if (InterMsg.InterGroupMember.hasTeam())
        {
            if (InterMsg.InterGroupMember.mIsCommder())
            {
                string activityName = InterMsg.InterGroupMember.ActivityName(mSmall_type, false);
                int limitLevel = InterMsg.InterGroupMember.LimitLevel(mSmall_type);
                // Stays 0 when the client or character is missing, so any limit above 0 blocks the
                // challenge.
                int mlevel = 0;
                if (Global.mInterClient != null && Global.mInterClient.mMainCharacter != null)
                {
                    mlevel = Global.mInterClient.mMainCharacter.mLevel;
                }
                if (mlevel >= limitLevel)
                {
                    // Both outcomes send the same message with this entry's id and set the panel's
                    // mSmall_type. ChangeGroupType only does the two steps in the opposite order.
                    if (mGroupType == mSmall_type)
                    {
                        Global.mInterClient.LuaMsg("zdfb", 400, id);
                        mTarget.mSmall_type = mSmall_type;
                    }
                    else
                    {
                        ChangeGroupType();
                    }
                    
                }
                else
                {
                    Global.Alert(Global.GetTip("J_X_B_D_11587", Global.GetTotalLevelString(limitLevel, true), activityName));
                }
            }
            else
            {
                Global.Alert(Global.GetTip("J_X_B_D_11588"));
            }
        }
        else
        {
            ChangeGroupType();
        }
    }

    private void SetAwards(int awatdsData)
    {
        awardInfo = Global.ParseAwardMsg(awatdsData);
    }

    private void ChangeGroupType()
    {
        // The panel later uses this value to open the team when a no-group flag arrives.
        mTarget.mSmall_type = mSmall_type;
        Global.mInterClient.LuaMsg("zdfb", 400, id);
    }

    /// <summary>
    /// typeid is the panel's selectTypeId, passed in through TeamButtonClick. It is stored before
    /// the panel opens with this entry's small type.
    /// </summary>
    public void CreateTeam(int typeid)
    {
        UIMsgReceive.instance.mAutoGroupTypeID = typeid;
        SystemOpenUtil.OpenPanel(998,mSmall_type);
    }

    void BuyPanel()
    {
        TipParam param = new TipParam();
        // Fills the tip with the free count, help count and price. The left button sends message
        // 300 and the right sends 400 for this entry's id.
        param.Text = Global.GetTip("TIP_ANCIENTBLOOD_BUYTIMES", mfreetime, mheaptime, mPrice);

        param.LButtonFont = Global.GetTip("Z_D_I_D_11656");
        param.RButtonFont = Global.GetTip("Z_D_I_D_11657");

        param.LCallBack = LCallClick;
        param.RCallBack = RCallClick;
        MsgDispatch.SendMsg((int)MsgDispatch.InnerPanelMsgID.emShowCommSellConfirmTip, param);

    }

    void RCallClick()
    {
        Global.mInterClient.LuaMsg("zdfb", 400, id);
    }

    void LCallClick()
    {
        Global.mInterClient.LuaMsg("zdfb", 300, id);
    }

    /// <summary>
    /// Set from the server's "mFree" value. The panel uses it for the count colour and the
    /// red-point rule.
    /// </summary>
    public int mfreetime = 0;
    public int mheaptime = 0;
    /// <summary>
    /// Set from "bPass". CreateItem compares it with the previous entry's value to choose red
    /// points.
    /// </summary>
    [HideInInspector]
    public bool pass = false;

    private string mname;
    /// <summary>
    /// Stays -1 until GetServerData runs.
    /// </summary>
    private int state = -1;
    private string id = "";
    private int mSmall_type = 0;

    /// <summary>
    /// Stays 0 until the first group-info message arrives, so a challenge before then takes the
    /// ChangeGroupType branch unless the small type is 0.
    /// </summary>
    private int mGroupType = 0;

    private int mPrice = 0;
    public UILabel type_lbl;
    public UITexture type_tex;

    private ExperiencePanelLogic logic;
}
