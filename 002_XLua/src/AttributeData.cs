/*
 * Backs the character attribute panel, holding Inspector references to the role's info labels and
 * to a type and value label pair for each combat stat. Awake marks the base attribute view and
 * gives the model panel its system ID; Start then builds the player show model through
 * Global.uiMsgReceive, creates an AttributeHelper for this panel, lets it fill the attributes, and
 * finally adjusts layers for the model and the attribute tip. The helper is created lazily in both
 * Start and UpdateAttribute, so either path leaves a single instance. OnStart requests a red point
 * refresh through MsgDispatch.
 */
using UnityEngine;
using System.Collections.Generic;
using AttributeSpace;
using AllaNor;


public class AttributeData : CustomBehavior
{
    public UILabel flowerValue_lbl;//  显示鲜花(收到的+未收的)其中vip等级影响收取鲜花的概率

    public List<Texture2D> TextureList = new List<Texture2D>();
    [HideInInspector]
    public PubPlayerShowData playerShowData;
    //----------------------显示模型---------------------------//

    public UILabel nameLabel;           //角色名字
    public UILabel levelLabel;          //角色等级
    public UILabel expLabel;            //角色经验值
    public UISlider expSlider;          //角色经验条
    public UILabel titleLabel;          //角色称号
    public UILabel guildLabel;          //角色工会
    public UILabel mateLabel;           //角色配偶
    public UISprite expAddSpr;          //X2图标
    public UISprite iconBg;               //自身头像的背景
    public UISprite icon;               //头像
    public GameObject iconRedPoint;      //修改头像时，个性红点
    //----------------------显示模型---------------------------//
    //---------------------------------------------------//
    public UILabel roleCountry_lbl;     //阵营名字
    public UILabel roleJob_lbl;         //职业名字

    public UILabel roleID_lbl;          //ID号

    /// <summary>
    /// Each stat has a Type label and a value label; all are public so they can be wired in the
    /// Inspector and reached through the panel instance that AttributeHelper is given.
    /// </summary>
    public UILabel atkType;             //普攻类型
    public UILabel atkLabel;            //普攻值
    public UILabel defenceType;         //防御类型
    public UILabel defenceLabel;        //防御值
    public UILabel magicDefenceType;    //魔防类型
    public UILabel magicDefenceLabel;   //魔防值
    public UILabel hpType;              //生命类型
    public UILabel hpLabel;             //生命值
    public UILabel spiritAtkType;       //灵攻类型
    public UILabel spiritAtkLabel;      //灵攻值
    public UILabel pkType;              //PK值类型
    public UILabel pkLabel;             //PK值
    public UILabel dodgeType;           //闪避率类型
    public UILabel dodgeLabel;          //闪避率
    public UILabel accuracyType;        //命中率类型
    public UILabel accuracyLabel;       //命中率
    public UILabel critType;            //暴击率类型
    public UILabel critLabel;           //暴击率
    public UILabel antiCritType;        //抗暴率类型
    public UILabel antiCritLabel;       //抗暴率
    public UILabel speedType;           //射速类型
    public UILabel speedLabel;          //射速
    public UILabel sacredDefenceType;   //神圣防御类型
    public UILabel sacredDefenceLabel;  //神圣防御

    public UILabel critAddType;         //暴击伤害加成类型
    public UILabel critAddLabel;         //暴击伤害加成
    
    public UILabel critCutType;         //暴击伤害减免类型
    public UILabel critCutLabel;         //暴击伤害减免

    public UILabel defenceArmorBreakType;     //物理防御破甲类型
    public UILabel defenceArmorBreakLabel;    //物理防御破甲

    public UILabel ignoreArmorBreakType;      //无视破甲类型
    public UILabel ignoreArmorBreakLabel;     //无视破甲

    public UILabel damageAddType;             //攻击加成类型
    public UILabel damageAddLabel;            //攻击加成

    public UILabel damageCutType;             //伤害减免类型
    public UILabel damageCutLabel;            //伤害减免

    public UILabel crossSvrAddType;           //跨服增幅类型
    public UILabel crossSvrAddLabel;          //跨服增幅

    public UILabel bossAddType;               //boss增幅类型
    public UILabel bossAddLabel;              //boss增幅

    public UILabel paralyType;                //麻痹类型
    public UILabel paralyLabel;               //麻痹

    public UILabel paralyCutType;             //麻痹减免类型
    public UILabel paralyCutLabel;            //麻痹减免

