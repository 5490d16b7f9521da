/*
 * Fills one recruit-result card from a hero's config, given either a recruit result node or a hero
 * id. Both InitInfo overloads follow the same path. They look up the hero config and the item it
 * consumes on activation, then load the frame texture (picked by that item's quality) and the item
 * icon. Next they set the quality frame, name, intro, influence values and letter, then show a
 * quality effect and the star row. The node overload maps its id through XiaKePanelLogic and takes
 * stars from nParam. The id overload uses the config's initial star count.
 */
using System;
using System.Collections.Generic;
using LogicLibrary;
using InterMsg;
using UnityEngine;
using hero;

public class XiaKeResultCardItemView : MonoBehaviour
{
    public UISprite letter_spr;

    public UISprite qualityKuang_spr;

    public UISprite country1_spr;
    public UILabel country1_lbl;

    public UISprite country2_spr;
    public UILabel country2_lbl;

    public GameObject img_texiao_go;

    public UITexture card_tex;

    public UILabel kaPaiName_lbl;

    public UILabel kaPaiInfo1_lbl;

    public UILabel kaPaiInfo2_lbl;

    public UIGrid xiaKeResultXingXin_grid;

    public UISprite effect_spr;

    // 山海经内容
    public UITexture cardIcon_tex;
    public UISprite qualityKuang;
    /// <summary>
    /// Cache of loaded effect objects keyed by effect name, kept for the component's lifetime so a
    /// reused card can show an effect again without reloading it.
    /// </summary>
    private Dictionary<string, GameObject> effectDic = new Dictionary<string, GameObject>();

    #region 刷新信息
    /// <summary>
    /// Every child of the grid gets the same tier icon from the panel logic, and only the first
    /// starCount children stay active.
    /// </summary>
    private void RefreshXingXingInfo(int xingxingNum = 0)
    {
        XiaKePanelLogic logic = ModelManager.Instance.Get<XiaKePanelLogic>();

        int iconLevel = logic.GetStarIconLevel(xingxingNum);

        // The star total is reduced to the count within the current tier: 7 gives 2, and 10 gives
        // 5 (a full row, not 0). The check below forces 0 for zero or negative totals, because -3
        // % 5 is -3 in C#.
        int starCount = xingxingNum % 5 == 0 ? 5 : xingxingNum % 5;
        if (xingxingNum <= 0)
        {
            starCount = 0;
        }

        var childCnt = xiaKeResultXingXin_grid.transform.childCount;
        for (int i = 0; i < childCnt; i++)
        {
            var star = xiaKeResultXingXin_grid.transform.GetChild(i).GetComponent<UISprite>();
            string starIcon = logic.GetXingXingIconName(iconLevel);
            star.spriteName = starIcon;
            star.gameObject.SetActive(starCount > i);
        }

        xiaKeResultXingXin_grid.Reposition();
    }

    private void AddUIListeners()
    {

    }

    private void AddListeners()
    {

    }

    private void RemoveListeners()
    {
    }

    #endregion

    #region 构造

    /// <summary>
    /// Stars are refreshed from nParam even when no config exists for the mapped hero id, so a
    /// missing config still updates the star row.
    /// </summary>
    public void InitInfo(RecruitResultNode data)
    {
        XiaKePanelLogic logic = ModelManager.Instance.Get<XiaKePanelLogic>();
        int heroId = logic.GetHeroId(data.nId);
        HeroCfgDB heroCfgDb = JsonDB.Get_HeroCfgDB(heroId);
        LoggerHelper.Debug("侠客系统==招募结果==ID==" + heroId + "==nId-->" + data.nId);
        if (heroCfgDb != null)
        {
            // Indexes the item table by the consume card's key, so a key missing from mItemDesp2
            // would fail here. The item's quality, not the hero's, drives both the frame texture
            // and the effect.
            var item = InterClient.mItemDesp2[heroCfgDb._actConsumeCard._key];
            var cardIconParam = new UITextureParam(cardIcon_tex.gameObject);
            LoggerHelper.Debug("山海经招募==2==texturePath-->" + (item._DB._quality + 1));
            // The frame texture name is built from "img_kapai" and the item quality offset by one.
            cardIconParam.texturePath = StringHelper.BuildString(AssetsManager.data_CommonTexPath, "img_kapai",
             item._DB._quality + 1);
            cardIconParam.texture = cardIcon_tex;
            UITextureManager.Instance.LoadTexture(cardIconParam);
            
            UITextureParam tp = new UITextureParam(card_tex.gameObject);
            tp.texturePath = AssetsManager.data_GoodIconPath + item._DB._icon_id.ToString();
            tp.texture = card_tex;
            UITextureManager.Instance.LoadTexture(tp);

            // The quality frame sprite is chosen from the hero config's own quality, a separate
            // value from the item quality used above.
            qualityKuang.spriteName = EquipUtil.GetQualityBgSprName(heroCfgDb._quality);
            LoggerHelper.Debug("侠客系统==品质背景框图标名称==" + EquipUtil.GetQualityBgSprName(heroCfgDb._quality));
            kaPaiName_lbl.text = heroCfgDb._name;

            kaPaiInfo1_lbl.text = heroCfgDb._Introduction;

            ShowEffect(item._DB._quality);

            SetAddHeroInfluenceShow(heroCfgDb);
        }

        RefreshXingXingInfo(data.nParam);
    }

