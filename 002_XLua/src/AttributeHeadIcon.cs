/*
 * Controls one entry in the self-avatar picker. Init fills the background, icon and get-way text
 * and, for positive IDs, reads the activation type and material from the head-icon table; SetState
 * then chooses the visuals and the sort key m_State, which AttributeHeadIconGrid sorts on.
 * ClickItem branches three ways: an unlocked icon sends an attribute_SelectItem message, a locked
 * icon with activation type 2 opens a purchase tip priced from the material string, and any other
 * locked icon opens the panel given by goPanelId. A completed purchase unlocks the icon and
 * re-runs ClickItem so it is selected at once.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using AllaNor;

/// <summary>
/// 自己头像的逻辑
/// </summary>
public class AttributeHeadIcon : MonoBehaviour
{
    public UISprite iconBg;
    public UISprite icon;

    public GameObject shield;
    public UILabel getWayLabel;           //获取方式
    public GameObject redPoint;        //屏蔽红点 现在公用crystal2要求外观屏蔽红点
    public GameObject actProp;                // 道具
    public UILabel propNum;
    public UITexture propTex;

    /// <summary>
    /// 0 for the icon currently worn, 1 for unlocked, 2 for locked; lower values sort first.
    /// </summary>
    public int m_State;       //给AttributeHeadIconGrid进行排序用 

    int iconId = 0;                   //头像ID
    int goPanelId;                    //前往面板
    bool isActive = false;            //是否激活
    int actType = 0;                  //激活类型
    /// <summary>
    /// Read as "propId;count" by GetMaterialType_Num.
    /// </summary>
    string material = string.Empty;   //激活所需道具

    /// <summary>
    /// 头像ID
    /// </summary>
    public int IconId
    {
        get { return iconId; }
    }
    public int ActType
    {
        get { return actType; }
    }

    void OnEnable()
    {
        RefreshIconBg();
    }

    public void RefreshIconBg()
    {
        iconBg.spriteName = Global.GetSelfHeadIconBgName();
        iconBg.SetDimensions(80, 80);
    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="iconid"></param>
    /// <param name="iconName"></param>
    /// <param name="getWay"></param>
    /// <param name="panelId"></param>
    public void Init(int iconid, string iconName, string getWay, int panelId)
    {
        iconBg.spriteName = Global.GetSelfHeadIconBgName();
        iconBg.SetDimensions(80, 80);
        iconId = iconid;
        icon.spriteName = iconName;
        icon.SetDimensions(62, 62);
        // Each '#' in the get-way text becomes a line break, so "A#B" shows on two lines.
        getWayLabel.text = getWay.Replace("#", "\n");
        goPanelId = panelId;
        redPoint.AFHide();

        // Non-positive IDs skip the table lookup and keep the current actType and material.
        if (iconid > 0)
        {
            actType = JsonDB.Get_headiconDB(iconid)._act_type;
            material = JsonDB.Get_headiconDB(iconid)._material;
        }

        // 如果头像本身具备：解锁
        if (iconid == 0)
        {
            // Only ID 0 starts unlocked; every other ID starts locked until SetState(true) is
            // called.
            SetState(true);
        }
        else
        {
            SetState(false);
        }
    }

    /// <summary>
    /// 设置状态
    /// </summary>
    /// <param name="state">激活状态</param>
    public void SetState(bool state)
    {
        isActive = state;

        if (isActive)
        {
            m_State = 1;
        }
        else
        {
            m_State = 2;
        }

        // Checked after the lock state, so the worn icon gets 0 whether it is locked or not.
        if (iconId == Global.mInterClient.mMainCharacter.GetAppearanceID(2200))
        { // 如果已经设置当前头像为当前状态
            m_State = 0;//当前选中的排在第一位
        }

        // The name encodes state and ID, e.g. the worn icon 15 becomes "0_15".
        gameObject.name = StringHelper.BuildString(m_State.ToString(), "_", IconId.ToString());

        if (state)  // 已解锁
        {
            if (actType == 2)
            {
                Global.SetGrey(icon, false);
            }

            actProp.AFHide();
            shield.AFHide();
            icon.gameObject.AFShow();
        }
        else    // 未解锁
        {
            // Activation type 2 shows the greyed icon with the required prop's count and texture;
            // other types hide the icon behind the shield.
            if (actType == 2)
            {
                actProp.AFShow();
                propNum.text = GetMaterialType_Num()[1].ToString();
                LoadPropTextrue();

                shield.AFHide();
                icon.gameObject.AFShow();
                Global.SetGrey(icon, true);
            }
            else
            {
                shield.AFShow();
                icon.gameObject.AFHide();
                actProp.AFHide();
            }
        }
    }

    /// <summary>
    /// 加载购买所需道具
    /// </summary>
    private void LoadPropTextrue()
    {
        UITextureParam mTextureParam = new UITextureParam(gameObject);
        mTextureParam.texturePath = StringHelper.BuildString(AssetsManager.data_GoodIconPath, GetMaterialType_Num()[0].ToString());
        mTextureParam.texture = propTex;
        mTextureParam.isMakePixelPerfect = true;
        mTextureParam.loadDoneAction = (t, p) =>
        {
            // Applied after loading, replacing the pixel-perfect size with a fixed 24 by 24.
            propTex.width = 24;
            propTex.height = 24;
        };
        UITextureManager.Instance.LoadTexture(mTextureParam, true);
    }

    /// <summary>
    /// 设置红点
    /// </summary>
    /// <param name="state"></param>
    public void SetRedPoint(bool state)
    {
        redPoint.SetActive(state);
    }

    public void ClickItem()
    {
        if (isActive)
        {
            // Receivers get the clicked transform under "this" and the icon ID under "iconId".
            var dic = new Dictionary<string, object>() { };
            dic.Add("this", transform);
            dic.Add("iconId", iconId);
            MsgDispatch.SendMsg("attribute_SelectItem", dic, true);
        }
        else
        {
            if (actType == 2)
            {
                ClickPropItem();
            }
            else
            {
                // 跳转
                SystemOpenUtil.OpenPanel(goPanelId, null, false, null, 0);
            }
        }
    }

    /// <summary>
    /// 购买
    /// </summary>
    private void ClickPropItem()
    {
        HeadIconParam headiconParam = new HeadIconParam();
        headiconParam._iconId = iconId;
        headiconParam._propId = GetMaterialType_Num()[0];
        headiconParam._needPropNum = GetMaterialType_Num()[1];
        // On purchase success: hide the red point, mark the icon unlocked, then ClickItem takes
        // its unlocked branch and sends the selection.
        headiconParam._clickItemMethod = () =>
        {
            redPoint.AFHide();
            SetState(true);
            ClickItem();
        };
        UIManager.GetInstance().Open("attributebuytippanel", headiconParam, 0, null, null, false, UIManager.UILayerType.Default);
    }

    /// <summary>
    /// 解析激活所需道具
    /// </summary>
    /// <returns></returns>
    private int[] GetMaterialType_Num()
    {
        int[] val = new int[2];

        // Example: "1001;5" gives [1001, 5]; with only one part the count stays 0.
        string[] sArray = material.Split(new char[] { ';' });

        for (int i = 0; i < sArray.Length; i++)
        {
            val[i] = sArray[i].AFToInt(0);
        }

        return val;
    }
}
