/*
 * Runs the mount skill learning panel. Awake fills a map from skill-book item id to cost string,
 * wires the button clicks and two message listeners, then builds the skill slots and the price.
 * The book button opens a selector listing books the player owns and can use. Picking one raises
 * MountSkill_ClickBookItem, which sets skillBookId, reprices, shows the book and closes the
 * selector. The learn button sends skillBookId, where 0 means no book. A learn-result message
 * clears the choice, plays an effect, re-reads the mount data and refreshes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataLibrary;
using DG.Tweening;
using InterMsg;
using GarteRel;
using static GarteRel.StaticData;
using Mount;
using UnityEngine;
using XLua;
using AllaNor;

/// <summary>
/// 坐骑技能主界面
/// </summary>
public class MountSkillPanelView : MonoBehaviour
{
    /// <summary>
    /// Maps a skill book's item id (the first field of _skillBook) to its _currency cost string,
    /// "itemId;count"; when two config rows name the same book, the later row wins.
    /// </summary>
    private Dictionary<int, String> SkillDBDic = new Dictionary<int, string>();
    private MountSkillCfgDB skillDB;
    private PubMountShowView mountShow;
    private S_C_MountData MountInfo;
    private Dictionary<int, MountSkillItemView> skillItemDic = new Dictionary<int, MountSkillItemView>();
    public GameObject skillItemGo;
    /// <summary>
    /// Holds the eligible books, as item id mapped to "id;bagCount"; CheckSkillBook rebuilds it on
    /// every refresh.
    /// </summary>
    private Dictionary<int, String> itemDic = new Dictionary<int, string>();
    private List<int> itemIdList = new List<int>();
    private SkillBookPanelView bookData; //技能书界面的脚本
    /// <summary>
    /// Zero means no book is chosen, which makes SetLearnMoney fall back to the public config cost.
    /// </summary>
    private int skillBookId;
    private bool isCanLearn;
    private bool isShowRp;
    /// <summary>
    /// True when any eligible book has quality 3 or higher; SetRp uses it once all five skill slots
    /// are filled.
    /// </summary>
    private bool isHaveQlv3;

    public GameObject redPoint_go;
    public UISprite eff_spr;
    public GameObject help_go;
    public UITexture priceIcon_tex;
    public Transform pupUp_tf;
    public GameObject learmRp_go;
    public UILabel tip_lbl;
    public Transform skillItem_tf; //Transform.Find十字键位置
    public Transform book_tf;
    public GameObject book_go;
    public UILabel price_lbl;
    public GameObject add_go;
    public UISprite priceIcon_spr;
    public GameObject learm_go;
    public UILabel learmBtnName_lbl;

    /// <summary>
    /// UpdateInfo calls this only while mountShow is null, so the show prefab is created once, and
    /// the mount data is cached at the same time.
    /// </summary>
    private void CreatPubShow()
    {
        PubMountShowParam pubMountShowParam = new PubMountShowParam(transform);
        mountShow = Global.uiMsgReceive.ShowPubMountShowPrefab(pubMountShowParam);
        MountInfo = ModelManager.Instance.Get<MountBasePanelViewData>().mountInfo;
    }

    private void CreateEffect(UISprite spr, string name)
    {
        // Clears earlier children so that only one effect sits under the sprite.
        NGUITools.DestroyChildren(spr.transform);
        UIEffectParam ep = new UIEffectParam();
        ep.effectName = name;
        ep.parentTf = spr.transform;
        ep.uiCenterSprite = spr;
        UIEffectManager.Instance.LoadUIEffect(ep, SourceLoderType.EFECT);
    }

    private void SetSkillBookDbDic()
    {
        foreach (var item in JsonDB.MountSkillCfgDBDict.Values)
        {
            // Keeps the first ';' field, so "3001;1" gives key 3001.
            var skillBookItemId = int.Parse(item._skillBook.Split(';')[0]);
            if (SkillDBDic.ContainsKey(skillBookItemId))
            {
                SkillDBDic[skillBookItemId] = item._currency;
            }
            else
            {
                SkillDBDic.Add(skillBookItemId, item._currency);
            }
        }
    }

    /// <summary>
    /// 设置所需铜币
    /// </summary>
    private void SetLearnMoney()
    {
        String itemId;
        String needItemNum;
        String item;
        // For example, skillBookId 3001 mapped to "2;5000" gives cost item "2" and amount "5000";
        // with no book or an unknown id, _comprehendComsume from public config row 1 is split the
        // same way.
        if (skillBookId > 0 && SkillDBDic.ContainsKey(skillBookId))
        {
            item = SkillDBDic[skillBookId];
        }
        else
        {
            item = JsonDB.Get_MountPublicCfgDB(1)._comprehendComsume;
        }
        var param = item.Split(';');
        itemId = param[0];
        needItemNum = param[1];
        Global.SetPrice(itemId, needItemNum, priceIcon_spr, priceIcon_tex, price_lbl);
        // The check result is kept in isCanLearn; it is not read in this panel's shown code.
        isCanLearn = CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(int.Parse(itemId), int.Parse(needItemNum), false, false);
    }

    private void SetTextureIcon(UITexture tex, string name)
    {
        UITextureParam textureParam = new UITextureParam(tex.gameObject);
        textureParam.texture = tex;
        textureParam.texturePath = AssetsManager.data_GoodIconPath + name;
        UITextureManager.Instance.LoadTexture(textureParam, true);
    }


    /// <summary>
    /// A book counts when its sub type is a mount skill book, its need level is at most the mount's
    /// level, and the bag holds at least one.
    /// </summary>
    private void CheckSkillBook()
    {
        itemDic.Clear();
        isShowRp = false;
        isHaveQlv3 = false;
        foreach (var item in InterItemDef.GetMountSkillBook())
        {
            if (InterItemDef.IsMountSkillBook(item.Value._DB._sub_type) && item.Value._DB._need_level <= MountInfo.nLevel
            && InterItemDef.GetItemNumInBag(item.Value.mTypeID) > 0)
            {
                if (!isHaveQlv3 && item.Value._DB._quality >= 3)
                {
                    isHaveQlv3 = true;
                }
                // Stores the value as "id;count", for example "3001;2".
                itemDic[item.Value.mTypeID] = StringHelper.BuildString(item.Value.mTypeID, ";", InterItemDef.GetItemNumInBag(item.Value.mTypeID));
            }
        }
    }


    private void CreatItem(Transform parent, int itemId, float scale = 1, bool showBg = false, Action fun = null)
    {
        // With showBg false nothing is created or changed; ResetBook relies on this and hides the
        // book by scaling it instead.
        if (showBg)
        {
            //非技能格子
            var itemParam = new UtilItemParam();
            itemParam.mParent = parent;
            itemParam.mTypeID = itemId;
            if (scale != 1)
            {
                itemParam.mLocalScale = new Vector3(scale, scale);
            }
            itemParam.mZipNum = 1;
            itemParam.freshNum = true;
            if (fun != null)
            {
                itemParam.BgClick = (go) => { fun(); };
            }
            // Reuses the existing item view under the parent, so repeated picks do not stack new
            // items.
            if (parent.childCount > 0)
            {
                parent.GetChild(0).GetComponent<PubItemView>().Create(itemParam);
            }
            else
            {
                Global.uiMsgReceive.CreatPubItem(itemParam);
            }
        }
    }


    private SkillBookDate SetBook()
    {
        foreach (KeyValuePair<int, string> v in itemDic)
        {
            itemIdList.Add(v.Key);
        }
        // Sorts by bag count, read through the id in the value's first field, so the books the
        // player holds most of come first.
        var differences = itemDic.OrderByDescending(o => InterItemDef.GetItemNumInBag(int.Parse(o.Value.Split(';')[0]))).ToDictionary(o => o.Key, o => o.Value);
        var skillBookDate = new SkillBookDate(differences,
        UtilBookType.MountSkill, Global.GetTip("Skill_MiJiPanelTil"), Global.GetTip("Skill_SelectMiJi"),
        "", null, OnClickUse);
        return skillBookDate;
    }

    private void OnClickUse(BookItemView param)
    {
        // Goes through the dispatcher, so OnClickSkillBook handles the pick.
        MsgDispatch.SendMsg(EnumMessge.MountSkill_ClickBookItem, param);
    }

    private void OnClickAddMoney()
    {
        // Opens the item tip for the first field of skillDB's _currency string.
        String[] itemArray = skillDB._currency.Split(';');
        Dictionary<string, object> _dicOfItemtTipsViewData = new Dictionary<string, object>();
        _dicOfItemtTipsViewData.Add("typeid", int.Parse(itemArray[0]));
        MsgDispatch.SendMsg(EnumMessge.ItemTipsViewData_ShowTips, _dicOfItemtTipsViewData, true);
    }

    private void OnClickAddBookBtn()
    {
        // With no eligible book, an alert is shown and the selector is not opened.
        if (itemDic.Count <= 0)
        {
            Global.Alert(Global.GetTip("N_S_B_T"));
            return;
        }
        UIManager.GetInstance().Open(UIWindowNames.skillbookpanel, SetBook(), 0, pupUp_tf, (go, param) => { });
    }

    private void SetShowSkillTip(bool param)
    {
        // The tip view passes true to turn off the confirmation for later learn clicks.
        MountBasePanelViewData.IsShowSkillTip = !Convert.ToBoolean(param);
    }

    private void SetSkill()
    {
        // The skill at index i goes into child i of skillItem_tf but is keyed by its nPos; each
        // slot view is created once and then updated in place.
        for (int i = 0; i < MountInfo.skillList.Count; i++)
        {
            var skillInfo = MountInfo.skillList[i];
            if (!skillItemDic.ContainsKey(skillInfo.nPos))
            {
                var item = Global.AddWidget<MountSkillItemView>(skillItem_tf.GetChild(i), skillItemGo);
                skillItemDic.Add(skillInfo.nPos, item);
            }
            skillItemDic[skillInfo.nPos].SetInfo(skillInfo);
        }
        // Shows the add marker on the item keyed by (count - 1). This assumes nPos runs from 0 to
        // count - 1; an empty list skips this, and a gap in positions fails this lookup.
        if (MountInfo.skillList.Count > 0)
        {
            skillItemDic[MountInfo.skillList.Count - 1].SetAddGo(true);
        }
    }

    private void SetSkillItem()
    {
        SetRp();
        SetSkill();
    }

    private void SetRp()
    {
        CheckSkillBook();
        // With all five slots full, the red point shows only for a book of quality 3 or higher;
        // otherwise any eligible book shows it.
        if (MountInfo.skillList.Count == 5)
        {
            isShowRp = isHaveQlv3;
        }
        else
        {
            isShowRp = (itemDic.Count > 0);
        }
        redPoint_go.SetActive(isShowRp);
    }

    private void UpdateInfo()
    {
        if (mountShow == null)
        {
            CreatPubShow();
        }
        // MountInfo can stay null if the model has no mount data; then the slots and the price are
        // not filled.
        if (MountInfo != null)
        {
            SetSkillItem();
            SetLearnMoney();
        }
    }
    private void ResetBook()
    {
        if (book_tf.childCount > 0)
        {
            // Scaling to zero hides the book icon while its object stays for CreatItem to reuse.
            book_tf.GetChild(0).transform.AFSetScaleAll(0f);
        }
        CreatItem(book_tf, 0);
    }

    private void Update_OpenInfo(object param)
    {
        // The choice is cleared and the book hidden even when the result is 0, which returns
        // before any refresh.
        skillBookId = 0;
        ResetBook();
        var resul = param as S_C_LearnSkillResutl;
        if (resul.nResult == 0) { return; }
        // The effect name ends with the learned position, so position 2 loads
        // "zuoqi_jinenglingwu_effect2".
        CreateEffect(eff_spr, $"zuoqi_jinenglingwu_effect{resul.nPos}");
        // Re-reads the mount data so that UpdateInfo shows the new skill list.
        MountInfo = ModelManager.Instance.Get<MountBasePanelViewData>().mountInfo;
        UpdateInfo();
    }

    private void OnClickSkillBook(object param)
    {
        var b = param as BookItemView;
        if (b == null) { return; }
        skillBookId = b.itemId;
        SetLearnMoney();
        CreatItem(book_tf, skillBookId, 1.2f, true, OnClickAddBookBtn);
        OnCloseBtn();
    }

    private void OnCloseBtn()
    {
        UIManager.GetInstance().Close(UIWindowNames.skillbookpanel);
    }

    private void Awake()
    {
        // SkillDBDic must be filled before UpdateInfo, because SetLearnMoney looks costs up in it.
        SetSkillBookDbDic();
        AddUIListeners();
        AddListeners();
        UpdateInfo();
    }

    private void OnDestroy()
    {
        // Listeners are removed only on destroy, so a disabled panel still gets learn results and
        // book picks.
        RemoveListeners();
    }

    private void OnDisable()
    {
        // Removes any playing learn effect so it does not show again when the panel is re-enabled.
        NGUITools.DestroyChildren(eff_spr.transform);
    }

    private void AddUIListeners()
    {
        UIEventListener.Get(book_go).onClick = BookClick;
        UIEventListener.Get(add_go).onClick = AddClick;
        UIEventListener.Get(learm_go).onClick = LearmClick;
        UIEventListener.Get(help_go).onClick = HelpClick;
    }

    private void AddListeners()
    {
        MsgDispatch.AddListener(EnumMessge.MountSkillBook_LearmResult, Update_OpenInfo);
        MsgDispatch.AddListener(EnumMessge.MountSkill_ClickBookItem, OnClickSkillBook);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(EnumMessge.MountSkillBook_LearmResult, Update_OpenInfo);
        MsgDispatch.RemoveListener(EnumMessge.MountSkill_ClickBookItem, OnClickSkillBook);
    }

    /**************************界面交互部分*******************************/

    public void HelpClick(GameObject go)
    {
        PlaySound();
        Global.ShowHelp(212);
    }

    public void BookClick(GameObject go)
    {
        PlaySound();
        OnClickAddBookBtn();
    }

    public void AddClick(GameObject go)
    {
        PlaySound();
    }

    public void LearmClick(GameObject go)
    {
        PlaySound();
        // The confirmation appears only when the tip flag is on and no book is chosen; confirming
        // sends 0.
        if (MountBasePanelViewData.IsShowSkillTip && skillBookId == 0)
        {
            TipParam paramn = new TipParam();
            paramn.Text = Global.GetTip("S_L_T");
            paramn.Height = 360;
            paramn.RCallBack = () =>
            {
                ModelManager.Instance.Get<MountBasePanelViewData>().Send_SkillLearnBtn(skillBookId);
            };
            paramn.GCallBack = SetShowSkillTip;
            MsgDispatch.SendMsg(EnumViewEvent.OPEN_TIP_VIEW, paramn);
        }
        else
        {
            ModelManager.Instance.Get<MountBasePanelViewData>().Send_SkillLearnBtn(skillBookId);
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