    /// <summary>
    /// All cached effects are hidden first, so at most one effect is shown per card. Qualities
    /// other than 4 and 5 leave the card with no effect.
    /// </summary>
    private void ShowEffect(int quality)
    {
        foreach (GameObject go in effectDic.Values)
        {
            GameObjectExpand.AFHide(go);
        }

        var effectName = "";

        if (quality == 4)
        {
            effectName = "choukah_effect";
        }
        else if (quality == 5)
        {
            effectName = "choukahs_effect";
        }

        if (!string.IsNullOrEmpty(effectName))
        {
            if (effectDic.ContainsKey(effectName))
            {
                GameObjectExpand.AFShow(effectDic[effectName]);
            }
            else
            {
                var effectParma = new UIEffectParam();
                effectParma.effectName = effectName;
                effectParma.parentTf = effect_spr.transform;
                effectParma.uiCenterSprite = effect_spr;
                // Loading is asynchronous, so ShowEffect can be called again for the same name
                // before this callback runs. The second check destroys the duplicate object
                // instead of adding the key twice, which would throw.
                effectParma.loadDoneAction = (go) =>
                {
                    if (effectDic.ContainsKey(effectName))
                    {
                        UnityEngine.Object.Destroy(go);
                    }
                    else
                    {
                        effectDic.Add(effectName, go);
                    }
                };
                UIEffectManager.Instance.LoadUIEffect(effectParma);
            }
        }
    }

    /// <summary>
    /// Unlike the node overload, nothing at all is updated when the config is missing, and the star
    /// count comes from _initStar.
    /// </summary>
    public void InitInfo(int heroId)
    {
        HeroCfgDB heroCfgDb = JsonDB.Get_HeroCfgDB(heroId);
        if (heroCfgDb != null)
        {
            var item = InterClient.mItemDesp2[heroCfgDb._actConsumeCard._key];
            var cardIconParam = new UITextureParam(cardIcon_tex.gameObject);
            LoggerHelper.Debug("山海经招募==1==texturePath-->" + (item._DB._quality + 1));
            cardIconParam.texturePath = StringHelper.BuildString(AssetsManager.data_CommonTexPath, "img_kapai",
                item._DB._quality + 1);
            cardIconParam.texture = cardIcon_tex;
            UITextureManager.Instance.LoadTexture(cardIconParam);

            UITextureParam tp = new UITextureParam(card_tex.gameObject);
            tp.texturePath = AssetsManager.data_GoodIconPath + item._DB._icon_id.ToString();
            tp.texture = card_tex;
            UITextureManager.Instance.LoadTexture(tp);

            qualityKuang.spriteName = EquipUtil.GetQualityBgSprName(heroCfgDb._quality);
            LoggerHelper.Debug("侠客系统==品质背景框图标名称==" + EquipUtil.GetQualityBgSprName(heroCfgDb._quality));
            kaPaiName_lbl.text = heroCfgDb._name;

            kaPaiInfo1_lbl.text = heroCfgDb._Introduction;


            RefreshXingXingInfo(heroCfgDb._initStar);

            ShowEffect(item._DB._quality);

            SetAddHeroInfluenceShow(heroCfgDb);
        }
    }
    #endregion

    #region 私有方法

    /// <summary>
    /// Needs at least two entries in _addHeroInfluence; only the two labels are written, not the
    /// country sprites.
    /// </summary>
    private void SetAddHeroInfluenceShow(HeroCfgDB heroCfgDb)
    {
        country1_lbl.text = heroCfgDb._addHeroInfluence[0]._value.ToString();
        country2_lbl.text = heroCfgDb._addHeroInfluence[1]._value.ToString();

        ShowLetter(heroCfgDb._letterName);
    }

    private void ShowLetter(string letterName = "")
    {
        letter_spr.spriteName = letterName;
        // Resizes the sprite to the native size of the newly assigned sprite, since letters may
        // differ in size.
        letter_spr.MakePixelPerfect();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
