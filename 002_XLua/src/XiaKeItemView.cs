/*
 * Displays one hero entry in a scroll list: a quality frame, a level badge, an icon, a row of
 * stars and a red-point hint. DataConfig takes the entry at its index from
 * XiaKePanelView.allXiaKeDatas and asks the panel logic whether the hero can be activated, starred
 * up or levelled up. It passes that answer to RefreshShowInfo as the red-point state. Listeners
 * are added in Awake and removed in OnDestroy. Message 1000003 recomputes the red point, while
 * RefreshDetail or a click sends "OpenDetail" with the hero id. InitInfo or RefreshShowInfo must
 * run first, because the handlers read SelfHeroCfgDB and the stored data they set.
 */
using UnityEngine;
using System;
using AllaNor;
using DG.Tweening;
using UnityEngine.UI;
using ProtoBuf;
using UnityEngine.Events;

public class XiaKeItemView : NGUIScrollItemBase {

    /// <summary>
    /// Fallback shown instead of the star grid when a star sprite is missing from its atlas;
    /// bestXingNum_lbl then holds the raw star count.
    /// </summary>
    public UnityEngine.GameObject bestXing_go;//最高星级显示框
    public UISprite bestXingIcon_spr;
    public UILabel bestXingNum_lbl;
    public UISprite img66_spr;//等级
    public UISprite mask_spr;//转换等级后的黑色背景
    public UnityEngine.GameObject redPoint_go;

    public UILabel img66_lbl;
    /// <summary>
    /// Message name this cell listens on to reopen its detail view.
    /// </summary>
    public const string RefreshDetailStr = "RefreshDetail";
    public UISprite bgKuang_spr;//显示框
    public UIGrid itemXinXin_grid;
    public UnityEngine.GameObject other_go;
    public UILabel itemNum_lbl;
    public UITexture icon_tex;

    /// <summary>
    /// Config of the hero last shown, set by InitInfo and RefreshShowInfo and read by ClickSelf and
    /// RefreshDetail.
    /// </summary>
    public HeroCfgDB SelfHeroCfgDB = null;//当前
    /// <summary>
    /// Null when the shown hero has no data node; RefreshDetail only reopens details when this is
    /// set.
    /// </summary>
    private hero.HeroDataNode slefHeroDataNode = null;
    private XiaKeData selfData;
    private LogicLibrary.XiaKePanelLogic panelLogic;
    /// <summary>
    /// Remembered so UpdateItemInfo can rerun DataConfig for the same entry.
    /// </summary>
    private int Index = 0;
    #region UI事件监听
    /// <summary>
    /// 添加UI控件的监听
    /// </summary>
    private void AddUIListeners() {
        // Registered in Start, so the click handler is bound after Awake has added the message
        // listeners.
        UIEventListener.Get(bgKuang_spr.gameObject).onClick = ClickSelf;
    }

    #endregion
    #region 事件监听
    /// <summary>
    /// 各种事件监听
    /// </summary>
    private void AddListeners() {
        // Added in Awake and removed in OnDestroy, so these handlers stay bound for the cell's
        // whole lifetime.
        MsgDispatch.AddListener(1000003, NotifyItemChange);
        MsgDispatch.AddListener(RefreshDetailStr, RefreshDetail);
    }
    private void RemoveListeners() {
        MsgDispatch.RemoveListener(1000003, NotifyItemChange);
        MsgDispatch.RemoveListener(RefreshDetailStr, RefreshDetail);
    }
    #endregion

    #region Unity 生命周期
    void Awake() {
        AddListeners();
    }
    // Use this for initialization
    void Start() {
        AddUIListeners();
    }

    void OnDestroy() {
        RemoveListeners();
    }
    #endregion

