/*
 * Drives a recharge-reward panel: it registers message handlers, asks the Lua side for the panel's
 * data, and renders the reply as a row of tab buttons, a progress bar, reward item rows, a claim
 * button and a model or picture area. Awake stores the view component in Data, and the later
 * handlers return early or depend on it. AFUIInit sends request 100; the reply comes back through
 * message 219 and fills InfoDic and TBBG. The tabs, FreshShow and the claim button then all read
 * the entry selected by mKey. OnDestroy removes every listener the constructor added.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using InterMsg;
using LogicLibrary;
using AllaNor;

namespace LogicLibrary
{

/// <summary>
/// Has no Unity base class; it lives only through the MsgDispatch handlers it registers. Nothing is
/// drawn until Awake has supplied the view.
/// </summary>
public class MRCZLogic
{
    //总的字典们
    private Dictionary<int, FirstRecharge.FirstRechargeInfo> InfoDic = new Dictionary<int, FirstRecharge.FirstRechargeInfo>(); //服务器传过来的礼包数据
    /// <summary>
    /// Maps each tab's JsonKey to the BG sprite of that tab. TopButton_Click uses it to restyle all
    /// tabs.
    /// </summary>
    private Dictionary<int, UISprite> TBBG = new Dictionary<int, UISprite>(); //每个按钮背景
    /// <summary>
    /// The view component. It is used as a Unity object, since coroutines run on it, so `!Data` is
    /// also true once it has been destroyed.
    /// </summary>
    private MRCZData Data;
    #region 声明字段参数
    private List<PubItemView> firstLineList = new List<PubItemView>(); //第一行物品
    private List<PubItemView> secondLineList = new List<PubItemView>(); //第二行物品

    private int CurrMoney; //已充值金额

    /// <summary>
    /// System id that cNotifyWindowIcon checks, as a string, to decide whether the panel may stay
    /// open.
    /// </summary>
    private int mID = 10000;
    private int _Key = 0;
    /// <summary>
    /// JsonKey of the selected tab. FreshShow also uses it as the target amount: it divides
    /// CurrMoney by it and indexes InfoDic with it.
    /// </summary>
    private int mKey
    {
       get
            {
                return _Key;
            }

        set
            {
                _Key = value;
            }
    } //解析出来的按钮key值
    #endregion
    #region 初始化 
    /// <summary>
    /// Registers string-named UI events and two numeric messages. OnDestroy must remove exactly the
    /// same set, or handlers outlive the panel.
    /// </summary>
    public MRCZLogic()
    {
        MsgDispatch.AddListener("MRCZ_Awake", Awake);
        MsgDispatch.AddListener("MRCZ_OnDestroy", OnDestroy);
        MsgDispatch.AddListener("MRCZ_AFUIInit", AFUIInit);
        MsgDispatch.AddListener("MRCZ_TopButton_Click", TopButton_Click);
        MsgDispatch.AddListener("MRCZ_LQ_Click", LQ_Click);
        MsgDispatch.AddListener("MRCZ_Close_Click", Close_Click);
        MsgDispatch.AddListener(219, CommonLuaMsg);
        MsgDispatch.AddListener(222, cNotifyWindowIcon);

    }
    void Awake(object param)
    {

        Data = (MRCZData)param;
    }
    void OnDestroy(object param)
    {
        MsgDispatch.RemoveListener("MRCZ_Awake", Awake);
        MsgDispatch.RemoveListener("MRCZ_OnDestroy", OnDestroy);
        MsgDispatch.RemoveListener("MRCZ_AFUIInit", AFUIInit);
        MsgDispatch.RemoveListener("MRCZ_TopButton_Click", TopButton_Click);
        MsgDispatch.RemoveListener("MRCZ_LQ_Click", LQ_Click);
        MsgDispatch.RemoveListener("MRCZ_Close_Click", Close_Click);
        MsgDispatch.RemoveListener(219, CommonLuaMsg);
        MsgDispatch.RemoveListener(222, cNotifyWindowIcon);
    }
    #endregion

    #region 系统函数
    void AFUIInit(object param)
    {
        // Defaults to key 1 when no key is passed. The data reply may override this: it selects
        // the second entry when there is more than one.
        mKey = param != null ? (int)param : 1;
        // Asks the "FirstRecharge" Lua handler for the panel data. The reply arrives later through
        // CommonLuaMsg.
        SendMsg(100);
    }
    /// <summary>
    /// Closes the panel whenever a 222 notification finds that system mID is no longer open.
    /// </summary>
    void cNotifyWindowIcon(object param)
    {
        if (!SystemOpenUtil.CheckUIDOpen(mID.ToString()))
        {
            Close();
        }
    }
    #endregion

    #region 数据类函数
    /// <summary>
    /// Every request to the Lua side goes through here, under the "FirstRecharge" name. Message 100
    /// takes no data; message 200 takes the key.
    /// </summary>
    void SendMsg(int msgid, String data = "")
    {
        Global.mInterClient.LuaMsg("FirstRecharge", msgid, data);
    }
    /// <summary>
    /// Handles every 219 message, but acts only on window 55 / talk 1. It decodes that stream as
    /// DisplayInfo and builds the whole panel from it.
    /// </summary>
    void CommonLuaMsg(object param)
    {
        if (!Data)
        { return; }
        Dictionary<object, object> dic = (Dictionary<object, object>)param;
        int windowid = (int)dic["windowid"];
        int talkid = (int)dic["talkid"];
        if (windowid == 55 && talkid == 1)//初始数据发放
        {
            FirstRecharge.DisplayInfo njd = Global.ProtoDeserialize<FirstRecharge.DisplayInfo>((System.IO.Stream)dic["msg"]);
            CurrMoney = njd.nCurrMoney;
            for (int i = 0; i < njd.listDisplay.Count; i++)
            {
                FirstRecharge.FirstRechargeInfo frInfo = njd.listDisplay[i];
                // Dictionary.Add throws on a repeated JsonKey, so every key in a reply must be
                // unique, and one reply is handled per panel instance.
                InfoDic.Add(frInfo.JsonKey, frInfo);
                BtnItem bianQian = Global.AddWidget<BtnItem>(Data.TButtonGrid.transform, Data.TButtonPrefab);
                GameObjectExpand.AFShow(bianQian.gameObject);
                bianQian.name = frInfo.JsonKey.ToString();
                bianQian.Init(frInfo.JsonKey);
                UISprite bg = Global.GetComponentInChild<UISprite>(bianQian.transform, "BG");
                UISprite spr = Global.GetComponentInChild<UISprite>(bianQian.transform, "ropeSpr");
                TBBG.Add(frInfo.JsonKey, bg);
                // The second entry, index 1, starts selected and overrides the key set by
                // AFUIInit. With a single entry, the AFUIInit key stays.
                if (i == 1)
                {
                    bg.spriteName = "img_bbfl_anxz";
                    mKey = frInfo.JsonKey;
                }
                else
                {
                    bg.spriteName = "img_bbfl_anwxz";
                }
                bg.MakePixelPerfect();
                // The last tab gets the end-piece sprite and the others get the rope sprite, so
                // the chain of tabs visually ends at the final button.
                if (i == njd.listDisplay.Count - 1)  //最后一个
                {
                    spr.spriteName = "img_bbfl_diaoshi";
                }
                else
                {
                    spr.spriteName = "img_bbfl_shengzi2";
                }
                spr.MakePixelPerfect();
                UILabel lbl = bianQian.transform.GetComponentInChildren<UILabel>();
                // Key 1 uses its own fixed caption; every other key is formatted into the
                // MRCZL_10693 tip.
                if (frInfo.JsonKey == 1)
                {
                    lbl.text = Global.GetTip("MRCZL_10692");
                }
                else
                {
                    lbl.text = Global.GetTip("MRCZL_10693",frInfo.JsonKey);
                }
                // Runs inside the loop, so the grid is laid out again after each button is added.
                Data.TButtonGrid.Reposition();
            }
            FreshShow();
            //模型
            string[] array = njd.ModelParam.Split(';');
            // ModelParam is a ';' list: [1] is a display name, [2] is the display mode, [3] is a
            // texture, sprite or instance id, [4] is a scale in hundredths, and in mode 1 [5]-[7]
            // and [8]-[10] are position and rotation.
            if (array.Length >= 3)
            {
                Transform mdlNameLbl = Data.mObj.transform.Find("ModelNameLbl");
                if (mdlNameLbl != null)
                {
                    mdlNameLbl.GetComponent<UILabel>().text = array[1];
                }
                // Mode 0 shows a texture or sprite, 1 a 3D model, 2 a sprite with the player's
                // head icon, and 3 a sliced bubble with a chat label. Any other value shows
                // nothing.
                int value = StringExpand.AFToInt(array[2]);
                if (value == 0)
                {
                    Transform rewardTex = Data.mObj.transform.Find("RewardTex");
                    if (rewardTex != null)
                    {
                        UITexture tex = rewardTex.GetComponent<UITexture>();
                        if (tex != null)
                        {
                            GameObjectExpand.AFShow(rewardTex.gameObject);
                            UITextureParam texParam = new UITextureParam(rewardTex.gameObject);
                            // The texture path is the common texture folder plus field [3]. When
                            // RewardTex has no UITexture, the same field is used as a sprite name
                            // on headAndChat instead.
                            texParam.texturePath = AssetsManager.data_CommonTexPath + array[3];
                            texParam.texture = tex;
                            texParam.isMakePixelPerfect = true;
                            UITextureManager.Instance.LoadTexture(texParam);
                        }
                        else
                        {
                            Transform headAndChat = Data.mObj.transform.Find("headAndChat");
                            if (headAndChat != null)
                            {
                                UISprite spr = headAndChat.GetComponent<UISprite>();
                                if (spr != null)
                                {
                                    GameObjectExpand.AFShow(spr.gameObject);
                                    spr.spriteName = array[3];
                                }
                            }
                        }
                    }
                }
                else if (value == 1 && array.Length >= 11)
                {
                    // Needs at least 11 fields, because the model reads indices up to 10. A
                    // UI3DModel is pooled onto ModelParent only if one is not already attached.
                    Transform modelParent = Data.mObj.transform.Find("ModelParent");
                    if (modelParent != null)
                    {
                        GameObjectExpand.AFShow(modelParent.gameObject);
                        var model = modelParent.GetComponent<UI3DModel>();
                        if (model == null)
                        {
                            model = UI3DModelMgr.Pool(modelParent.gameObject);
                            model.SetRotateStatus(false);
                        }
                        if (model != null)
                        {
                            var sculptParam = new PlayerSculptParam();
                            sculptParam.instanceID = StringExpand.AFToInt(array[3]);
                            sculptParam.centerSprite = model.GetComponent<UISprite>();
                            // The scale is stored in hundredths, so a field of 150 becomes 1.5.
                            sculptParam.scale = StringExpand.AFToFloat(array[4]) / 100;
                            sculptParam.pos = new Vector3(StringExpand.AFToFloat(array[5]), StringExpand.AFToFloat(array[6]), StringExpand.AFToFloat(array[7]));
                            sculptParam.modelRotate = new Vector3(StringExpand.AFToFloat(array[8]), StringExpand.AFToFloat(array[9]), StringExpand.AFToFloat(array[10]));
                            sculptParam.gender = Global.mInterClient.mMainCharacter.mGender;
                            sculptParam.job = Global.mInterClient.mMainCharacter.mJob;
                            model.LoadOtherModel(sculptParam);
                        }
                    }
                }
                else if (value == 2)
                {
                    // Head mode: the sprite is drawn at its own pixel size, and the head icon is
                    // built from the main character's appearance, gender and job.
                    Transform headAndChat = Data.mObj.transform.Find("headAndChat");
                    if (headAndChat != null)
                    {
                        GameObjectExpand.AFShow(headAndChat.gameObject);
                        float scale = StringExpand.AFToFloat(array[4]) / 100;
                        // The same /100 scale is applied to x and y only; z stays 1.
                        headAndChat.localScale = new Vector3(scale, scale, 1);
                        UISprite spr = headAndChat.GetComponent<UISprite>();
                        if (spr != null)
                        {
                            spr.spriteName = array[3];
                            spr.type = UIBasicSprite.Type.Simple;
                            spr.MakePixelPerfect();
                        }
                        Transform headIcon = headAndChat.Find("headIcon");
                        if (headIcon != null)
                        {
                            GameObjectExpand.AFShow(headIcon.gameObject);
                            var iconSpr = headIcon.GetComponent<UISprite>();
                            if (iconSpr != null)
                            {
                                var mainPlayer = Global.mInterClient.mMainCharacter;
                                iconSpr.spriteName = Global.GetPlayerHeadIconName(mainPlayer.GetAppearanceID(2200), mainPlayer.mGender, mainPlayer.mJob);
                                iconSpr.MakePixelPerfect();
                            }
                        }
                    }
                }
                else if (value == 3)
                {
                    // Chat mode uses a sliced sprite forced to 270×56, so field [3] must name a
                    // nine-sliced bubble.
                    Transform chat = Data.mObj.transform.Find("headAndChat");
                    if (chat != null)
                    {
                        GameObjectExpand.AFShow(chat.gameObject);
                        float size = StringExpand.AFToFloat(array[4]) / 100;
                        chat.localScale = new Vector3(size, size, 1);
                        UISprite spr = chat.GetComponent<UISprite>();
                        if (spr != null)
                        {
                            spr.spriteName = array[3];
                            spr.type = UIBasicSprite.Type.Sliced;
                            spr.SetDimensions(270, 56);
                        }
                        Transform label = chat.Find("chatLab");
                        if (label != null)
                        {
                            GameObjectExpand.AFShow(label.gameObject);
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Redraws everything that depends on mKey: the progress text and fill, the reward rows and the
    /// claim button.
    /// </summary>
    void FreshShow()
    {
        Transform bar = Data.mObj.transform.Find("Progressbar"); //进度条
        if (bar != null)
        {

            Transform progLbl = bar.Find("Progress|lbl|lua"); //进度文字
            if (progLbl != null)
            {
                // The colour prefix depends on whether CurrMoney has reached mKey. For example, 30
                // of 60 gives a label ending "30[-]/60", where [-] closes the colour tag.
                string head = ColorFormatHelper.GetEnoughColorHex(CurrMoney >= mKey, false);
                progLbl.GetComponent<UILabel>().text = StringHelper.BuildString(head, CurrMoney, "[-]/", mKey);
            }
            Transform progSpr = bar.Find("Progress|spr|lua"); //进度条
            if (progSpr != null)
            {
                // With CurrMoney 30 and mKey 60 the fill is 0.5. The float cast keeps this from
                // being integer division, which would give 0.
                progSpr.GetComponent<UISprite>().fillAmount = (float)CurrMoney / mKey;
            }
        }
        else
        {
            LoggerHelper.Error("------------lua  Progress_spr=nil");
        }

        // grid_1 and grid_2 must exist under ItemsGrid, because their results are used without a
        // null check.
        UIGrid grid1 = Data.ItemsGrid.transform.Find("grid_1").GetComponent<UIGrid>();
        UIGrid grid2 = Data.ItemsGrid.transform.Find("grid_2").GetComponent<UIGrid>();
        // Item views are pooled per row. A view is created only when the row has fewer views than
        // the index needs; otherwise the existing one is re-created with the new parameters.
        for (int i = 0; i < InfoDic[mKey].listAwardInfo.Count; i++)
        {
            //物品信息设置
            UtilItemParam param = new UtilItemParam();
            param.mLocalScale = Vector3.one;
            param.mLocalPos = Vector3.zero;
            param.mTypeID = InfoDic[mKey].listAwardInfo[i].nItem;
            param.mZipNum = InfoDic[mKey].listAwardInfo[i].nNum;
            param.ShowTag = false;


            // The first firstLineItemNum awards go to row one. With firstLineItemNum 5, award 5
            // lands in slot 0 of the second row.
            if (i < Data.firstLineItemNum)
            {

                param.mParent = grid1.transform;
                PubItemView curr = null;
                // For index i the row needs i+1 views. If it has fewer, one is added; otherwise
                // slot i is reused.
                if ((i + 1) > firstLineList.Count)
                {
                    curr = Global.AddWidget<PubItemView>(grid1.transform, Data.PubItemPrefab_pref); 
                    firstLineList.Add(curr);
                }
                else
                {
                    curr = firstLineList[i];
                }
                curr.Create(param);
            }
            else if (i >= Data.firstLineItemNum && (i + 1 - Data.firstLineItemNum) < Data.secondLineItemNum)
            {
                // The second row is indexed from zero by subtracting firstLineItemNum, so the same
                // rule applies to the second pool.
                param.mParent = grid2.transform;
                PubItemView curr = null;
                if ((i + 1 - Data.firstLineItemNum) > secondLineList.Count)
                {
                    curr = Global.AddWidget<PubItemView>(grid2.transform, Data.PubItemPrefab_pref);
                    secondLineList.Add(curr);
                }
                else
                {
                    curr = secondLineList[i - Data.firstLineItemNum];
                }
                curr.Create(param);
            }
        }
        grid1.Reposition();
        grid2.Reposition();
        // The outer grid is laid out only after a cached delay, so the two inner grids have
        // already repositioned.
        Data.StartCoroutine(Reposition());
        // nButton sets the claim button: 0 enables it with the go-to caption and effect, and 2
        // disables it, greys it and hides the effect.
        switch (InfoDic[mKey].nButton)
        {
            case 0: //前往
                Data.LingQuButton.enabled = true;
                Global.SetGrey(Data.LingQuButton.gameObject.GetComponent<UISprite>(), false);
                Data.LingQuButton.transform.GetComponentInChildren<UILabel>().text = Global.GetTip("Mrcz_P_P_1");
                GameObjectExpand.AFShow(Data.LingQuButtonEff.gameObject);
                break;
            case 1: //领取
                // State 1 changes nothing, so the button keeps whatever state the previously shown
                // tab left on it.
                break;
            case 2: //已领取
                Data.LingQuButton.enabled = false;
                Global.SetGrey(Data.LingQuButton.gameObject.GetComponent<UISprite>(), true);
                Data.LingQuButton.transform.GetComponentInChildren<UILabel>().text = Global.GetTip("Mrcz_P_P_3");
                GameObjectExpand.AFHide(Data.LingQuButtonEff.gameObject);
                break;

        }

    }
    /// <summary>
    /// Loads the named UI effect under LingQuButtonEff, using that object's sprite as the effect's
    /// centre reference.
    /// </summary>
    void LoadBtnEffect()
    {
        UIEffectParam param = new UIEffectParam();
        param.uiCenterSprite = Data.LingQuButtonEff.GetComponent<UISprite>();
        param.effectName = "effect_firstrechargebtn";
        param.parentTf = Data.LingQuButtonEff.transform;
        UIEffectManager.Instance.LoadUIEffect(param, GarteRel.StaticData.SourceLoderType.EFECT);
    }

    /// <summary>
    /// Coroutine started by FreshShow on Data, so it stops if the view is destroyed.
    /// </summary>
    IEnumerator Reposition()
    {
        yield return WaitForSecondsCache.WaitForSeconds_03;
        Data.ItemsGrid.Reposition();
    }
    #endregion

    #region 按钮事件

    /// <summary>
    /// 点击上面某个按钮执行的事件
    /// </summary>
    /// <param name="param">Parameter.</param>
    void TopButton_Click(object param)
    {
        // Clicks can arrive after the view is gone; this guard stops them from touching destroyed
        // widgets.
        if (!Data)
        {
            return;
        }
        ButtonSound();
        int key = (int)param;
        // Restyles every tab, not just the clicked one. The selected tab gets the selected sprite
        // and a lighter outline colour; all others get the unselected style.
        foreach (var i in TBBG.Keys)
        {
            var bgParentGO = TBBG[i].transform.parent.gameObject;
            if (i == key)
            {
                TBBG[i].spriteName = "img_bbfl_anxz";
                bgParentGO.GetComponentInChildren<UILabel>().effectColor = ColorFormatHelper.CreateColor(153, 107, 58, 255);
            }
            else
            {
                TBBG[i].spriteName = "img_bbfl_anwxz";
                bgParentGO.GetComponentInChildren<UILabel>().effectColor = ColorFormatHelper.CreateColor(117, 94, 71, 255);
            }
            TBBG[i].MakePixelPerfect();
        }

        // FreshShow runs only when the key really changes, so clicking the current tab just
        // replays the sound and styling.
        if (mKey != key)
        {
            mKey = key;
            FreshShow();
        }
    }
   /// <summary>
   /// Claim button. State 0 does not claim; it opens panel 1108 with argument 2, so the player can
   /// go and recharge.
   /// </summary>
   public void LQ_Click(object param)
    {
        if (!Data)
        {
            return;
        }
        if(InfoDic[mKey]!=null  && InfoDic[mKey].nButton == 0)
        {
            SystemOpenUtil.OpenPanel(1108, 2);
            return;
        }
        // Any other state sends claim request 200 with the selected key as text. No local state is
        // changed here.
        SendMsg(200, mKey.ToString());

    }
   
    /// <summary>
    /// 退出界面事件
    /// </summary>
   void Close_Click(object param)
    {
        // Same guard as the other handlers: a click arriving after the view is destroyed is
        // ignored.
        if (!Data)
        {
            return;
        }
        ButtonSound();
        Close();

    }

    /// <summary>
    /// Closing goes through the UI manager by panel name. The listeners are removed only when the
    /// MRCZ_OnDestroy event fires.
    /// </summary>
    void Close()
    {
        UIManager.GetInstance().Close("mrczpanel");
    }
    #endregion

    #region 公共工具：声音...
    void ButtonSound()
    {
        Global.OpenCloseSound();
    }
    #endregion

}
}
