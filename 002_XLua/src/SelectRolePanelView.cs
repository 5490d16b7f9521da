/*
 * A Unity panel for choosing one of the account's existing characters and entering the game with
 * it. Awake registers the item-click message handler and the two buttons and pools a 3D model.
 * Start requests an effect asset, builds one item per character plus at most one empty slot, and
 * selects the first item that has a character. Selecting a filled item moves the marker, loads the
 * model and fills the labels, while the empty slot closes the panel. The effect load and the model
 * load each advance a shared counter, and the second advance finishes the loading bar and fades
 * the panel in.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using InterMsg;
using static GarteRel.StaticData;
using UnityEngine;
using AllaNor;

public class SelectRolePanelView : MonoBehaviour
{
    public GameObject itemGo;
    private UI3DModel ui3DModel;

    /// <summary>
    /// Item whose unselected overlay is currently hidden; null until the first click message
    /// arrives.
    /// </summary>
    private SelectRolePanelItemView selectItem;
    private List<SelectRolePanelItemView> itemList = new List<SelectRolePanelItemView>();
    public GameObject PubPower_pref;
    private PubPowerData mPubPowerData;
    /// <summary>
    /// Counts finished loads for the loading bar. Only the values 1 and 2 trigger anything in
    /// CheckNeedCloseLoaidngBg, and later model loads push it past 2 without effect.
    /// </summary>
    private int _progressIndex;
    public UISprite btnEff_spr; 
    public const string huoXingEffName = "k6_jiemian_huoxing_effect_ui";
    
    public Transform power_tf;
    public UILabel desc2_lbl;
    public Transform select_tf;
    public Transform selectEff_tf;
    public UISprite nation_spr;
	public UIPanel ui_panel;
	public GameObject mask_go;
    public Transform progress_tf;
    public UISprite fg_spr;
    public Transform proEffect_tf;
    public GameObject type1_go;
    public UILabel type1_lbl;
    public GameObject type2_go;
    public UILabel type2_lbl;
    public UISprite titleSpr_spr;
    public UILabel desc_lbl;

    public GameObject create_go;
    public GameObject return_go;
    public Transform itemParent_tf;
    public GameObject camera_go;
    public Transform effect_tf;
    public Transform mapEffect_tf;
    public Transform model_tf;
    public UISprite huoXingEffSpr;

    /// <summary>
    /// Item i is attached under child i of itemParent_tf, so that parent needs at least as many
    /// children as characters plus one for the empty slot.
    /// </summary>
    void OnCreateItem()
    {
        for (int i = 0; i < Global.mInterClient.mCharList.Count; i++)
        {
            SelectRolePanelItemView item =
                Global.AddWidget<SelectRolePanelItemView>(itemParent_tf.GetChild(i), itemGo);
            item.SetInfo(Global.mInterClient.mCharList[i]);
            itemList.Add(item);
        }

        // int.Parse throws if the config value is not numeric. When fewer characters exist than
        // this number, exactly one empty slot is added, whatever the gap.
        int needCreateRoleNo = int.Parse(Global.GetGlobalConfig("NEED_MORE_ROLES_NO"));
        if (itemList.Count < needCreateRoleNo)
        {
            SelectRolePanelItemView item =
                Global.AddWidget<SelectRolePanelItemView>(itemParent_tf.GetChild(itemList.Count), itemGo);
            // A null info marks this item as the empty slot, which OnClickItem and AutoSelectItems
            // both test for.
            item.SetInfo(null);
            itemList.Add(item);
        }
    }

    /// <summary>
    /// The power widget is created only while power_tf has no children, so later selections reuse
    /// mPubPowerData and only update its value.
    /// </summary>
    void SetPowe(long ce)
    {
        if (power_tf.childCount <= 0)
        {
            mPubPowerData = Global.AddWidget<PubPowerData>(power_tf, PubPower_pref);
        }

        mPubPowerData.SetPower(ce);
    }

    /// <summary>
    /// Load callback: a null result is ignored, otherwise the asset is cloned under mapEffect_tf
    /// with its local transform reset.
    /// </summary>
    void LoadMapEffectDone(object retValue, object param)
    {
        if (retValue == null)
        {
            return;
        }

        GameObject go = Instantiate(retValue as GameObject);
        go.transform.parent = mapEffect_tf;
        go.transform.AFReset();
    }

    void OnAwake()
    {
        Global.ComputeAndSetUIScale((fg_spr.transform), false);
        GameTimeWatchLog.GameStartGameToRoleWatchPrint("调用SelectRolePanelView方法OnAwake");
        if (ui3DModel == null)
        {
            ui3DModel = UI3DModelMgr.Pool(model_tf.gameObject);
            ui3DModel.SetRotateStatus(true);
        }

        _progressIndex = 0;
    }

    /// <summary>
    /// Callback for the request made in LoadEffectSelect. The progress step runs whether or not the
    /// asset arrived, so a failed load does not stall the loading bar.
    /// </summary>
    public void LoadCreateModel(object retVal, object param)
    {
        GameTimeWatchLog.GameStartGameToRoleWatchPrint("调用SelectRolePanelView方法LoadCreateModel");
        Debug.Log("LoadCreateModel------------>> ok");
        GameObject _playerTemplate = (GameObject)retVal;
        string type = (string)param;
        if (retVal != null)
        {
            GameObject go = Instantiate(_playerTemplate);
            go.transform.parent = effect_tf;
            go.transform.localEulerAngles = Vector3.zero;
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;
        }
        else
        {
            LoggerHelper.Error("LoadCreateModel Error!!!\n");
        }
       
        CheckNeedCloseLoaidngBg();
    }
    
    private void LoadHuoXingEffect()
    { 
        UIEffectParam param = new UIEffectParam();
        param.effectName = huoXingEffName;
        param.uiCenterSprite = huoXingEffSpr;
        param.parentTf = huoXingEffSpr.transform;
        param.loadDoneAction = delegate(GameObject go) { };
        UIEffectManager.Instance.LoadUIEffect(param);
    }

    /// <summary>
    /// Empties every global chat channel list, the friend chat dictionary and the shown chat text.
    /// The enter flow calls it when the character being entered differs from the remembered one.
    /// </summary>
    void LoginController_ClearDataList_Add()
    {
        Global.ZongHeChatList.Clear();
        Global.ShiJieChatList.Clear();
        Global.GongHuiChatList.Clear();
        Global.DuiWuChatList.Clear();
        Global.FuJinChatList.Clear();
        Global.ZhuBoChatList.Clear();
        Global.XiTongChatList.Clear();
        Global.FriendChatDic.Clear();

        UIMsgReceive.instance._ChatMessage.ClearChatText();
    }

    void SetDesc(UtilJobParam param)
    {
        type1_lbl.text = param.mType1;
        type2_lbl.text = param.mType2;
        desc_lbl.text = Global.GetTip("R_M_P_2") + param.mName;
    }

    /// <summary>
    /// ModelLoadCallback is the second source of progress steps, after LoadCreateModel.
    /// </summary>
    void ShowModel(InterChar itemInfo)
    {
        PlayerSculptParam param = new PlayerSculptParam();
        param.job = itemInfo.mJob;
        param.gender = itemInfo.mGender;
        param.clothID = itemInfo.cloth;
        param.wingID = itemInfo.wing;
        
        param.lWeaponID = itemInfo.weapon;

        param.systemUId = 3023;
        param.objlayer = 6;
        param.createAniPre = 999000000;
        param.sourceLoderType = (int)SourceLoderType.OTHERS;
        param.centerSprite = model_tf.GetComponent<UISprite>();
        param.modelLoadAction = ModelLoadCallback;
        
        ui3DModel.LoadClothModel(param);
    }

    private void ModelLoadCallback(int id)
    {
        CheckNeedCloseLoaidngBg();
    }

    /// <summary>
    /// Builds the enter-game arguments from the selected item. Whether or not anything is selected,
    /// the background is shown, the panel is closed and leftover login data is cleared.
    /// </summary>
    void EnterGameOnClick()
    {
        GameTimeWatchLog.GameEnterMapWatchStart();
        GameTimeWatchLog.GameEnterMapWatchPrint("调用SelectRolePanelView方法EnterGameOnClick");
        if (selectItem != null)
        {
            InterChar charInfo = selectItem.GetInfo();
            
            LoginController loginController = UIMsgReceive.instance.Login.transform
                .GetComponentInChildren<LoginController>();
            if (charInfo != null && loginController != null)
            {
                Dictionary<string, object> args = new Dictionary<string, object>();
                args.Add("enterCharName", charInfo.mName);
                // The role ID list is read by the position of the first character with the same
                // name, so it is taken to follow the same order as mCharList.
                int nIndex = -1;
                for (int i = 0; i < Global.mInterClient.mCharList.Count; ++i)
                {
                    if (Global.mInterClient.mCharList[i].mName == charInfo.mName)
                    {
                        nIndex = i;
                        break;
                    }
                }

                if (nIndex != -1 && LoginController.ullRoleIDList.Count > nIndex)
                {
                    args.Add("enterCharUid", LoginController.ullRoleIDList[nIndex]);
                }

                // With a positive server ID, chat is cleared only when no role ID is stored or the
                // stored one differs, and the new ID is then saved. Without one, chat is always
                // cleared.
                if (charInfo.mServerID > 0)
                {
                    args.Add("serverID", charInfo.mServerID);

                    if (nIndex != -1 && LoginController.ullRoleIDList.Count > nIndex)
                    {
                        string last_roleid = PlayerPrefs.GetString("last_roleid");

                        bool bEqual = last_roleid == LoginController.ullRoleIDList[nIndex].ToString();
                        if (!PlayerPrefs.HasKey("last_roleid") || !bEqual)
                        {
                            LoginController_ClearDataList_Add();
                            PlayerPrefs.SetString("last_roleid", LoginController.ullRoleIDList[nIndex].ToString());
                        }
                    }
                }
                else
                {
                    LoginController_ClearDataList_Add();
                }

                MsgDispatch.SendMsg(LocalMsgType.USERENTERGAME, args);
                MsgDispatch.SendMsg(LocalMsgType.UPDATE_PROGRESS, 1);
            }
        }
        
        MsgDispatch.SendMsg(LocalMsgType.SHOWBG, true, true);
        UIManager.GetInstance().Close("selectrolepanel");
        Global.ClearLastLoginData();//消除残留数据
    }

    /// <summary>
    /// A job not listed keeps the previous sprite name, but the sprite is still resized to its
    /// pixel size.
    /// </summary>
    void SetJobUI(int job)
    {
        switch (job)
        {
            case (int) JobManager.Job.BingFengYongZhe1:
                titleSpr_spr.spriteName = "img_cj_wz1";
                break;
            case (int) JobManager.Job.ShenBingYongZhe2:
                titleSpr_spr.spriteName = "img_cj_yn1";
                break;
            case (int) JobManager.Job.HunDunJianLing3:
                titleSpr_spr.spriteName = "img_cj_ql1";
                break;
            case (int) JobManager.Job.SheJiYuGui4:
                titleSpr_spr.spriteName = "img_cj_qs1";
                break;
            case (int) JobManager.Job.JueDiMoZhu5:
                titleSpr_spr.spriteName = "img_cj_jsbs1";
                break;
            case (int) JobManager.Job.ZhanZhengWeiShi6:
                titleSpr_spr.spriteName = "img_cj_jsbs2";
                break;
        }
        
        titleSpr_spr.MakePixelPerfect();
    }

    /// <summary>
    /// Handler for the item click message. The previous item's overlay is shown again before the
    /// new one's is hidden, so only one item looks unselected at a time.
    /// </summary>
    private void OnClickItem(object param)
    {
        if (selectItem != null)
        {
            selectItem.unSelect_go.AFShow();
        }

        selectItem = param as SelectRolePanelItemView;
        selectItem.unSelect_go.AFHide();

        InterChar itemInfo = selectItem.GetInfo();
        if (itemInfo != null)
        {
            // Reparenting the marker and zeroing its local position and scale places it on the
            // clicked item.
            select_tf.transform.SetParent(selectItem.transform);
            select_tf.AFSetScaleAll(1.0f);
            select_tf.AFSetXY(0.0f, 0.0f);
            nation_spr.spriteName = Global.GetNationSprName((UtilCountryType) itemInfo.country);


            ShowModel(itemInfo);
            
            SetDesc(Global.GetJobParam(itemInfo.mJob));
            SetPowe(itemInfo.nCE);

            SetJobUI(itemInfo.mJob);
            

            // Without a guild, a fixed tip text follows the prefix. Otherwise the shortened guild
            // name follows it.
            if (string.IsNullOrEmpty(itemInfo.guild))
            {
                desc2_lbl.text = Global.GetTip("P&A_P_U_P&4") + Global.GetTip("A_H_11413");
            }
            else
            {
                desc2_lbl.text = Global.GetTip("P&A_P_U_P&4") + StringHelper.GetShortName(itemInfo.guild);
            }
        }
        else
        {
            // For the empty slot, the progress coroutine runs on the LoginController, so it keeps
            // going after this panel closes on the line below.
            AllaNor.Loader.Instance.ClearAllManaged(false);//清理创建角色所用的优先加载
            LoginController loginController = UIMsgReceive.instance.Login.transform
                .GetComponentInChildren<LoginController>();
            if (loginController != null)
            {
                MsgDispatch.SendMsg(LocalMsgType.UPDATE_PROGRESS, -1);
                loginController.StartCoroutine(loginController.PlayProgress(1));
            }
            else
            {
                MsgDispatch.SendMsg(LocalMsgType.SELECTCHARACTERPANEL, null, true);
            }

            UIManager.GetInstance().Close("selectrolepanel");
        }
    }

    #region 逻辑填充

    /// <summary>
    /// First call sets the bar to half. Second call finishes it, hides the progress and background,
    /// starts the delayed reveal and may enter the game at once.
    /// </summary>
    private void CheckNeedCloseLoaidngBg()
    {
        _progressIndex++;
        if(_progressIndex == 1)
        {
            fg_spr.fillAmount = 0.5f;
        }
        else if(_progressIndex == 2)
        {
            MsgDispatch.SendMsg(LocalMsgType.HIDE_PROGRESS, null); 
            MsgDispatch.SendMsg(LocalMsgType.HIDEBG, null, true); 
            fg_spr.fillAmount = 1f;
            StartCoroutine(DelayHideMask());  
            GameTimeWatchLog.GameStartGameToRoleWatchPrint("调用SelectRolePanelView方法HIDEBG");
            GameTimeWatchLog.GameStartGameToRoleWatchStop();
            ForceEnter();
        }
    }
    
    /// <summary>
    /// The outage flag is cleared before entering, so a later call does nothing unless the flag is
    /// set again.
    /// </summary>
    void ForceEnter()
    {
        if(UIMsgReceive.isNetworkOutage)
        {
            UIMsgReceive.isNetworkOutage = false;
            LoggerHelper.Debug("gamenet--->>ForceEnter:isNetworkOutage=" + UIMsgReceive.isNetworkOutage);
            EnterGameOnClick();
        }
    }

    private void LoadEffectSelect()
    {
        // The "createeffects" tag is the same one OnDestroy clears. The result goes to
        // LoadCreateModel with a null parameter.
        Global.netload.LoadGameAsset("cj_k7_cj", LoadCreateModel, null,
            "createeffects", false,
            true, SourceLoderType.MAP);
    }

    /// <summary>
    /// Only items with character info are clicked, so the empty slot is never chosen here. If every
    /// item is empty, nothing is selected.
    /// </summary>
    void AutoSelectItems()
    {
        for (int i = 0; i < itemList.Count; i++)
        {
            if (itemList[i].GetInfo() != null)
            {
                //默认选中第一个角色
                itemList[i].BgOnClick();
                break;
            }
        }
    }

    /// <summary>
    /// Goes back to the login panel and closes this one without entering the game.
    /// </summary>
    void BackOnClick()
    {
        MsgDispatch.SendMsg(LocalMsgType.LOGINPANEL, 1);
        MsgDispatch.SendMsg(LocalMsgType.SHOWBG, true);
        UIManager.GetInstance().Close("selectrolepanel");
    }
    
    #endregion

    #region IEnumerator

    /// <summary>
    /// After the cached short wait, the mask is hidden, the marker is shown and the panel alpha is
    /// tweened to 1 over one second.
    /// </summary>
    private IEnumerator DelayHideMask()
    {
        yield return WaitForSecondsCache.WaitForSeconds_03;
        mask_go.AFHide();
        select_tf.gameObject.AFShow();
        DOTween.To(() => ui_panel.alpha, x => ui_panel.alpha = x, 1f, 1f);
    }
    
    #endregion
    

    #region Unity lifeCycle

    /// <summary>
    /// Listeners are registered here, before Start selects the first item, so the click message
    /// that selection may raise finds OnClickItem. OnAwake also resets the counter before Start
    /// begins any load.
    /// </summary>
    private void Awake()
    {
        Global.LoadEffect("xuanzhegj_saoguang_effect", btnEff_spr);
        AddListeners();
        AddUIListeners();
        OnAwake();
    }

    void Start()
    {
        LoadEffectSelect();
        OnCreateItem();
        AutoSelectItems();
        
    }

    /// <summary>
    /// The bar creeps up by 0.02 per frame until it reaches 0.9, about 45 frames from empty, and
    /// only CheckNeedCloseLoaidngBg sets it to 1. The effect marker follows the filled width, for
    /// example x = 200 for a 400-wide sprite at 0.5.
    /// </summary>
    private void Update()
    {
        if (fg_spr.fillAmount < 0.9f)
        {
            fg_spr.fillAmount += 0.02f;
        }

        proEffect_tf.AFSetX(fg_spr.width * fg_spr.fillAmount);
    }

    /// <summary>
    /// Removes the message handler added in AddListeners. Managed loads are cleared only while the
    /// engine is still initialised.
    /// </summary>
    void OnDestroy()
    {
        RemoveListeners();
        if (AllaNor.Engine.Instance.IsInitialed)
        {
            //切换过程可能已经清理  不需要再次清理
            AllaNor.Loader.Instance.ClearManagedByTag("createeffects");
        }
    }

    #endregion

    #region UI

    /// <summary>
    /// Assigning onClick replaces any handler already on these objects rather than adding one.
    /// </summary>
    void AddUIListeners()
    {
        UIEventListener.Get(create_go).onClick = CreateClick;
        UIEventListener.Get(return_go).onClick = ReturnClick;
    }

    void AddListeners()
    {
        MsgDispatch.AddListener("SelectRolePanelItem_ClickBg", OnClickItem);
    }
    
    
    void RemoveListeners()
    {
        MsgDispatch.RemoveListener("SelectRolePanelItem_ClickBg", OnClickItem);
    }
    
    #endregion

    #region ButtonMethod

    /// <summary>
    /// The create button enters the game with the selected character. It does not open character
    /// creation.
    /// </summary>
    public void CreateClick(GameObject go)
    {
        PlaySound();
        EnterGameOnClick();
    }


    public void ReturnClick(GameObject go)
    {
        PlaySound();
        BackOnClick();
    }

   

    #endregion

    #region Tools

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    #endregion

   
}
