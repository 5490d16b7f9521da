/*
 * Shows one hero's detail panel: a card with its icon, stars and influence values, plus either a
 * detail tab for activation and star-up costs or a level-up tab with attributes and an animated
 * experience bar. RefreshShowInfo is the single entry point, reached from Init and from the
 * refreshShowInfo message. It caches the hero's data node and config row, then refreshes the
 * active tab, the lower-left stats and the red dots. Config rows are found by composite keys,
 * heroId * 1000 + star or heroId * 1000 + level. Button clicks play a sound and hand request codes
 * to XiaKePanelLogic.SendMsg. Message listeners are added in Awake and removed in OnDestroy, and
 * loaded UI effects are cached by name and hidden whenever the panel is disabled.
 */
using System;
using System.Collections.Generic;
using hero;
using AllaNor;
using LogicLibrary;
using UnityEngine;

public class XiaKeDetailPanelView : CustomBehavior
{
    public UISprite letter_spr;
    public UISprite countryIcon1_spr;
    public UILabel country1_lbl;
    public UISprite countryIcon2_spr;
    public UILabel country2_lbl;
    public GameObject bestXing_go;
    public UISprite bestXingIcon_spr;
    public UILabel bestXingNum_lbl;
    public UITexture middleLine_tex;
    public UITexture bg_tex;
    public Transform xiaKe_tf;
    public Transform costItemIcon_tf;
    public Transform effectParent_tf;
    public GameObject menuUpStarBtnRedPoint_go;
    public UITexture cardIcon_tex;
    public GameObject helpTip_go;
    public UISprite jT_Mang_spr;
    public UISprite jT_Wu_spr;
    public UISprite jT_Shu_spr;
    public UISprite jT_Wei_spr;
    public UISprite qualityKuang_spr;
    public GameObject leftLook_go;
    public GameObject rightLook_go;
    public GameObject activeBtnRedPoint_go;
    public GameObject upLevelBtnRedPoint_go;
    public GameObject heChengBtnRedPoint_go;
    public GameObject upStarBtnRedPoint_go;
    public GameObject upLevel_HeChengBtnRedPoint_go;
    public GameObject activeTip_go;
    public UIGrid xK_UpLevelAttrItem_grid;
    public UITexture upLevel_CostIcon_tex;
    public GameObject upStar_go;
    public GameObject buttons2_go;
    public GameObject buttons1_go;
    public UITexture xiaKe_tex;
    public GameObject detailPanel_go;
    public GameObject upLevelPanel_go;
    public GameObject upLevel_CurUpLvel_go;
    public GameObject upLevel_MaxLevelIcon_go;
    public GameObject curLevel_go;
    public GameObject maxLevelIcon_go;
    public GameObject upLevel_HeCheng_go;
    public UISprite upLevel_JinDu_spr;
    public UILabel upLevel_JinDu_lbl;
    public UILabel upLevel_Cost_lbl;
    public UILabel kaPaiName_lbl;
    public UILabel kaPaiInfo1_lbl;
    public UILabel kaPaiInfo2_lbl;
    public UIGrid leftXinXin_grid;
    public UILabel left_ZhanLi_lbl;
    public UILabel left_Level_lbl;
    public UILabel left_ZiZhi_lbl;
    public UILabel zhuangJiInfo_lbl;
    public UILabel right_MangCurAttr_lbl;
    public UILabel right_MangAttr_lbl;
    public UILabel right_WuCurAttr_lbl;
    public UILabel right_WuAttr_lbl;
    public UILabel right_ShuCurAttr_lbl;
    public UILabel right_ShuAttr_lbl;
    public UILabel right_WeiCurAttr_lbl;
    public UILabel right_WeiAttr_lbl;
    public UILabel lifeUpValue_lbl;
    public UILabel lifeAttr_lbl;
    public UILabel wuGongUpValue_lbl;
    public UILabel wuGongAttr_lbl;
    public UILabel faGaongUpValue_lbl;
    public UILabel faGongAttr_lbl;
    public UILabel poJiaAttr_lbl;
    public UILabel poJiaUpValue_lbl;
    public UILabel xiaKeCurJinDu_lbl;
    public UISprite jinDu_spr;
    public GameObject heCheng_go;
    public GameObject close_go;
    public GameObject upLevel_go;
    public GameObject detail_go;
    public GameObject upLevelAttrItem;
    public Color selectBtnLable;
    public Color unSelectBtnLable;
    public List<GameObject> allFightAttrItems;
    public List<GameObject> nationlityObjs;
    public List<GameObject> allUpIcons;
    /// <summary>
    /// Id of the hero on display, copied from the data node in RefreshShowInfo and passed to every
    /// SendMsg request made by the click handlers.
    /// </summary>
    public int selfHeroId;
    /// <summary>
    /// Set together with selfHeroCfgDb in RefreshShowInfo; the click handlers, GetInitPower and the
    /// red-dot checks read it, so RefreshShowInfo (via Init) must run before any of them.
    /// </summary>
    private HeroDataNode selfHeroData;
    private HeroCfgDB selfHeroCfgDb;
    /// <summary>
    /// Item id shown in the cost slot by the last activation or star-up refresh: the activation
    /// card, the soul stone or the star-up stone. CostItemBgClick opens the tips for it.
    /// </summary>
    public int activeOrUpStarItemId;
    /// <summary>
    /// Star count used for display and for star-up lookups: the hero's nStar, or the config
    /// _initStar while nStar is 0 or less, so an unactivated hero previews its starting stars.
    /// </summary>
    public int curStarNum;
    /// <summary>
    /// Selected tab: 0 refreshes the detail tab, 1 refreshes the level-up tab. It is written by
    /// DetailClick, UpLevelClick and MenuButtonsInit.
    /// </summary>
    public int showPanelIndex;
    /// <summary>
    /// Holds quality + 1 of the last loaded card background, so ShowHeroIcon reloads the texture
    /// only when the quality changes.
    /// </summary>
    public int cardIcon_texId;
    public int upLevel_CostIcon_texId;
    /// <summary>
    /// Id of the last item shown in a cost slot. Both the detail-tab cost icon and the level-up
    /// cost texture write it, and each path skips rebuilding while the id matches.
    /// </summary>
    public int costItemIcon_texId;
    XiaKePanelLogic panelLogic;
    /// <summary>
    /// Set by UpLevel_HeChengClick and read once by the next RefreshShowInfo_UpLevel, which then
    /// resets it to false.
    /// </summary>
    private bool canIsUpLevel;
    /// <summary>
    /// True from Start until OnDestroy, so other code can read it as a static flag for whether this
    /// panel exists.
    /// </summary>
    public static bool openIs;
    public const string refreshShowInfo = "refreshShowInfo";
    public const string StartPlayUIEff = "PlayUIEffect";
    public const string bgTexName = "img_jssx_bjt";
    public const string middleLineTexName = "img_jssxzx_bjt";
    /// <summary>
    /// Maps an effect name to its loaded instance. LoadEffect adds to it only from the load
    /// callback, and the entries are kept across OnDisable so a later request reuses the instance.
    /// </summary>
    private Dictionary<string, GameObject> allEffectObjs = new Dictionary<string, GameObject>();

