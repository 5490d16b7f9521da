/*
 * Shows one nation entry in a nation selection list. Awake finds the child widgets by name and
 * hooks every child of the background texture to the click handler. SetInfo fills the entry from a
 * ChangeCountryNode: it locks and greys the entry when the nation is not open, shows the home tag
 * and the status badge, and selects the entry when it is the player's nation. A click only
 * dispatches a NationClickBg message carrying this item, while SelectBg and UnSelectBg toggle the
 * highlight.
 */
using System;
using UnityEngine;
using DataLibrary;
using ObnoRio;
using ProtoBuf;
using XLua;


public class NationItemData : CustomBehavior {
    //是否锁住，锁住为未达到国家等级
    private bool isLock = true;
    private Country.ChangeCountryNode Info;

    [HideInInspector]
    public GameObject mNationTagGo;
    private UISprite typeSpr;
    private GameObject typeGo;
    private GameObject selectGo;
    private UILabel tipLbl;
    private UITexture bgTexture;

    private int state = 0;

    private Country.CountryState Type;

    #region 初始化
    void Awake()
    {
        SetDefault();
    }

    public bool GetLock()
    {
        return isLock;
    }

    /// <summary>
    /// 设置默认
    /// </summary>
    private void SetDefault()
    {

        // Transform.Find by child name; a renamed or missing child makes these lines throw, so
        // prefab names must match these strings.
        typeGo = transform.Find("typeGo").gameObject;
        selectGo = transform.Find("selectGo").gameObject;
        typeSpr = transform.Find("typeSpr").GetComponent<UISprite>();
        GameObjectExpand.AFShow(typeSpr.gameObject);
        tipLbl = transform.Find("tipLbl").GetComponent<UILabel>();

        bgTexture = transform.Find("bgTexture").GetComponent<UITexture>();

        mNationTagGo = transform.Find("mNationTag").gameObject;


        // Only the children get listeners; SetInfo passes the texture itself to OnClickBgBtn
        // directly.
        for (int i = 0; i < bgTexture.transform.childCount; i++)
        {
            UIEventListener.Get(bgTexture.transform.GetChild(i).gameObject).onClick = OnClickBgBtn;
        }
    }
    #endregion

    #region Start
    void Start()
    {

    }

    /// <summary>
    /// 国家信息
    /// </summary>
    /// <returns></returns>
    public Country.ChangeCountryNode GetInfo()
    {
        return Info;
    }
    /// <summary>
    /// 设置信息
    /// </summary>
    /// <param name="info"></param>
    public void SetInfo(Country.ChangeCountryNode info)
    {
        Info = info;
        isLock = !NationSystemPanelViewData.GetNationIDShow(info.cid);//0 已经开放 无显示 -100也表示开放
        
        // This changes the caller's node, so anyone else holding it also sees the cleared state,
        // and Type below reads it.
        if(isLock) { info.state = Country.CountryState.enStateNone; }//未开放的国家药拔除国家state标志
        Global.SetGreyRecursively(this.gameObject, isLock);
        Type = Info.state;
        mNationTagGo.SetActive(Info.cid == Global.mInterClient.mMainCharacter.mNation);
        SetType();
        if (string.IsNullOrEmpty(info.guildName))
        {
            tipLbl.text = Global.GetTip("NONE_GUILD_NAME");
        }
        else
        {
            tipLbl.text = info.guildName;
        }

        //如果是当前国家，则选中该国家
        if (Info.cid == Global.mInterClient.mMainCharacter.mNation)
        {
            // Reuses the click path, so the player's nation is broadcast through NationClickBg and
            // the open/close sound plays as the list fills.
            OnClickBgBtn(bgTexture.gameObject);
        }
    }
    #endregion

    #region 选中某一国家
    /// <summary>
    /// 选中国家
    /// </summary>
    /// <param name="go"></param>
    void OnClickBgBtn(GameObject go)
    {
        // Only broadcasts this item and ignores the clicked GameObject; the highlight changes come
        // through SelectBg and UnSelectBg.
        AllaNor.MsgDispatch.SendMsg("NationClickBg", this);
        Global.OpenCloseSound();
    }
    /// <summary>
    /// 选中Bg
    /// </summary>
    public void SelectBg()
    {
        GameObjectExpand.AFShow(selectGo);
    }
    /// <summary>
    /// 消除Bg选中
    /// </summary>
    public void UnSelectBg()
    {
        GameObjectExpand.AFHide(selectGo);
    }

    /// <summary>
    /// State 0 makes the background black and 1 makes it white; 2 and other values keep the current
    /// color.
    /// </summary>
    private void SetState()
    {
        switch (state)
        {
            case 0:
                bgTexture.color = Color.black;
                break;
            case 1:
                bgTexture.color = Color.white;
                break;
            case 2:
                break;
            default:

                break;
        }
    }

    /// <summary>
    /// 国家类型
    /// </summary>
    private void SetType()
    {

        // Active only when the state is not 0; None also scales the sprite to 0, and each of the
        // three ranked states sets its own sprite and restores scale 1.
        typeSpr.gameObject.SetActive(Info.state != 0 ? true : false);

        switch (Info.state)
        {
            case  Country.CountryState.enStateNone:
                TransformExpand.AFSetScaleAll(typeSpr.transform, 0);
                break;
            case Country.CountryState.enStateNormal:
                typeSpr.spriteName = "img_jszg_bz1";
                TransformExpand.AFSetScaleAll(typeSpr.transform, 1);
                break;
            case Country.CountryState.enStateStrong:
                typeSpr.spriteName = "img_jszg_bz2";
                TransformExpand.AFSetScaleAll(typeSpr.transform, 1);
                break;
            case Country.CountryState.enStateSuper:
                typeSpr.spriteName = "img_jszg_bz3";
                TransformExpand.AFSetScaleAll(typeSpr.transform, 1);
                break;
            default:
                break;
        }
    }
    #endregion
}