    public UILabel slowType;                  //减速类型
    public UILabel slowLabel;                 //减速

    public UILabel slowCutType;               //减速减免类型
    public UILabel slowCutLabel;              //减速减免

    public UILabel sacredAddRateType;         //神圣加成概率类型
    public UILabel sacredAddRateLabel;        //神圣加成概率
    
    public UILabel spiritDefenceType;         //灵防
    public UILabel spiritDefenceLabel;        //灵防

    public GameObject AttributeTip;              //属性说明

    public UILabel mText;                     //显示宠物介绍

    /// <summary>
    /// Built with this panel as its argument; being protected, a subclass may set it before Start,
    /// and that existing instance is then kept.
    /// </summary>
    protected AttributeHelper helper;     // 属性值辅助功能类

    protected List<AttributeButton> EquipItem = new List<AttributeButton>();

    protected bool IsShow = true;
    protected bool isBaseAttr = true;

    public const int RED_POINT_HEADICON = 10341;

    public RoleModeChangeData mModelPanel;

    public static long RoleID;

    #region 声音

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    #endregion

    /// <summary>
    /// 初始化函数
    /// </summary>
    protected void Awake()
    {
        // Both calls run in Awake, so isBaseAttr and the model panel ID are set before this
        // object's Start builds the show model.
        InitAttributeColumn();

        SetModelSystemID();
    }

    protected void OnDestroy()
    {
    }
    protected void Start()
    {
        //获取显示数据：目的是座骑弄掉了
        PubPlayerShowParam mShowParam = new PubPlayerShowParam(this.transform, true, null, 0, true, true, true);
        mShowParam.downType = 1;
        mShowParam.showDown = false;    //不需要评分
        // The returned show data is what ChangeInternalLayer checks later; if it is null, neither
        // the model nor AttributeTip gets its layer changed.
        playerShowData = Global.uiMsgReceive.ShowPubPlayerShowPrefab(mShowParam);

        if (helper == null)
        {
            helper = new AttributeHelper(this);
        }

        // Attributes are filled before the layer change, and both run after playerShowData exists,
        // since ChangeInternalLayer reads it.
        UpdateAttribute();
        ChangeInternalLayer();
    }

    /// <summary>
    /// 初始化属性栏赋值属性
    /// </summary>
    protected void InitAttributeColumn()
    {
        isBaseAttr = true;
    }

    /// <summary>
    /// 找不到模型只显示头像是因为PlayerShow.systemPanelUID没有设置
    /// </summary>
    protected void SetModelSystemID()
    {
        if (mModelPanel != null)
        {
            // With mModelPanel unassigned nothing is written and no error is raised.
            mModelPanel.systemPanelUID = 1034;
        }
    }

    /// <summary>
    /// 改变层级
    /// </summary>
    protected void ChangeInternalLayer()
    {
        if (playerShowData != null)
        {
            // The model and AttributeTip receive different values, 10 and 20, the tip's being the
            // larger; AttributeTip is dereferenced without a null check, so it must be assigned.
            UIManager.GetInstance().ChangeInternalLayer(playerShowData.gameObject, 10, 0);//解决试玩键飘层问题
            UIManager.GetInstance().ChangeInternalLayer(AttributeTip.gameObject, 20, 0);
        }

    }
    public override void OnStart()
    {
        // Called through the CustomBehavior override hook; sends FRESH_RED_POINT with no payload.
        MsgDispatch.SendMsg(LocalMsgType.FRESH_RED_POINT, null, false);
    }

    public void RoleAttribute()
    {


    }

    /// <summary>
    /// 更新属性到属性标签
    /// </summary>
    protected void UpdateAttribute()
    {
        // Creating the helper here as well lets this run even when called before Start has made
        // one.
        if (helper == null)
        {
            helper = new AttributeHelper(this);
        }
        helper.UpdateAttribute();
    }

    /// <summary>
    /// 点击按钮的声音处理
    /// </summary>
    public void ClickSound()
    {
        // Same call as PlaySound.
        Global.OpenCloseSound();
    }

    public void OnClickAttributeTip()
    {
    }


    /// <summary>
    /// 关闭属性说明界面
    /// </summary>
    public void OnCloseAttributeTip()
    {
        // Uses the AFHide extension on the tip object; AttributeTip must be assigned.
        AttributeTip.AFHide();
    }
}