    /// <summary>
    /// Fills the star row for xingxingNum stars. Each child of leftXinXin_grid is one star: the
    /// first N children are enabled and all get the icon for the level chosen by XiaKePanelLogic.
    /// If the atlas has no sprite with that icon name, the row is swapped for the compact bestXing
    /// display, which shows a numeric count.
    /// </summary>
    void RefreshXingXingInfo(int xingxingNum = 0)
    {
        bool showXXImgState = false;
        bestXing_go.AFHide();
        leftXinXin_grid.gameObject.SetActive(true);
        //获取星星对应的图片
        int showIconLevel = ModelManager.Instance.Get<XiaKePanelLogic>().GetStarIconLevel(xingxingNum);
        int childs = leftXinXin_grid.transform.childCount;
        //显示星星数
        int realXingXingNum = ModelManager.Instance.Get<XiaKePanelLogic>().GetStarShowNum(xingxingNum);
        GetPanelLogic().MyDebugLog("显示的星星数==" + realXingXingNum + "==星星的图标等级==" + showIconLevel +"==星星总数=="+ xingxingNum);
        // A count of zero or less hides every star, whatever GetStarShowNum returned for it.
        if (xingxingNum <= 0)
        {
            realXingXingNum = 0;
        }
        for (int i = 0; i < childs; i++)
        {         
            GameObject star1 = leftXinXin_grid.transform.GetChild(i).gameObject;
            star1.SetActive(i < realXingXingNum);
            UISprite childIconSprite = star1.transform.GetComponent<UISprite>();
            string iconName = GetPanelLogic().GetXingXingIconName(showIconLevel);
            star1.transform.GetComponent<UISprite>().spriteName = iconName;
            // The atlas is checked only when one is assigned; with a null atlas the grid is always
            // kept.
            if (childIconSprite.atlas != null && childIconSprite.atlas.GetSprite(iconName) == null)
            {
                showXXImgState = true;
                break;
            }          
        }
        leftXinXin_grid.Reposition();
        // Compact form: the label shows the raw total, and the loop walks down from the icon level
        // to find the highest level whose sprite exists. For example, at level 3 with sprite 3
        // missing but sprite 2 present, sprite 2 is used.
        if (showXXImgState)
        {
            leftXinXin_grid.gameObject.SetActive(false);
            bestXing_go.AFShow();
            bestXingNum_lbl.text = xingxingNum.ToString();
            string iconXXname = "";
            for (int j = showIconLevel; j > 0; j--)
            {
                if (bestXingIcon_spr.atlas != null)
                {
                    string idcName = GetPanelLogic().GetXingXingIconName(j);
                    if(bestXingIcon_spr.atlas.GetSprite(idcName) != null)
                    {
                        iconXXname = idcName;
                        break;
                    }                 
                }
            }
            bestXingIcon_spr.spriteName = iconXXname;
        }
    }

    /// <summary>
    /// Fills the card's top half from the hero config. The item definition comes from the
    /// activation card id, and its quality picks the card background, for example quality 2 loads
    /// "img_kapai3". The same item id builds the hero icon under xiaKe_tf.
    /// </summary>
    void ShowHeroIcon(int heroId)
    {
        HeroCfgDB heroDb = JsonDB.Get_HeroCfgDB(heroId);
        InterMsg.InterItemDef interItem = InterClient.mItemDesp2[heroDb._actConsumeCard._key];
        //侠客卡背景图
        if (cardIcon_texId != interItem._DB._quality + 1)
        {
            cardIcon_texId = interItem._DB._quality + 1;

            UITextureParam texParam3 = new UITextureParam(cardIcon_tex.gameObject);

            //加载路径
            texParam3.texturePath = StringHelper.BuildString(new object[] { AssetsManager.data_CommonTexPath, "img_kapai", interItem._DB._quality + 1 });
            texParam3.texture = cardIcon_tex;

            UITextureManager.Instance.LoadTexture(texParam3, true);

        }
        //侠客Param
        UtilItemParam param = new UtilItemParam();
        param.mTypeID = interItem._DB._item_id;
        param.mParent = xiaKe_tf;
        param.mLocalScale = Vector2.one * 1.3f;

        //精魂，设置品质为0
        if (InterMsg.InterItemDef.IsSpiritEquip(param.mTypeID))
        {
            InterMsg.InterItem temp = new InterMsg.InterItem();
            temp.mTypeID = param.mTypeID;
            temp.mPurifyLevel = 0;
            param.mItem = temp;
        }
        // An existing first child is reused and re-created with the new parameters. Only when
        // xiaKe_tf is empty is a new item requested through the BUILDPUBLICITEM message, with this
        // transform as its parent.
        if (xiaKe_tf.childCount > 0)
        {
            GameObject xiakeGo = xiaKe_tf.transform.GetChild(0).gameObject;
            if (xiakeGo != null)
            {
                xiakeGo.GetComponent<PubItemView>().Create(param);
                if (!xiakeGo.activeSelf)
                {
                    xiakeGo.AFShow();
                }
            }
        }
        else
        {
            MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, param, true);
        }
        kaPaiName_lbl.text = heroDb._name;
        kaPaiInfo1_lbl.text = heroDb._Introduction;
        // Reads entries 0 and 1 of _addHeroInfluence directly, so the config needs at least two
        // influence entries here.
        country1_lbl.text = heroDb._addHeroInfluence[0]._value.ToString();
        country2_lbl.text = heroDb._addHeroInfluence[1]._value.ToString();