    #region 界面相关
    /// <summary>
    /// 初始化第一组信息
    /// </summary>
    /// <param name="keData">数据</param>
    public void InitInfo(UIScrollView uIScrollView,XiaKeData keData) {
        HeroCfgDB heroCfgDB = JsonDB.Get_HeroCfgDB(keData.heroId);
        bgKuang_spr.transform.GetComponent<UIDragScrollView>().scrollView = uIScrollView;
        selfData = keData;

        img66_spr.gameObject.SetActive(false);

        bgKuang_spr.spriteName = EquipUtil.GetQualityBgSprName(keData.heroQuality);
        itemXinXin_grid.gameObject.SetActive(false);

        SelfHeroCfgDB = heroCfgDB;
        mask_spr.gameObject.AFShow();
    }
    /// <summary>
    /// 刷新显示信息
    /// </summary>
    /// <param name="keData">数据</param>
    public void RefreshShowInfo(XiaKeData keData,bool redPointState = false) {
        bgKuang_spr.spriteName = EquipUtil.GetQualityBgSprName(keData.heroQuality);

        selfData = keData;
        hero.HeroDataNode pHeroData = keData.heroDataNode;
        int nHeroID = keData.heroId;
        // A data node means the hero is owned, so the level, icon and stars are shown; otherwise
        // the cell falls back to the masked look.
        if (pHeroData != null) {
            slefHeroDataNode = pHeroData;

            img66_spr.gameObject.SetActive(true);
            img66_lbl.text = slefHeroDataNode.nLevel+"";

            HeroCfgDB heroCfgDB = JsonDB.Get_HeroCfgDB(pHeroData.nHeroId);
            SelfHeroCfgDB = heroCfgDB;
            // Overrides the frame set from keData.heroQuality with the quality from the hero's
            // config.
            bgKuang_spr.spriteName = EquipUtil.GetQualityBgSprName(heroCfgDB._quality);
            // The icon comes from the item that the activation card key points to, not from the
            // hero config itself.
            var xiaKeRecruitItem = InterClient.mItemDesp2[SelfHeroCfgDB._actConsumeCard._key];
            UITextureParam textureParam = new UITextureParam(icon_tex.gameObject);
            textureParam.texturePath = AssetsManager.data_GoodIconPath + xiaKeRecruitItem._DB._icon_id;
            textureParam.texture = icon_tex;
            UITextureManager.Instance.LoadTexture(textureParam, true);

            RefreshXingXingInfo(pHeroData.nStar);

            mask_spr.gameObject.AFHide();
        } else {
            slefHeroDataNode = null;

            img66_spr.gameObject.SetActive(false);
            img66_lbl.text = 0 + "";
            HeroCfgDB heroCfgDB = JsonDB.Get_HeroCfgDB(nHeroID);
            // If no config is found, SelfHeroCfgDB and the icon keep whatever an earlier call set.
            if (heroCfgDB != null) {
                SelfHeroCfgDB = heroCfgDB;
                var xiaKeRecruitItem = InterClient.mItemDesp2[SelfHeroCfgDB._actConsumeCard._key];
                UITextureParam textureParam = new UITextureParam(icon_tex.gameObject);
                textureParam.texturePath = AssetsManager.data_GoodIconPath + xiaKeRecruitItem._DB._icon_id;
                textureParam.texture = icon_tex;
                UITextureManager.Instance.LoadTexture(textureParam, true);
            }

            itemXinXin_grid.gameObject.SetActive(false);
            mask_spr.gameObject.AFShow();
        }
        redPoint_go.SetActive(redPointState);
    }

    public override void DataConfig(int index) {

        Index = index;
        XiaKeData data = XiaKePanelView.allXiaKeDatas[index];
        // Red point rule: true if the hero can be activated. Otherwise, if already active, it
        // checks star-up and then a single level-up. A hero that is not active and cannot be
        // activated gets false.
        bool state = GetPanelLogic().IsCanActive(data.heroId);
        if (!state && GetPanelLogic().IsActive(data.heroId)) {
            state = GetPanelLogic().IsCanUpStar(data.heroDataNode);
            if (!state) {
                state = GetPanelLogic().IsCanUpOneLevel(data.heroDataNode);
            }
        }
        RefreshShowInfo(data, state);
    }

    public void UpdateItemInfo() {
        DataConfig(Index);
    }