        ShowLetter(heroDb._letterName);
    }

    /// <summary>
    /// 显示侠客信笺
    /// </summary>
    /// <param name="letterName"></param>
    void ShowLetter(string letterName = "")
    {
        letter_spr.spriteName = letterName;
        letter_spr.MakePixelPerfect();
    }

    /// <summary>
    /// Fills the lower-left stats. Power shows nHeroCE, or when that is 0 or less, a value computed
    /// by GetInitPower from the level-1 (or current level) attributes. The level is shown as at
    /// least 1, and the influence and fight-attribute sections are then refreshed.
    /// </summary>
    void RefreshLeftDown(HeroDataNode heroData)
    {
        ModelManager.Instance.Get<XiaKePanelLogic>().MyDebugLog("刷新 战力 资质 等级 显示==" + heroData.nHeroCE + "===" + heroData.nLevel);
        left_ZhanLi_lbl.text = Global.GetTip("P&X_K_D_P&4") + (heroData.nHeroCE <= 0 ? GetInitPower() : heroData.nHeroCE);
        HeroCfgDB heroDb = JsonDB.Get_HeroCfgDB(heroData.nHeroId);
        left_ZiZhi_lbl.text = Global.GetTip("P&X_K_D_P&6") + heroDb._aptitude.ToString();
        zhuangJiInfo_lbl.text = heroDb._desc;
        ModelManager.Instance.Get<XiaKePanelLogic>().MyDebugLog("等级==" + heroData.nLevel);
        left_Level_lbl.text = Global.GetTip("P&X_K_D_P&5") + (heroData.nLevel <= 0 ? 1 : heroData.nLevel);
        RefreshInfluenceShow(heroData);
    }

    /// <summary>
    /// 刷新
    /// </summary>
    /// <param name="heroData"></param>
    void RefreshInfluenceShow(HeroDataNode heroData)
    {
        // Computes the four current influence totals. It starts from the config's base values,
        // keyed 1 to 4 as Wei, Shu, Wu and Mang, with other keys ignored. It then adds every
        // star-up row of this hero whose _star is below nStar. For example, with nStar 3 the rows
        // for stars 0 to 2 that exist are summed.
        HeroCfgDB heroDb = JsonDB.Get_HeroCfgDB(heroData.nHeroId);
        int weiInfluenceCurVal = 0;
        int mangInfluenceCurVal = 0;
        int wuInflunceCurVal = 0;
        int shuInfluenceCurVal = 0;
        for (int i = 0; i < heroDb._addHeroInfluence.Length; i++)
        {
            switch (heroDb._addHeroInfluence[i]._key)
            {
                case 1:
                    weiInfluenceCurVal = heroDb._addHeroInfluence[i]._value;
                    break;
                case 2:
                    shuInfluenceCurVal = heroDb._addHeroInfluence[i]._value;
                    break;
                case 3:
                    wuInflunceCurVal = heroDb._addHeroInfluence[i]._value;
                    break;
                case 4:
                    mangInfluenceCurVal = heroDb._addHeroInfluence[i]._value;
                    break;
            }
        }

        // This local hides the field of the same name and holds the raw nStar, so a hero with 0
        // stars adds no star-up rows and shows only its base values.
        int curStarNum = heroData.nStar;

        // Scans every star-up row and keeps those whose _id equals this hero's id, then sorts them
        // by _star. Only the filter matters for the sum, since addition ignores order.
        List<HeroUpStarDB> allStarDBs = new List<HeroUpStarDB>(JsonDB.HeroUpStarDBDict.Values);
        List<HeroUpStarDB> curHeroAllStarDbs = new List<HeroUpStarDB>();
        for (int i = 0; i < allStarDBs.Count; i++)
        {
            if (allStarDBs[i]._id == heroData.nHeroId)
            {
                curHeroAllStarDbs.Add(allStarDBs[i]);
            }
        }
        curHeroAllStarDbs.Sort((HeroUpStarDB star1, HeroUpStarDB star2) =>
        {
            return star1._star.CompareTo(star2._star);
        });

        GetPanelLogic().MyDebugLog("排序后==" + curHeroAllStarDbs.Count);
        for (int i = 0; i < curHeroAllStarDbs.Count; i++)
        {
            //依次加上当前星数前的势力值
            if (curHeroAllStarDbs[i]._star < curStarNum)
            {
                HeroUpStarDB starDb = curHeroAllStarDbs[i];
                for (int pp = 0; pp < starDb._addHeroInfluence.Length; pp++)
                {
                    switch (starDb._addHeroInfluence[pp]._key)
                    {
                        case 1:
                            weiInfluenceCurVal += starDb._addHeroInfluence[pp]._value;
                            break;
                        case 2:
                            shuInfluenceCurVal += starDb._addHeroInfluence[pp]._value;
                            break;
                        case 3:
                            wuInflunceCurVal += starDb._addHeroInfluence[pp]._value;
                            break;
                        case 4:
                            mangInfluenceCurVal += starDb._addHeroInfluence[pp]._value;
                            break;
                    }
                }
            }
        }

        GetPanelLogic().MyDebugLog("目标星数=="+ curStarNum + "==势力值===" + weiInfluenceCurVal + "==" + shuInfluenceCurVal + "==" + wuInflunceCurVal + "==" + mangInfluenceCurVal);

        right_WeiCurAttr_lbl.text = weiInfluenceCurVal.ToString();
        right_ShuCurAttr_lbl.text = shuInfluenceCurVal.ToString();
        right_WuCurAttr_lbl.text = wuInflunceCurVal.ToString();
        right_MangCurAttr_lbl.text = mangInfluenceCurVal.ToString();

        // The row for the current star supplies the next increment per influence. For example,
        // hero 12 at 3 stars reads key 12003. If the row or one of its keys is missing, that label
        // keeps its previous text.
        HeroUpStarDB upStarDb = JsonDB.Get_HeroUpStarDB(heroData.nHeroId * 1000 + heroData.nStar);
        if (upStarDb != null)
        {
            for (int i = 0; i < upStarDb._addHeroInfluence.Length; i++)
            {
                switch (upStarDb._addHeroInfluence[i]._key)
                {
                    case 1:
                        right_WeiAttr_lbl.text = upStarDb._addHeroInfluence[i]._value.ToString();
                        break;
                    case 2:
                        right_ShuAttr_lbl.text = upStarDb._addHeroInfluence[i]._value.ToString();
                        break;
                    case 3:
                        right_WuAttr_lbl.text = upStarDb._addHeroInfluence[i]._value.ToString();
                        break;
                    case 4:
                        right_MangAttr_lbl.text = upStarDb._addHeroInfluence[i]._value.ToString();
                        break;
                }
            }
        }

        // Arrows show only for an activated hero while maxLevelIcon_go is hidden. That object is
        // set by RefreshUpStarIconShow, so its state depends on which refresh ran last.
        bool isUpArrowActive = ModelManager.Instance.Get<XiaKePanelLogic>().IsActive(heroData.nHeroId);
        if (!maxLevelIcon_go.activeSelf)
        {
            //上加成箭头显示状态
            jT_Mang_spr.gameObject.SetActive(isUpArrowActive);
            jT_Wei_spr.gameObject.SetActive(isUpArrowActive);
            jT_Shu_spr.gameObject.SetActive(isUpArrowActive);
            jT_Wu_spr.gameObject.SetActive(isUpArrowActive);
            SettingForcesUpIconState();
        }
        else
        {
            jT_Mang_spr.gameObject.SetActive(false);
            jT_Wei_spr.gameObject.SetActive(false);
            jT_Shu_spr.gameObject.SetActive(false);
            jT_Wu_spr.gameObject.SetActive(false);
        }
        RefreshFightingAttrShow(heroData);
    }

    /// <summary>
    /// 设置势力上加成箭头显示状态
    /// </summary>
    void SettingForcesUpIconState()
    {
        //魏左             
        if (jT_Wei_spr.gameObject.activeSelf)
        {
            if (right_WeiAttr_lbl.text == "0")
            {
                jT_Wei_spr.gameObject.SetActive(false);
            }
        }
        //蜀右 
        if (jT_Shu_spr.gameObject.activeSelf)
        {
            if (right_ShuAttr_lbl.text == "0")
            {
                jT_Shu_spr.gameObject.SetActive(false);
            }
        }
        //吴左        
        if (jT_Wu_spr.gameObject.activeSelf)
        {
            if (right_WuAttr_lbl.text == "0")
            {
                jT_Wu_spr.gameObject.SetActive(false);
            }
        }
        //迷右
        if (jT_Mang_spr.gameObject.activeSelf)
        {
            if (right_MangAttr_lbl.text == "0")
            {
                jT_Mang_spr.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 刷新战斗属性最终值
    /// </summary>
    /// <param name="heroCfgDb"></param>
    void RefreshFightingAttrShow(HeroCfgDB heroCfgDb)
    {
        int fightCount = allFightAttrItems.Count;
        for (int i = 0; i < fightCount; i++)
        {
            allFightAttrItems[i].SetActive(false);
        }
        if (GetPanelLogic().IsActive(heroCfgDb._heroId))
        {
            int key = heroCfgDb._heroId * 1000 + heroCfgDb._initStar;
            HeroUpStarDB db = JsonDB.Get_HeroUpStarDB(key);
            if (db != null)
            {
                for (int i = 0; i < db._attr.Length; i++)
                {
                    if (i < allFightAttrItems.Count)
                    {
                        GetPanelLogic().MyDebugLog("详情==战斗属性显示==111==ID==" + key);
                        allFightAttrItems[i].SetActive(true);
                        allFightAttrItems[i].transform.GetComponent<DetailFightAttrItemView>().RefreshShowInfo(db._attr[i], null);
                    }
                }
            }
        }
        else
        {
            int level = 1;
            int key = heroCfgDb._heroId * 1000 + level;
            HeroUpLevelDB db = JsonDB.Get_HeroUpLevelDB(key);
            if (db != null)
            {
                for (int i = 0; i < db._attr.Length; i++)
                {
                    if (i < allFightAttrItems.Count)
                    {
                        GetPanelLogic().MyDebugLog("详情==战斗属性显示==222==ID==" + key);
                        allFightAttrItems[i].SetActive(true);
                        allFightAttrItems[i].transform.GetComponent<DetailFightAttrItemView>().RefreshShowInfo(db._attr[i], null);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 刷新战斗属性最终值
    /// </summary>
    /// <param name="heroData"></param>
    void RefreshFightingAttrShow(HeroDataNode heroData)
    {
        GetPanelLogic().MyDebugLog("详情==战斗属性显示==333==属性==" + heroData.heroAttr.Count +  "==ID==" + heroData.nHeroId +  "==星星数==" + heroData.nStar);
        int fightCount = allFightAttrItems.Count;
        for (int i = 0; i < fightCount; i++)
        {
            allFightAttrItems[i].SetActive(false);
        }
        bool isActive = GetPanelLogic().IsActive(heroData.nHeroId);
        int key = heroData.nHeroId * 1000 + heroData.nStar;
        // Row for the current star; it may be null, and it is passed to every item as the second
        // argument.
        HeroUpStarDB db = JsonDB.Get_HeroUpStarDB(key);
        if (isActive)//已经激活的显示
        {
            GetPanelLogic().MyDebugLog("详情==战斗属性显示==555==属性数量==" + heroData.heroAttr.Count);
            Dictionary<int, AttrNode> attrTempDic = new Dictionary<int, AttrNode>();
            //获取属性的排序
            for (int i = 0; i < heroData.heroAttr.Count; i++)
            {
                AttrNode attrData = heroData.heroAttr[i];
                character_attributeDB attrDb = JsonDB.Get_character_attributeDB(attrData.nAttrKey);
                if (attrDb != null && !attrTempDic.ContainsKey(attrDb._sort))
                {
                    attrTempDic.Add(attrDb._sort, attrData);
                }
            }
            List<int> sortKeys = new List<int>(attrTempDic.Keys);
            //重新按属性的排序来作为参考排序
            sortKeys.Sort((int x, int y) =>
            {
                return x.CompareTo(y);
            });
            for (int i = 0; i < sortKeys.Count; i++)
            {
                if (i < allFightAttrItems.Count)
                {
                    GetPanelLogic().MyDebugLog("详情==战斗属性显示==333==ID==" + key);
                    allFightAttrItems[i].SetActive(true);
                    allFightAttrItems[i].transform.GetComponent<DetailFightAttrItemView>().RefreshShowInfo(attrTempDic[sortKeys[i]], db);
                }
            }
        }
        else
        {
            HeroCfgDB heroDb = JsonDB.Get_HeroCfgDB(heroData.nHeroId);
            if (heroDb != null)
            {
                RefreshFightingAttrShow(heroDb);
            }
        }
    }

    /// <summary>
    /// Sets up the cost slot and progress bar on the detail tab. A hero with 0 or fewer stars shows
    /// the activate button: the cost is the activation card while at least one is in the bag,
    /// otherwise the soul stone. Once stars exist, only the star-up button is shown. The activate
    /// red dot is refreshed last because it reads heCheng_go's new state.
    /// </summary>
    void RefreshActiveIconShowInfo(HeroDataNode heroData)
    {
        if (heroData.nStar <= 0)//激活按钮显示
        {
            heCheng_go.SetActive(true);
            activeTip_go.SetActive(true);
            upStar_go.SetActive(false);
            //激活需要的卡片，以及激活需要卡片的数量 
            int activeItemID = selfHeroCfgDb._actConsumeCard._key;
            int itemConsumeNum = selfHeroCfgDb._actConsumeCard._value;
            // The card count is read from the bag with GetItemNumInBag, while the soul stone
            // branch below uses GetItemNum.
            int bagItemCount = InterMsg.InterItemDef.GetItemNumInBag(activeItemID);
            //显示卡牌
            if (bagItemCount > 0)//消耗卡牌激活
            {
                activeOrUpStarItemId = activeItemID;
                if (InterClient.mItemDesp2.TryGetValue(activeItemID, out InterMsg.InterItemDef itemDb))
                {
                    // The cost icon is rebuilt only when the item differs from the last one shown,
                    // using the same reuse-or-build pattern as ShowHeroIcon.
                    if (costItemIcon_texId != activeItemID)
                    {
                        costItemIcon_texId = activeItemID;
                        //激活消耗的材料
                        UtilItemParam param = new UtilItemParam();
                        param.mTypeID = itemDb._DB._item_id;
                        param.mParent = costItemIcon_tf;
                        param.mLocalScale = Vector2.one;
                        //精魂，设置品质为0
                        if (InterMsg.InterItemDef.IsSpiritEquip(param.mTypeID))
                        {
                            InterMsg.InterItem temp = new InterMsg.InterItem();
                            temp.mTypeID = param.mTypeID;
                            temp.mPurifyLevel = 0;
                            param.mItem = temp;
                        }
                        if (costItemIcon_tf.childCount > 0)
                        {
                            GameObject iconGo = costItemIcon_tf.transform.GetChild(0).gameObject;
                            if (iconGo != null)
                            {
                                iconGo.GetComponent<PubItemView>().Create(param);
                                if (!iconGo.activeSelf)
                                {
                                    iconGo.AFShow();
                                }                              
                            }
                        }
                        else
                        {
                            MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, param, true);
                        }
                    }

                }
                xiaKeCurJinDu_lbl.text = Global.GetTip("XK_DetailJinDu", bagItemCount, itemConsumeNum);
                // Progress ratio of owned to required items; for example, 3 owned of 10 required
                // gives 0.3.
                jinDu_spr.fillAmount = (bagItemCount * 1f) / (itemConsumeNum * 1f);
                GetPanelLogic().MyDebugLog("激活消耗==卡片==材料ID==" + activeItemID +  "=="  + bagItemCount);
            }
            else//消耗魂石激活
            {
                int ownHeroItemId = selfHeroCfgDb._actConsumeSoulStone._key;
                int ownHeroConsumeNum = selfHeroCfgDb._actConsumeSoulStone._value;
                int bagOwnHeroItemCount = InterMsg.InterItemDef.GetItemNum(ownHeroItemId);
                activeOrUpStarItemId = ownHeroItemId;
                if (InterClient.mItemDesp2.TryGetValue(ownHeroItemId, out InterMsg.InterItemDef hunshiDb))
                {
                    if (costItemIcon_texId != ownHeroItemId)
                    {
                        costItemIcon_texId = ownHeroItemId;
                        //激活消耗的材料
                        UtilItemParam param = new UtilItemParam();
                        param.mTypeID = hunshiDb._DB._item_id;
                        param.mParent = costItemIcon_tf;
                        //精魂，设置品质为0
                        if (InterMsg.InterItemDef.IsSpiritEquip(param.mTypeID))
                        {
                            InterMsg.InterItem temp = new InterMsg.InterItem();
                            temp.mTypeID = param.mTypeID;
                            temp.mPurifyLevel = 0;
                            param.mItem = temp;
                        }
                        if (costItemIcon_tf.childCount > 0)
                        {
                            GameObject iconGo = costItemIcon_tf.transform.GetChild(0).gameObject;
                            if (iconGo != null)
                            {
                                iconGo.GetComponent<PubItemView>().Create(param);
                                if (!iconGo.activeSelf)
                                {
                                    iconGo.AFShow();
                                }                               
                            }
                        }
                        else
                        {
                            MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, param, true);
                        }
                    }
                }
                xiaKeCurJinDu_lbl.text = Global.GetTip("XK_DetailJinDu", bagOwnHeroItemCount, ownHeroConsumeNum);
                jinDu_spr.fillAmount = (bagOwnHeroItemCount * 1f) / (ownHeroConsumeNum * 1f);
                GetPanelLogic().MyDebugLog("激活消耗==魂石==材料ID==" + ownHeroItemId + "=="  + bagOwnHeroItemCount);
            }
        }
        else//升星按妞显示
        {
            heCheng_go.SetActive(false);
            activeTip_go.SetActive(false);
            upStar_go.SetActive(true);
        }
        RefreshAvtiveBtnRedPointState();
    }

    /// <summary>
    /// Sets the star-up cost slot or the max-star state, using curStarNum to find the rows for this
    /// star and the next. Cost is shown only when the hero has stars and the next row exists for
    /// the same hero. An unactivated hero keeps the current-level view with the bonus icons. Any
    /// other case is treated as max star.
    /// </summary>
    void RefreshUpStarIconShow(HeroDataNode heroData)
    {
        int key = heroData.nHeroId * 1000 + curStarNum;
        GetPanelLogic().MyDebugLog("侠客ID=="+ heroData.nHeroId + "==星数==" + curStarNum);
        HeroUpStarDB upStarDb = JsonDB.Get_HeroUpStarDB(key);
        HeroUpStarDB nextUpSarDb = JsonDB.Get_HeroUpStarDB(key + 1);
        if (nextUpSarDb != null && heroData.nStar > 0)
        {
            // Checks that the row at key + 1 belongs to the same hero, since composite keys of
            // neighbouring heroes share one number space.
            if (nextUpSarDb._id == upStarDb._id)
            {
                curLevel_go.SetActive(true);
                SettingMaxLevelIconState();

                //升星需要魂石数量
                int upStarNeedHunSHiId = upStarDb._needSoulStoneNum._key;
                int upStarNeedHunShiStoneNum = upStarDb._needSoulStoneNum._value;
                int selfStarHunShiID = InterMsg.InterItemDef.GetItemNum(upStarNeedHunSHiId);
                activeOrUpStarItemId = upStarNeedHunSHiId;
                if (InterClient.mItemDesp2.TryGetValue(upStarNeedHunSHiId, out InterMsg.InterItemDef interItemDb))
                {
                    // Unlike the activation path, this branch rebuilds the icon on every refresh,
                    // though it still records the id.
                    costItemIcon_texId = upStarNeedHunSHiId;
                    //升星消耗的材料
                    UtilItemParam param = new UtilItemParam();
                    param.mTypeID = interItemDb._DB._item_id;
                    param.mParent = costItemIcon_tf;
                    param.mLocalScale = Vector2.one;
                    //精魂，设置品质为0
                    if (InterMsg.InterItemDef.IsSpiritEquip(param.mTypeID))
                    {
                        InterMsg.InterItem temp = new InterMsg.InterItem();
                        temp.mTypeID = param.mTypeID;
                        temp.mPurifyLevel = 0;
                        param.mItem = temp;
                    }
                    if (costItemIcon_tf.childCount > 0)
                    {
                        GameObject iconGo = costItemIcon_tf.transform.GetChild(0).gameObject;
                        if (iconGo != null)
                        {
                            iconGo.GetComponent<PubItemView>().Create(param);
                            if (!iconGo.activeSelf)
                            {
                                iconGo.AFShow();
                            }                          
                        }
                    }
                    else
                    {
                        MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, param, true);
                    }
                }
                xiaKeCurJinDu_lbl.text = Global.GetTip("XK_DetailJinDu", selfStarHunShiID, upStarNeedHunShiStoneNum);
                // Fills the bar with owned stones over the star-up requirement; for example, 15 of
                // 20 gives 0.75.
                jinDu_spr.fillAmount = (selfStarHunShiID * 1f) / (upStarNeedHunShiStoneNum * 1f);
                GetPanelLogic().MyDebugLog("升星消耗==魂石==材料ID==" + upStarNeedHunSHiId + "===" + selfStarHunShiID);
            }
            else
            {
                curLevel_go.SetActive(false);
                SettingMaxLevelIconState(true);
            }
        }
        else if( heroData.nStar <= 0)
        {
            curLevel_go.SetActive(true);
            SettingMaxLevelIconState();
        }
        else
        {
            curLevel_go.SetActive(false);
            SettingMaxLevelIconState(true);
        }
        RefreshUpStarBtnRedPointState();
    }

    /// <summary>
    /// Fills the level-up tab for the hero's level, taken as at least 1. Existing grid children are
    /// hidden and reused in order, and extra ones are cloned from upLevelAttrItem when the level
    /// row has more attributes. A following level row means cost and progress are shown; without
    /// one, the hero is at max level only if it has stars.
    /// </summary>
    void RefreshShowInfo_UpLevel(HeroDataNode heroData)
    {
        int heroId = heroData.nHeroId;
        int lv = heroData.nLevel <= 0 ? 1 : heroData.nLevel;
        ModelManager.Instance.Get<XiaKePanelLogic>().MyDebugLog("等级==" + heroData.nLevel);
        left_Level_lbl.text = Global.GetTip("P&X_K_D_P&5") + (lv);
        int curStar = curStarNum;
        int childCount = xK_UpLevelAttrItem_grid.transform.childCount;
        List<GameObject> xkAttrPanelItemObjs = new List<GameObject>();
        for (int i = 0; i < childCount; i++)
        {
            GameObject item = xK_UpLevelAttrItem_grid.transform.GetChild(i).gameObject;
            item.SetActive(false);
            xkAttrPanelItemObjs.Add(item);
        }
        int key = 1000 * heroId + lv;
        HeroUpLevelDB upLvDb = JsonDB.Get_HeroUpLevelDB(key);
        if (upLvDb != null)
        {
            for (int i = 0; i < upLvDb._attr.Length; i++)
            {
                GameObject go = null;
                if (i < xkAttrPanelItemObjs.Count)
                {
                    go = xkAttrPanelItemObjs[i];
                    go.SetActive(true);
                }
                else
                {
                    go = GameObject.Instantiate(upLevelAttrItem);
                    go.name = upLevelAttrItem.name;
                    go.transform.SetParent(xK_UpLevelAttrItem_grid.transform, false);
                }
                go.transform.GetComponent<XK_UpLevelAttrItemView>().RefreshShowInfo(upLvDb._attr[i], heroId, lv, curStar);
            }
            // Asks the grid to lay out its children again after items were enabled or added.
            xK_UpLevelAttrItem_grid.repositionNow = true;
            HeroUpLevelDB nextUpLvDb = JsonDB.Get_HeroUpLevelDB(key + 1);
            if (nextUpLvDb != null)
            {
                upLevel_CurUpLvel_go.SetActive(true);
                SettingMaxLevelIconState_UpLevel();
                int upLevelItemID = upLvDb._consume._key;
                // The cost icon texture loads from the goods icon path plus the item's icon id,
                // and only when the cost item changes.
                InterMsg.InterItemDef interItem = InterClient.mItemDesp2[upLevelItemID];
                if (costItemIcon_texId != upLevelItemID)
                {
                    costItemIcon_texId = upLevelItemID;
                    UITextureParam texParam3 = new UITextureParam(upLevel_CostIcon_tex.gameObject);
                    //加载路径
                    texParam3.texturePath = AssetsManager.data_GoodIconPath + interItem._DB._icon_id;
                    texParam3.texture = upLevel_CostIcon_tex;
                    UITextureManager.Instance.LoadTexture(texParam3, true);
                }
                int bagItemCount = InterMsg.InterItemDef.GetItemNumInBag(upLevelItemID);
                upLevel_Cost_lbl.text = Global.GetTip("XK_UpLevelCost", bagItemCount);
                // For example, 30 experience toward a need of 120 gives a target fill of 0.25.
                float fillAmount = (heroData.nLevelExp * 1f) / (upLvDb._needExp * 1.0f);
                // If the new ratio is smaller than the bar's current fill, the level rolled over.
                // The same holds when a one-click upgrade was flagged on the click. In both cases
                // the bar animates to full, then restarts from 0 and grows to the new ratio rather
                // than shrinking backwards.
                if (upLevel_JinDu_spr.fillAmount > fillAmount || canIsUpLevel)
                {
                    TweenFill fullTween = TweenFill.Begin(upLevel_JinDu_spr.gameObject, 0.5f, 1f);
                    EventDelegate.Add(fullTween.onFinished, new EventDelegate.Callback(() =>
                    {
                        upLevel_JinDu_spr.fillAmount = 0f;
                        TweenFill.Begin(upLevel_JinDu_spr.gameObject, 0.5f, fillAmount);
                        GetPanelLogic().MyDebugLog("详情==升级进度条==进度条动画播放完成");
                    }), true);
                }
                else if (upLevel_JinDu_spr.fillAmount < fillAmount)//进度变大
                {
                    TweenFill.Begin(upLevel_JinDu_spr.gameObject, 0.5f, fillAmount);
                }
                // Cleared here so only the refresh right after a one-click upgrade forces the
                // full-then-restart animation.
                canIsUpLevel = false;
                upLevel_JinDu_lbl.text = Global.GetTip("Xk_UpLevel_JinDuTip", heroData.nLevelExp, upLvDb._needExp);
            }
            else
            {
                // With no next level row, a hero with stars is at max level; an unactivated hero
                // still shows the current-level view.
                if (heroData.nStar > 0)
                {
                    upLevel_CurUpLvel_go.SetActive(false);
                    SettingMaxLevelIconState_UpLevel(true);
                    GetPanelLogic().MyDebugLog("已升到满级");
                }
                else
                {
                    upLevel_CurUpLvel_go.SetActive(true);
                    SettingMaxLevelIconState_UpLevel();
                }
            }
        }
        RefreshUpLevelBtnRedPointState();
    }

    /// <summary>
    /// 更新侠客界面激活按钮红点状态
    /// </summary>
    void RefreshMenuActiveBtnRedPointState()
    {
        if (buttons2_go.activeSelf)
        {
            bool isCanActive = GetPanelLogic().IsCanActive(selfHeroCfgDb._heroId);
            activeBtnRedPoint_go.SetActive(isCanActive);
        }
        else
        {
            activeBtnRedPoint_go.SetActive(false);
        }
    }

    /// <summary>
    /// 更新侠客界面升级按钮红点状态
    /// </summary>
    void RefreshMenuUpLevelBtnRedPointState()
    {
        if (buttons1_go.activeSelf)
        {
            upLevelBtnRedPoint_go.SetActive(GetPanelLogic().IsCanUpOneLevel(selfHeroData));
            if (upStar_go.activeSelf)
            {
                menuUpStarBtnRedPoint_go.SetActive(GetPanelLogic().IsCanUpStar(selfHeroData));
            }
            else
            {
                menuUpStarBtnRedPoint_go.SetActive(false);
            }
        }
        else
        {
            upLevelBtnRedPoint_go.SetActive(false);
            menuUpStarBtnRedPoint_go.SetActive(false);
        }
    }

    /// <summary>
    /// 更新激活按钮红点信息
    /// </summary>
    void RefreshAvtiveBtnRedPointState()
    {
        if (heCheng_go.activeSelf)
        {
            bool isCanActive = GetPanelLogic().IsCanActive(selfHeroCfgDb._heroId);
            heChengBtnRedPoint_go.SetActive(isCanActive);
        }
        else
        {
            heChengBtnRedPoint_go.SetActive(false);
        }        
    }


    /// <summary>
    /// 刷新升星按钮 红点状态
    /// </summary>
    void RefreshUpStarBtnRedPointState()
    {
        if (upStar_go.activeSelf)
        {
            upStarBtnRedPoint_go.SetActive(GetPanelLogic().IsCanUpStar(selfHeroData));
        }
        else
        {
            upStarBtnRedPoint_go.SetActive(false);
        }        
    }


    /// <summary>
    /// 刷新升级按钮红点
    /// </summary>
    void RefreshUpLevelBtnRedPointState()
    {
        if (upLevel_HeCheng_go.activeSelf)
        {
            upLevel_HeChengBtnRedPoint_go.SetActive(GetPanelLogic().IsCanUpOneLevel(selfHeroData));
            GetPanelLogic().MyDebugLog("详情==升级按钮红点状态==" + GetPanelLogic().IsCanUpOneLevel(selfHeroData));
        }
        else
        {
            upLevel_HeChengBtnRedPoint_go.SetActive(false);
        }
    }

    #region 数据刷新监听回调

    /// <summary>
    /// Refreshes only the red dots whose cost item matches the changed item id taken from the
    /// "typeID" entry of the message dictionary. The checks cover the activation card and soul
    /// stone, the current level's consume item and the current star's stone, and the level and star
    /// checks apply only while a next row exists. Any exception, including a param that is not such
    /// a dictionary, is caught and ends the method without updating the rest.
    /// </summary>
    void NotifyItemChange(object param = null)
    {
        try
        {
            var pData = param as Dictionary<object, object>;
            int itemID = 0;
            if (pData.ContainsKey("position"))
            {
                int position = int.Parse(pData["position"].ToString());
            }
            if (pData.ContainsKey("typeID"))
            {
                itemID = int.Parse(pData["typeID"].ToString());
            }

            if (selfHeroCfgDb != null)
            {
                HeroCfgDB heroDB = JsonDB.Get_HeroCfgDB(selfHeroCfgDb._heroId);
                int activeItemID = heroDB._actConsumeCard._key;
                int ownHeroItemID = heroDB._actConsumeSoulStone._key;
                if (itemID == activeItemID || itemID == ownHeroItemID)
                {
                    RefreshMenuActiveBtnRedPointState();
                }
            }

            if (selfHeroData != null)
            {
                if (buttons1_go.activeSelf)
                {
                    int heroId = selfHeroData.nHeroId;
                    if (GetPanelLogic().IsActive(heroId))
                    {
                        // Uses the raw nLevel for the key, and the red dot is updated only when a
                        // next level row exists, meaning the hero is not at max level.
                        int mergeLevelCode = 1000 * selfHeroData.nHeroId + selfHeroData.nLevel;
                        HeroUpLevelDB heroUpLevelDb = JsonDB.Get_HeroUpLevelDB(mergeLevelCode);
                        if (JsonDB.Get_HeroUpLevelDB(mergeLevelCode + 1) != null && heroUpLevelDb != null)
                        {
                            int consumeKey = heroUpLevelDb._consume._key;
                            if (itemID == consumeKey)
                            {
                                upLevelBtnRedPoint_go.SetActive(GetPanelLogic().IsCanUpOneLevel(selfHeroData));
                            }
                        }

                    }
                    //只显示升星按钮的进行升星按钮的更新
                    if (upStar_go.activeSelf && GetPanelLogic().IsActive(heroId))
                    {
                        int mergeStarCode = heroId * 1000 + selfHeroData.nStar;
                        HeroUpStarDB upStarDb = JsonDB.Get_HeroUpStarDB(mergeStarCode);
                        if (JsonDB.Get_HeroUpStarDB(mergeStarCode + 1) != null && upStarDb != null)
                        {
                            int upStarItemID = upStarDb._needSoulStoneNum._key;
                            if (itemID == upStarItemID)
                            {
                                menuUpStarBtnRedPoint_go.SetActive(GetPanelLogic().IsCanUpStar(selfHeroData));
                            }
                        }
                    }
                }
            }

            #region 激活预览
            if (selfHeroCfgDb != null)
            {
                HeroCfgDB heroCfgDb = JsonDB.Get_HeroCfgDB(selfHeroCfgDb._heroId);
                int activeItemID = heroCfgDb._actConsumeCard._key;
                int soulSoneItemID = heroCfgDb._actConsumeSoulStone._key;
                if (itemID == activeItemID || itemID == soulSoneItemID)
                {
                    RefreshAvtiveBtnRedPointState();
                }
            }
            #endregion

            #region 升星预览
            if (selfHeroData != null)
            {
                int heroId = selfHeroData.nHeroId;
                if (GetPanelLogic().IsActive(heroId))
                {
                    int mergeStarCode = heroId * 1000 + selfHeroData.nStar;
                    HeroUpStarDB upStarDb = JsonDB.Get_HeroUpStarDB(mergeStarCode);
                    if (JsonDB.Get_HeroUpStarDB(mergeStarCode + 1) != null && upStarDb != null)
                    {
                        int upStarItemID = upStarDb._needSoulStoneNum._key;
                        if (itemID == upStarItemID)
                        {
                            RefreshUpStarBtnRedPointState();
                        }
                    }
                }
            }
            #endregion

            #region 升级预览
            if (selfHeroData != null)
            {
                int heroId = selfHeroData.nHeroId;
                if (GetPanelLogic().IsActive(heroId))
                {
                    int mergeLevelCode = 1000 * selfHeroData.nHeroId + selfHeroData.nLevel;
                    HeroUpLevelDB upLevelDb = JsonDB.Get_HeroUpLevelDB(mergeLevelCode);
                    if (JsonDB.Get_HeroUpLevelDB(mergeLevelCode + 1) != null && upLevelDb != null)
                    {
                        int consumeKey = upLevelDb._consume._key;
                        if (itemID == consumeKey)
                        {
                            RefreshUpLevelBtnRedPointState();
                        }
                    }
                }
            }
            #endregion

        }
        catch
        {

        }
    }
    #endregion

    /// <summary>
    /// 注册UI事件侦听器
    /// </summary>
    void AddUIListeners()
    {
        // Click handlers are bound in Start. CostItemBgClick is public but is not bound here.
        UIEventListener.Get(heCheng_go).onClick = HeChengClick;
        UIEventListener.Get(close_go).onClick = CloseClick;
        UIEventListener.Get(upLevel_go).onClick = UpLevelClick;
        UIEventListener.Get(detail_go).onClick = DetailClick;
        UIEventListener.Get(upStar_go).onClick = UpStarClick;
        UIEventListener.Get(upLevel_HeCheng_go).onClick = UpLevel_HeChengClick;
        UIEventListener.Get(leftLook_go).onClick = LeftLookClick;
        UIEventListener.Get(rightLook_go).onClick = RightLookClick;
        UIEventListener.Get(helpTip_go).onClick = HelpTipClick;
    }

    void AddListeners()
    {
        // The item-change listener uses a numeric message id and the two others use the string
        // constants above. RemoveListeners must unregister the same three pairs.
        MsgDispatch.AddListener(1000003, NotifyItemChange);
        MsgDispatch.AddListener(refreshShowInfo, RefreshShowInfo);
        MsgDispatch.AddListener(StartPlayUIEff, PlayUIEffect);
    }

    void RemoveListeners()
    {
        MsgDispatch.RemoveListener(1000003, NotifyItemChange);
        MsgDispatch.RemoveListener(refreshShowInfo, RefreshShowInfo);
        MsgDispatch.RemoveListener(StartPlayUIEff, PlayUIEffect);
    }


    /// <summary>
    /// Listeners are added in Awake rather than Start, so refresh and effect messages sent before
    /// the first frame still reach this panel.
    /// </summary>
    void Awake()
    {
        InitNationlityShow();
        LoadTexture();
        AddListeners();
    }

    void Start()
    {
        openIs = true;
        AddUIListeners();
    }

    /// <summary>
    /// Only hides effects; the cached instances stay in allEffectObjs for reuse.
    /// </summary>
    void OnDisable()
    {
        HideAllEffect();
    }

    void OnDestroy()
    {
        openIs = false;
        RemoveListeners();
    }

    /// <summary>
    /// List index i shows country id i + 1. A country with _country_show equal to 1 is scaled to 1
    /// and any other value scales it to 0, which hides it without deactivating it. A missing
    /// country row leaves its scale unchanged.
    /// </summary>
    void InitNationlityShow()
    {
        for (int i = 0; i < nationlityObjs.Count; i++)
        {
            var db = JsonDB.Get_country_baseDB(i + 1);
            if (db != null)
            {
                if (db._country_show == 1)
                {
                    nationlityObjs[i].transform.AFSetScaleXY(1, 1);
                }
                else
                {
                    nationlityObjs[i].transform.AFSetScaleXY(0, 0);
                }
            }
        }
    }

    #region 贴图相关
    /// <summary>
    /// 加载贴图
    /// </summary>
    void LoadTexture()
    {
        //加载背景贴图
        LoadBgTexture();
    }

    /// <summary>
    /// The middle-line texture starts loading only from this load's done callback, so the two loads
    /// always run in sequence.
    /// </summary>
    void LoadBgTexture()
    {
        UITextureParam texParam = new UITextureParam(bg_tex.gameObject);
        //加载路径
        texParam.texturePath = StringHelper.BuildString(new object[] { AssetsManager.data_CommonTexPath, bgTexName });
        texParam.texture = bg_tex;
        texParam.loadDoneAction = ((Texture tex1, UITextureParam texParam2) =>
        {
            LoadMiddleLineTexture();
        });
        UITextureManager.Instance.LoadTexture(texParam, true);
    }

    void LoadMiddleLineTexture()
    {
        UITextureParam texParam = new UITextureParam(middleLine_tex.gameObject);
        //加载路径
        texParam.texturePath = AssetsManager.data_CommonTexPath + middleLineTexName;
        texParam.texture = middleLine_tex;
        UITextureManager.Instance.LoadTexture(texParam, true);
    }
    #endregion


    /// <summary>
    /// 初始化显示
    /// </summary>
    public override void Init(object param)
    {
        RefreshShowInfo(param);
    }
    /// <summary>
    /// 设置满级图标及加成图标显示状态
    /// </summary>
    /// <param name="state"></param>
    public void SettingMaxLevelIconState(bool state = false)
    {
        maxLevelIcon_go.SetActive(state);
        if (state)
        {
            for (int i = 0; i < allUpIcons.Count; i++)
            {
                if (allUpIcons[i].transform.parent.gameObject.activeSelf)
                {
                    allUpIcons[i].AFHide();
                }
            }
        }
        else
        {
            for (int i = 0; i < allUpIcons.Count; i++)
            {
                if (allUpIcons[i].transform.parent.gameObject.activeSelf)
                {
                    allUpIcons[i].AFShow();
                }
                if (selfHeroCfgDb != null)
                {
                    bool isActive = ModelManager.Instance.Get<XiaKePanelLogic>().IsActive(selfHeroCfgDb._heroId);
                    UILabel tempLabel = allUpIcons[i].transform.GetComponentInChildren<UILabel>();
                    if (tempLabel != null)
                    {
                        if (tempLabel.text == "0")
                        {
                            allUpIcons[i].SetActive(false);
                        }
                        else
                        {
                            allUpIcons[i].SetActive(isActive);
                        }
                    }
                    else
                    {
                        allUpIcons[i].SetActive(isActive);
                    }                    
                }
            }
        }
    }

    /// <summary>
    /// Level-up tab version: for each grid item, the child named "img_jiantou3" is hidden at max
    /// level, or whenever its label reads "0", and shown otherwise.
    /// </summary>
    public void SettingMaxLevelIconState_UpLevel(bool state = false)
    {
        upLevel_MaxLevelIcon_go.SetActive(state);
        int childCount = xK_UpLevelAttrItem_grid.transform.childCount;
        if (childCount > 0)
        {
            for (int i = 0; i < childCount; i++)
            {
                Transform jiaChengTf = xK_UpLevelAttrItem_grid.transform.GetChild(i).Find("img_jiantou3");
                if (jiaChengTf != null && jiaChengTf.parent.gameObject.activeSelf)
                {
                    jiaChengTf.gameObject.SetActive(!state);
                    if (jiaChengTf.transform.GetComponentInChildren<UILabel>().text == "0")
                    {
                        jiaChengTf.gameObject.SetActive(false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Expects a HeroDataNode. It caches the id, config and data first, because every refresh below
    /// reads those fields. The button groups follow activation: buttons1 for activated heroes,
    /// buttons2 otherwise. On the detail tab, RefreshUpStarIconShow runs before RefreshLeftDown so
    /// the influence arrows see this hero's max-star state.
    /// </summary>
    void RefreshShowInfo(object param)
    {
        HeroDataNode heroData = param as HeroDataNode;
        HeroCfgDB heroDb = JsonDB.Get_HeroCfgDB(heroData.nHeroId);
        selfHeroId = heroData.nHeroId;
        selfHeroCfgDb = heroDb;
        selfHeroData = heroData;
        ShowHeroIcon(heroData.nHeroId);
        if (heroData.nStar <= 0)
        {
            curStarNum = selfHeroCfgDb._initStar;
        }
        else
        {
            curStarNum = heroData.nStar;
        }
        RefreshXingXingInfo(curStarNum);
        bool isActive = GetPanelLogic().IsActive(selfHeroCfgDb._heroId);
        buttons1_go.SetActive(isActive);
        buttons2_go.SetActive(!isActive);
        // An unactivated hero cannot stay on the level-up tab, so the tab selection is reset to
        // detail before the branch below reads showPanelIndex.
        if (!isActive)
        {
            if (showPanelIndex == 1)
            {
                MenuButtonsInit();
            }
        }
        if (showPanelIndex == 0)
        {
            RefreshActiveIconShowInfo(heroData);
            RefreshUpStarIconShow(heroData);
        }
        else
        {
            RefreshShowInfo_UpLevel(heroData);
        }
        RefreshLeftDown(heroData);
        RefreshMenuActiveBtnRedPointState();
        RefreshMenuUpLevelBtnRedPointState();
    }

    /// <summary>
    /// 按钮默认初始化
    /// </summary>
    void MenuButtonsInit()
    {
        // Same tab visuals as DetailClick, but without refreshing any content; RefreshShowInfo
        // does that right after.
        showPanelIndex = 0;
        detail_go.transform.GetComponent<UISprite>().spriteName = "img_erjiyeqian1";
        detail_go.transform.GetComponentInChildren<UILabel>().color = selectBtnLable;
        upLevel_go.transform.GetComponent<UISprite>().spriteName = "img_erjiyeqian2";
        upLevel_go.transform.GetComponentInChildren<UILabel>().color = unSelectBtnLable;
        if (!detailPanel_go.activeSelf)
        {
            detailPanel_go.SetActive(true);
        }
        if (upLevelPanel_go.activeSelf)
        {
            upLevelPanel_go.SetActive(false);
        }
    }

    /// <summary>
    /// Builds an attribute map from the level row (level at least 1), keeping the first value for
    /// each attribute id and truncating it to int, then has Global.ComputeFightByAttri turn it into
    /// power. It returns 0 when the row is missing.
    /// </summary>
    long GetInitPower()
    {
        long nheroCE = 0;
        int lv = selfHeroData.nLevel <= 0 ? 1 : selfHeroData.nLevel;
        int key = 1000 * selfHeroData.nHeroId + lv;
        HeroUpLevelDB upLvDb = JsonDB.Get_HeroUpLevelDB(key);
        if (upLvDb != null)
        {
            Dictionary<int, long> attrList = new Dictionary<int, long>();
            for (int i = 0; i < upLvDb._attr.Length; i++)
            {
                int attr_id = upLvDb._attr[i]._key;
                int attr_value = (int)upLvDb._attr[i]._value;
                if (!attrList.ContainsKey(attr_id))
                {
                    attrList.Add(attr_id, attr_value);
                }
            }
            nheroCE = Global.ComputeFightByAttri(attrList);
        }
        return nheroCE;
    }

    /// <summary>
    /// Fetches the logic model once and caches it for later calls.
    /// </summary>
    XiaKePanelLogic GetPanelLogic()
    {
        if (panelLogic == null)
        {
            panelLogic = ModelManager.Instance.Get<XiaKePanelLogic>();
        }
        return panelLogic;
    }

    /// <summary>
    /// Handler for the PlayUIEffect message; a null name is ignored, and any other object is
    /// converted with ToString.
    /// </summary>
    public void PlayUIEffect(object effectName = null)
    {
        if(effectName == null)
        {
            return;
        }
        LoadEffect(effectName.ToString(),effectParent_tf);
    }

    /// <summary>
    /// 加载特效
    /// </summary>
    /// <param name="effectName"></param>
    /// <param name="effTran"></param>
    void LoadEffect(string effectName = "", Transform effTran = null)
    {
        if (effTran != null)
        {
            if (allEffectObjs.ContainsKey(effectName))
            {
                allEffectObjs[effectName].AFHideShow();
            }
            else
            {
                var effParam = new UIEffectParam();
                effParam.effectName = effectName;
                effParam.uiCenterSprite = effTran.GetComponent<UISprite>();
                effParam.parentTf = effTran;
                effParam.loadDoneAction = ((GameObject go) =>
                {
                    if (!allEffectObjs.ContainsKey(effectName))
                    {
                        allEffectObjs.Add(effectName, go);
                    }
                });
                UIEffectManager.Instance.LoadUIEffect(effParam, GarteRel.StaticData.SourceLoderType.EFECT);
            }
            GetPanelLogic().playEffectName = "";
        }
    }

    void HideAllEffect()
    {
        // Copies the values first and hides each cached effect in turn.
        List<GameObject> allEffectObjList = new List<GameObject>(allEffectObjs.Values);
        for (int i = 0; i < allEffectObjList.Count; i++)
        {
            allEffectObjList[i].AFHide();
        }
    }

    /// <summary>
    /// 帮助提示
    /// </summary>
    /// <param name="go"></param>
    public void HelpTipClick(GameObject go)
    {
        PlaySound();
        Global.ShowHelp(222);
    }

    /// <summary>
    /// 上条卡牌
    /// </summary>
    /// <param name="go"></param>
    public void LeftLookClick(GameObject go)
    {
        PlaySound();
        MsgDispatch.SendMsg("LookUpOne", selfHeroData);
    }

    /// <summary>
    /// 右条卡牌
    /// </summary>
    /// <param name="go"></param>
    public void RightLookClick(GameObject go)
    {
        PlaySound();
        MsgDispatch.SendMsg("LookNextOne", selfHeroData);
    }

    //升星
    public void UpStarClick(GameObject go)
    {
        // Sends request code 103 and then 100 for this hero. The activate and one-click upgrade
        // handlers follow the same pattern, each with its own first code followed by 100.
        PlaySound();
        GetPanelLogic().SendMsg(103, selfHeroId, null);
        GetPanelLogic().SendMsg(100, selfHeroId, null);
    }

    /// <summary>
    /// 材料背景点击
    /// </summary>
    /// <param name="go"></param>
    public void CostItemBgClick(GameObject go)
    {
        PlaySound();
        GetPanelLogic().MyDebugLog("激活(升星消耗的材料ID)==" + activeOrUpStarItemId);
        GetPanelLogic().ShowItemTips(activeOrUpStarItemId);
    }

    /// <summary>
    /// 一键合成
    /// </summary>
    /// <param name="go"></param>
    public void UpLevel_HeChengClick(GameObject go)
    {
        PlaySound();
        // Records, before the request is sent, whether the hero could level up, so the next
        // level-up refresh animates a full bar and restart.
        canIsUpLevel = GetPanelLogic().IsCanUpLevel(selfHeroData);
        GetPanelLogic().SendMsg(102, selfHeroId, null);
        GetPanelLogic().SendMsg(100, selfHeroId, null);
    }

    /// <summary>
    /// 合成按钮
    /// </summary>
    /// <param name="go"></param>
    public void HeChengClick(GameObject go)
    {
        PlaySound();
        GetPanelLogic().SendMsg(101, selfHeroId, null);
        GetPanelLogic().SendMsg(100, selfHeroId, null);
    }

    public void CloseClick(GameObject go)
    {
        PlaySound();
        //关闭重新排序
        GetPanelLogic().GetDataIsCanSort = true;
        MsgDispatch.SendMsg("UpdateHeroData", null, true);
        UIManager.GetInstance().Close("xiakedetailpanel");
    }

    /// <summary>
    /// Switches to the level-up tab and refreshes only that tab's content from the cached hero
    /// data.
    /// </summary>
    public void UpLevelClick(GameObject go)
    {
        PlaySound();
        showPanelIndex = 1;
        detail_go.transform.GetComponent<UISprite>().spriteName = "img_erjiyeqian2";
        detail_go.transform.GetComponentInChildren<UILabel>().color = unSelectBtnLable;
        upLevel_go.transform.GetComponent<UISprite>().spriteName = "img_erjiyeqian1";
        upLevel_go.transform.GetComponentInChildren<UILabel>().color = selectBtnLable;
        if (detailPanel_go.activeSelf)
        {
            detailPanel_go.SetActive(false);
        }
        if (!upLevelPanel_go.activeSelf)
        {
            upLevelPanel_go.SetActive(true);
        }
        RefreshShowInfo_UpLevel(selfHeroData);
    }

    /// <summary>
    /// Switches to the detail tab and refreshes its content. Unlike RefreshShowInfo,
    /// RefreshLeftDown runs here before RefreshUpStarIconShow, so the influence arrows read
    /// maxLevelIcon_go as it stood before this refresh.
    /// </summary>
    public void DetailClick(GameObject go)
    {
        PlaySound();
        showPanelIndex = 0;
        detail_go.transform.GetComponent<UISprite>().spriteName = "img_erjiyeqian1";
        detail_go.transform.GetComponentInChildren<UILabel>().color = selectBtnLable;
        upLevel_go.transform.GetComponent<UISprite>().spriteName = "img_erjiyeqian2";
        upLevel_go.transform.GetComponentInChildren<UILabel>().color = unSelectBtnLable;
        if (!detailPanel_go.activeSelf)
        {
            detailPanel_go.SetActive(true);
        }
        if (upLevelPanel_go.activeSelf)
        {
            upLevelPanel_go.SetActive(false);
        }
        ShowHeroIcon(selfHeroData.nHeroId);
        RefreshXingXingInfo(curStarNum);
        RefreshActiveIconShowInfo(selfHeroData);
        RefreshLeftDown(selfHeroData);
        RefreshUpStarIconShow(selfHeroData);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