    /// <summary>
    /// 刷新星星图标
    /// </summary>
    /// <param name="xingxingNum"></param>
    private void RefreshXingXingInfo(int xingxingNum = 0) {
        // Every grid child gets the icon name for nStarIconLevel, and the first nShowStarNum
        // children are shown. For example, 3 with 5 children shows children 0 to 2. If the name is
        // not in the atlas, the grid is swapped for bestXing_go.
        bool blLost = false;
        this.itemXinXin_grid.gameObject.SetActive(true);
        bestXing_go.AFHide();
        LogicLibrary.XiaKePanelLogic xiaKePanelLogic = ModelManager.Instance.Get<LogicLibrary.XiaKePanelLogic>();
        int nStarIconLevel = xiaKePanelLogic.GetStarIconLevel(xingxingNum);
        int nShowStarNum = xiaKePanelLogic.GetStarShowNum(xingxingNum);
        // Zero or negative stars hides every star, whatever GetStarShowNum returned.
        if(xingxingNum <= 0) {
            nShowStarNum = 0;
        }
        int childCount = this.itemXinXin_grid.transform.childCount;
        for(int i = 0; i < childCount; i++) {
            UISprite spr = this.itemXinXin_grid.transform.GetChild(i).GetComponent<UISprite>();
            string spName = xiaKePanelLogic.GetXingXingIconName(nStarIconLevel);
            spr.spriteName = spName;
            spr.gameObject.SetActive(nShowStarNum > i);
            // Checked after the name is assigned; the break leaves later children untouched.
            if(spr.atlas != null && spr.atlas.GetSprite(spName) == null) {
                blLost = true;
                break;
            }
        }
        this.itemXinXin_grid.Reposition();
        if(blLost) {
            this.itemXinXin_grid.gameObject.SetActive(false);
            this.bestXing_go.AFShow();
            this.bestXingNum_lbl.text = xingxingNum + "";
            string str = "";
            // Searches downward from nStarIconLevel for the first icon level whose sprite exists.
            // If none is found, the sprite name stays empty.
            for(int i = nStarIconLevel; i > 0; i--) {
                if(bestXingIcon_spr.atlas != null) {
                    string sprName = GetPanelLogic().GetXingXingIconName(i);
                    if(bestXingIcon_spr.atlas.GetSprite(sprName) != null) {
                        str = sprName;
                        break;
                    }
                }
            }
            bestXingIcon_spr.spriteName = str;
        }
    }
    #endregion
    #region 消息监听
    /// <summary>
    /// Parses the parameter's string form as a hero id. It reopens the detail view only if that id
    /// matches this cell's hero and the hero is owned.
    /// </summary>
    private void RefreshDetail(object param) {
        if(param == null) {
            return;
        }
        int heroId = 0;
        bool flag = int.TryParse(param.ToString(), out heroId);
        if(flag && heroId == SelfHeroCfgDB._heroId && slefHeroDataNode != null) {
            MsgDispatch.SendMsg("OpenDetail", this.SelfHeroCfgDB._heroId, false);
        }
    }
    //道具发生变化
    private void NotifyItemChange(object param = null) {
        // Any exception is swallowed, so a missing config or data node simply stops the red-point
        // update where it happened.
        try {
            if(selfData != null) {
                bool state = false;
                HeroCfgDB heroCfgDB = JsonDB.Get_HeroCfgDB(selfData.heroId);
                DBVector2 mRecuitCfgDB = heroCfgDB._actConsumeCard;
                DBVector2 mSoulCfgDB = heroCfgDB._actConsumeSoulStone;
                state = GetPanelLogic().IsCanActive(selfData.heroId);
                redPoint_go.SetActive(state);
                if(!state && GetPanelLogic().IsActive(selfData.heroId)) {
                    //是否可以升星
                    int nStarKey = selfData.heroId * 1000 + selfData.heroDataNode.nStar;
                    HeroUpStarDB HeroUpStarDB = JsonDB.Get_HeroUpStarDB(nStarKey);
                    HeroUpStarDB _NextHeroUpStarDB = JsonDB.Get_HeroUpStarDB(nStarKey + 1);
                    if(_NextHeroUpStarDB != null && HeroUpStarDB != null) {
                        int needHeroSoulStoneNum = HeroUpStarDB._needSoulStoneNum._value;
                        //显示
                        state = GetPanelLogic().IsCanUpStar(selfData.heroDataNode);
                        redPoint_go.SetActive(state);
                    }
                    // Levelling is checked only when star-up is not possible or the star rows are
                    // missing.
                    if(!state) {
                        // Same key scheme with the level; for example, hero 12 at level 40 gives
                        // 12040, and the next row is 12041.
                        int nLevelKey = 1000 * (selfData.heroDataNode.nHeroId) + selfData.heroDataNode.nLevel;
                        HeroUpLevelDB HeroUpLevelDB = JsonDB.Get_HeroUpLevelDB(nLevelKey);
                        HeroUpLevelDB _NextHeroUpLevelDB = JsonDB.Get_HeroUpLevelDB(nLevelKey + 1);
                        // If either level row is missing, the red point keeps the value set above.
                        if(_NextHeroUpLevelDB != null && HeroUpLevelDB != null) {
                            int nNextLevelConsume = HeroUpLevelDB._consume._value;
                            if(GetPanelLogic().IsCanUpOneLevel(selfData.heroDataNode)) {
                                redPoint_go.SetActive(true);
                                state = true;
                            } else {
                                redPoint_go.SetActive(false);
                            }
                        }
                    }
                }
            }
        } catch { }
    }
    #endregion
    /// <summary>
    /// Fetched lazily on first use and cached for later calls.
    /// </summary>
    private LogicLibrary.XiaKePanelLogic GetPanelLogic() {
        if (panelLogic == null) {
            panelLogic = ModelManager.Instance.Get<LogicLibrary.XiaKePanelLogic>();
        }

        return panelLogic;
    }
    private void ClickSelf(GameObject go) {
        PlaySound();
        // Sends the hero id with false, the same message that RefreshDetail sends.
        MsgDispatch.SendMsg("OpenDetail", SelfHeroCfgDB._heroId, false);
    }
    /// <summary>
    /// 播放声音
    /// </summary>
    public void PlaySound() {
        Global.OpenCloseSound();
    }
}
