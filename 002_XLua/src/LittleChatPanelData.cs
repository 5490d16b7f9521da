/*
 * Runs a small chat strip on the main UI. It holds a quick-use medicine button with a cooldown
 * overlay and count, a dropdown of further medicines, a voice chat channel picker whose choice
 * persists in PlayerPrefs, an NPC talk button, a score bar and a guild chat red point. Awake
 * registers the MsgDispatch handlers, builds the chat rows, wires the NGUI handlers and restores
 * the saved channel and configured medicine; OnDestroy removes the same handlers. Medicine state
 * is shared through curMedicineTypeId, medicineNeedTime and medicineCD: InitMedicine fills the
 * first two, Process_Item_Change starts the cooldown, and Update counts it down. Voice recording
 * is driven by messages sent through MsgDispatch, with a coroutine that ends a recording left
 * running.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using InterMsg;
using AllaNor;
using NpcContentSpace;
using UnityEngine;
using LogicLibrary;
using DataLibrary;
using System.IO;

/// <summary>
/// 小聊天相关内容
/// </summary>
public class LittleChatPanelData : MonoBehaviour
{
    /// <summary>
    /// Seconds of medicine cooldown left; Update lowers it every frame and clamps it at zero.
    /// </summary>
    public float MedicineCDTime
    {
        get { return medicineCD; }
    }

    /// <summary>
    /// Widgets for the quick-use medicine button, its cooldown overlay, the medicine dropdown and
    /// the two full-screen close areas.
    /// </summary>
    public UILabel useMedicineCD_lbl;
    public UISprite useMedicineCD_spr;
    public GameObject hideMedicine_go;
    public GameObject medicineItemsShow_go;
    public UILabel medicineNum_lbl;
    public UIScrollView medicineItem_sv;
    public UIGrid medicineItem_grid;
    public GameObject closeSoundType_go;
    public GameObject closeMeidicineType_go;

    /// <summary>
    /// Widgets for the voice channel button and its picker; each child of soundTypeBtn_tf is named
    /// with the integer value of a channel.
    /// </summary>
    public UISprite soundTypeBg_spr;
    public Transform soundTypeBtn_tf;
    public GameObject soundType_go;
    public GameObject sendSound_go;
    public UILabel soundType_lbl;
    public Transform soundTypeSel_tf;
    public GameObject selectSoundType_go;

    public UITexture medicineIcon_tex;
    public GameObject useMedicine_go;
    public GameObject medicine_go;
    public UISprite medicineBg_spr;
    public UIGrid leftBtn_grid;
    public GameObject discBtnRP_go;
    public UIGrid rightBtn_grid;
    public GameObject MedicineItem_pref;

    /// <summary>
    /// Channel used when a recording starts; ConversionChatType copies it from soundType for the
    /// six handled channels.
    /// </summary>
    public UtilMainUISoundType curChatType;

    /// <summary>
    /// Set in Awake, so it refers to the most recently awakened instance.
    /// </summary>
    public static LittleChatPanelData Instance = null;

    /// <summary>
    /// Handle of the coroutine running on Global.uiMsgReceive rather than on this component; it is
    /// kept so a running one can be stopped before a new one starts.
    /// </summary>
    private Coroutine co = null;

    public GameObject DiscoveryButton;
    public GameObject NPCTalkButton;
    /// <summary>
    /// While false, OnNotifyNearbyNpcStatus ignores updates; HideTalkBtn sets it.
    /// </summary>
    bool IsListenerTalk = true;

    public UISprite spriteBg;
    public UIScrollView messPanelSV;
    public UIPanel messPanel;
    public UITable messTable;
    public GameObject chatTextPrefab;
    public GameObject chatRedPoint;

    public Transform autoUseTargetTrans;
    public Transform autoUseBaseTrans;

    public GameObject scorePanel;
    public UILabel scoreProLbl;
    public UISprite scoreProSpr;

    /// <summary>
    /// Label colours for the highlighted and the other entries in the channel picker.
    /// </summary>
    public Color soundTypeSelectColor;
    public Color soundTypeUnselectColor;

    public UISprite cameraMode_spr;
    bool is2DCameraMode = false;

    /// <summary>
    /// Channel chosen in the picker and saved under the PlayerPrefs key
    /// "LittleChatPanel_SoundType".
    /// </summary>
    public UtilMainUISoundType soundType;
    /// <summary>
    /// Item type id of the quick-use medicine, taken from the first config entry; at zero,
    /// UseMedicineClick does nothing and InitMedicine sets no icon or count.
    /// </summary>
    int curMedicineTypeId = 0;

    /// <summary>
    /// Pooled dropdown entries, reused by index each time the list opens.
    /// </summary>
    List<MedicineItemView> medicineItemList = new List<MedicineItemView>();

    /// <summary>
    /// True from a SoundRecording that sent a start message until EndSoundRecording sends the end
    /// message.
    /// </summary>
    bool mIsRecording = false;
    float medicineCD = 0;
    /// <summary>
    /// Full cooldown length in seconds, read as milliseconds from the item's cool-down attribute
    /// and divided by 1000; it stays 0 for non-drug items.
    /// </summary>
    float medicineNeedTime = 0;
    /// <summary>
    /// Scrid of the nearby NPC as a string, "0" when there is none.
    /// </summary>
    private string mUniqueID;

    /// <summary>
    /// Assigning the delegates with = replaces any earlier handler, so a repeated call does not
    /// stack handlers.
    /// </summary>
    private void AddUIListeners()
    {
        UIEventListener.Get(soundType_go).onClick = this.SoundTypeClick;
        UIEventListener.Get(useMedicine_go).onClick = this.UseMedicineClick;
        // Both close areas react to onPress: the sound one acts only on press-down (state true),
        // and the medicine one acts on both press and release.
        UIEventListener.Get(closeSoundType_go).onPress = this.CloseSoundTypeClick;
        UIEventListener.Get(closeMeidicineType_go).onPress = this.CloseMeidicineTypeClick;
        UIEventListener.Get(medicineItemsShow_go).onClick = this.MedicineItemsShowClick;
        UIEventListener.Get(hideMedicine_go).onClick = this.HideMedicineClick;

        UIEventListener.Get(DiscoveryButton).onClick = this.DiscoveryBtnClick;
    }

    /// <summary>
    /// 添加监听
    /// </summary>
    private void AddListeners()
    {
        
    }

    public const string notifyTalkWithPig = "notifyTalkWithPig";

    private void RemoveListeners()
    {
        
    }

    public void HideMedicineClick(GameObject go)
    {
        medicine_go.AFHide();
    }

    /// <summary>
    /// Toggles the dropdown. The config holds '|'-separated ids: entry 0 is the quick-use medicine
    /// and entries 1 onward fill the list. When the config is empty, "0", or has only one entry,
    /// the list stays closed.
    /// </summary>
    public void MedicineItemsShowClick(GameObject go)
    {

        if (medicine_go.activeSelf)
        {
            medicine_go.AFHide();
        }
        else
        {
            string globalData = Global.GetGlobalConfig("MainUIMedicineID");
            if (!string.IsNullOrEmpty(globalData) && !globalData.Equals("0"))
            {
                string[] goodsIDArr = globalData.Split('|');
                if (goodsIDArr.Length <= 1)
                {
                    return;
                }
                medicine_go.AFShow();
                // Entry i goes into pool slot i-1. For "101|201|202", slot 0 shows 201 and slot 1
                // shows 202; a view is created only when the pool is shorter than that, otherwise
                // the existing one is reactivated.
                for (int i = 1; i < goodsIDArr.Length; i++)
                {
                    if ((i - 1) >= medicineItemList.Count)
                    {
                        MedicineItemView go1 = Global.AddWidget<MedicineItemView>(medicineItem_grid.transform, MedicineItem_pref);
                        medicineItemList.Add(go1);
                    }
                    else
                    {
                        medicineItemList[i - 1].gameObject.AFShow();
                    }
                    medicineItemList[i - 1].InitItem(goodsIDArr[i].AFToInt());
                    medicineItem_grid.Reposition();
                }
                medicineItem_sv.ResetPosition();

                // Background height is 35 plus one cell per entry, capped at 420. With three
                // entries and a cell height of -60 (the sign is dropped by Abs), it is 35 + 180 =
                // 215.
                int v = (int)(35 + (goodsIDArr.Length - 1) * Mathf.Abs(medicineItem_grid.cellHeight));
                if (v > 420)
                    v = 420;
                medicineBg_spr.height = v;

                // The hide button sits at entries times the cell height minus 10, capped at 406;
                // three entries of 60 put it at 170.
                int height = (int)((goodsIDArr.Length - 1) * Mathf.Abs(medicineItem_grid.cellHeight) - 10);
                if (height > 406)
                    height = 406;
                hideMedicine_go.transform.AFSetY(height);
            }
        }
    }

    /// <summary>
    /// Closes the channel picker and restores the channel button's collider, which SoundTypeClick
    /// turned off.
    /// </summary>
    public void CloseSoundTypeClick(GameObject go, bool state)
    {
        if (state)
        {
            selectSoundType_go.AFHide();
            ShowSoundBox(true);
        }
    }

    public void CloseMeidicineTypeClick(GameObject go, bool state)
    {
        if (medicine_go.activeSelf)
        {
            medicine_go.AFHide();
        }
    }

    /// <summary>
    /// Opens the picker only while it is closed. It disables the channel button's collider so the
    /// button cannot fire again underneath the picker. It colours the child whose name equals the
    /// int value of soundType as selected and moves the marker onto it.
    /// </summary>
    public void SoundTypeClick(GameObject go)
    {
        if (selectSoundType_go.activeSelf == false)
        {
            selectSoundType_go.AFShow();
            ShowSoundBox(false);

            foreach (Transform tf in soundTypeBtn_tf)
            {
                string typeId = tf.name;
                if (typeId.Equals(((int)soundType).ToString()))
                {
                    soundTypeSel_tf.position = tf.transform.position;
                    tf.GetComponent<UILabel>().color = soundTypeSelectColor;
                }
                else { tf.GetComponent<UILabel>().color = soundTypeUnselectColor; }
            }
        }
    }

    /// <summary>
    /// Switches only the channel button's BoxCollider; the button stays visible either way.
    /// </summary>
    void ShowSoundBox(bool show)
    {
        soundType_go.GetComponent<BoxCollider>().enabled = show;
    }

    /// <summary>
    /// Started by SoundRecording; after WaitForSecondsCache.WaitForSeconds_30 it ends a recording
    /// that is still active. It is started by name so that StopCoroutine("autoStopRecording") can
    /// cancel it.
    /// </summary>
    IEnumerator autoStopRecording()
    {
        yield return WaitForSecondsCache.WaitForSeconds_30;

        if (mIsRecording)
        {
            LoggerHelper.Debug("autoStopRecording------->1");
            EndSoundRecording();
        }
    }

    /// <summary>
    /// Shows an alert and records nothing when voice chat is not open. Each channel sends
    /// "SoundRecording" with a type code and posIndex 3. Guild needs guild membership and Team
    /// needs mGroupID above 0; otherwise an alert is shown and mIsRecording is left unchanged.
    /// </summary>
    public void SoundRecording()
    {
        if (Global.ChatYuYinIsOpen())
        {
            Global.ChannelSendMsgCondition(Global.GetLittleChatChannelType(this.curChatType));
            Dictionary<string, object> param = new Dictionary<string, object>();

            // Type codes sent: World "1", Guild "2", Team "3", Near "4", GroupCountries "10",
            // Country "9"; any other channel sends nothing.
            switch (this.curChatType)
            {
                case UtilMainUISoundType.World:
                    mIsRecording = true;
                    param.Add("type", "1");
                    param.Add("posIndex", 3);
                    MsgDispatch.SendMsg("SoundRecording", param);

                    break;
                case UtilMainUISoundType.Guild:
                    if (GuildUtil.IsInGuild())
                    {
                        mIsRecording = true;
                        param.Add("type", "2");
                        param.Add("posIndex", 3);
                        MsgDispatch.SendMsg("SoundRecording", param);
                    }
                    else
                    {
                        Global.Alert(Global.GetTip("C_P_L_10596"), false);
                    }
                    break;
                case UtilMainUISoundType.Team:
                    if (Global.mInterClient.mMainCharacter.mGroupID > 0)
                    {
                        mIsRecording = true;
                        param.Add("type", "3");
                        param.Add("posIndex", 3);
                        MsgDispatch.SendMsg("SoundRecording", param);
                    }
                    else
                    {
                        Global.Alert(Global.GetTip("C_P_L_10597"), false);
                    }
                    break;
                case UtilMainUISoundType.Near:
                    mIsRecording = true;
                    param.Add("type", "4");
                    param.Add("posIndex", 3);
                    MsgDispatch.SendMsg("SoundRecording", param);
                    break;
                case UtilMainUISoundType.GroupCountries:
                    mIsRecording = true;
                    param.Add("type", "10");
                    param.Add("posIndex", 3);
                    MsgDispatch.SendMsg("SoundRecording", param);
                    break;
                case UtilMainUISoundType.Country:
                    mIsRecording = true;
                    param.Add("type", "9");
                    param.Add("posIndex", 3);
                    MsgDispatch.SendMsg("SoundRecording", param);
                    break;
                default:
                    break;
            }

            // Stopping before starting restarts the timer, so a new recording gets the full wait.
            if (mIsRecording)
            {
                StopCoroutine("autoStopRecording");
                StartCoroutine("autoStopRecording");
            }
        }
        else
        {
            Global.Alert(Global.GetTip("Function_OpenTip"), false);
        }
    }

    /// <summary>
    /// Stops the timer first. The end message goes out only while a recording is flagged and voice
    /// chat is open, so a second call sends nothing.
    /// </summary>
    public void EndSoundRecording()
    {
        StopCoroutine("autoStopRecording");
        if (Global.ChatYuYinIsOpen() && mIsRecording)
        {
            MsgDispatch.SendMsg("EndSoundRecording");
            mIsRecording = false;
        }
    }

    public void DragOut()
    {
        if (Global.ChatYuYinIsOpen())
        {
            StartCoroutine(CheckDragOut());
        }
    }

    /// <summary>
    /// After 0.05 seconds, sends the drag-out message only if a recording is still flagged; if
    /// EndSoundRecording ran in the meantime, nothing is sent.
    /// </summary>
    IEnumerator CheckDragOut()
    {
        yield return new WaitForSeconds(0.05f);

        if (mIsRecording)
        {
            MsgDispatch.SendMsg("VoiceController_DragOut");
        }
    }

    /// <summary>
    /// Only writes a debug log line.
    /// </summary>
    public void SendSoundClick(GameObject go)
    {
        LoggerHelper.Debug("主界面==快捷发送语音");
    }

    /// <summary>
    /// 使用快捷药水 
    /// </summary>
    /// <param name="go"></param>
    public void UseMedicineClick(GameObject go)
    {

        // When the bag holds the medicine, the first stack returned is used. When it holds none,
        // the item tips view is asked to show tips for the type id. medicineCD is not checked
        // here.
        if (curMedicineTypeId > 0)
        {
            int medicineNum = InterItemDef.GetItemNumInBag(curMedicineTypeId);

            if (medicineNum > 0)
            {
                List<InterItem> itList = InterItemDef.GetItListInBag(curMedicineTypeId);

                if (itList.Count > 0)
                {
                    UseMedicine(itList[0]);
                }
            }
            else
            {
                //物品tips 是否显示购买药品信息
                Dictionary<string, object> param = new Dictionary<string, object>();
                param.Add("typeid", curMedicineTypeId);
                MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", param);
            }
        }
    }

    /// <summary>
    /// Sets Instance and registers all message handlers before anything else. It then builds the
    /// chat rows and applies the current NearNPCscrid, so the talk button matches the state at
    /// creation. Last, it wires the buttons, restores the saved channel and loads the medicine.
    /// </summary>
    void Awake()
    {
        Instance = this;
        // Sets the chat message panel's local z to 2.
        messPanel.transform.AFSetZ(2);

        MsgDispatch.AddListener(LocalMsgType.NOTIFY_NEARBY_NPC_STATUS, OnNotifyNearbyNpcStatus);
        MsgDispatch.AddListener("NOTIFY_NEARBY_NPC_STATUS_CLOSE", HideTalkBtn);
        MsgDispatch.AddListener(LocalMsgType.BACKLOGIN, BackLogin);
        MsgDispatch.AddListener("ChatPanel_SendMsg", AddMsg);

        MsgDispatch.AddListener(219, CommonLuaMsg);

        MsgDispatch.AddListener(1071, OnNtyMapEnter);
        MsgDispatch.AddListener(11, CheckDiscoveryAndEquip);
        MsgDispatch.AddListener(179, CheckDiscoveryAndEquip);
        MsgDispatch.AddListener(175, CheckEquipBtnShow);
        MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, RefreshRedPoint);
        MsgDispatch.AddListener(LocalMsgType.ResetGameData, OnResetGameData);
        MsgDispatch.AddListener(1000003, Process_Item_Change);
        MsgDispatch.AddListener(LocalMsgType.ChANGEMAP, ChangeMapHide);

        NewChatTexts();

        OnNotifyNearbyNpcStatus(Global.mGameMsgReceive.NearNPCscrid);

        AddUIListeners();

        InitSoundTypeBtns();
        InitMedicine();
    }

    /// <summary>
    /// Removes every handler that Awake registered, by the same keys.
    /// </summary>
    void OnDestroy()
    {
        MsgDispatch.RemoveListener(LocalMsgType.NOTIFY_NEARBY_NPC_STATUS, OnNotifyNearbyNpcStatus);
        MsgDispatch.RemoveListener("NOTIFY_NEARBY_NPC_STATUS_CLOSE", HideTalkBtn);
        MsgDispatch.RemoveListener(LocalMsgType.BACKLOGIN, BackLogin);
        MsgDispatch.RemoveListener("ChatPanel_SendMsg", AddMsg);
        MsgDispatch.RemoveListener(219, CommonLuaMsg);
        MsgDispatch.RemoveListener(1071, OnNtyMapEnter);
        MsgDispatch.RemoveListener(11, CheckDiscoveryAndEquip);
        MsgDispatch.RemoveListener(179, CheckDiscoveryAndEquip);
        MsgDispatch.RemoveListener(175, CheckEquipBtnShow);
        MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, RefreshRedPoint);

        MsgDispatch.RemoveListener(LocalMsgType.ResetGameData, OnResetGameData);

        MsgDispatch.RemoveListener(1000003, Process_Item_Change);

        MsgDispatch.RemoveListener(LocalMsgType.ChANGEMAP, ChangeMapHide);
    }

    /// <summary>
    /// The label shows whole seconds rounded up: 2.3 left gives (int)2.3 + 1 = "3", and 0.4 gives
    /// "1". The fill is remaining over full, so 2.3 of 5 gives 0.46. For a non-drug item the timer
    /// still runs, but the label is hidden.
    /// </summary>
    void Update()
    {
        if (medicineCD > 0)
        {
            medicineCD -= Time.deltaTime;

            if(InterItemDef.IsDrug(curMedicineTypeId))
            {
                useMedicineCD_lbl.gameObject.AFShow();
                useMedicineCD_spr.fillAmount = medicineCD / medicineNeedTime;

                useMedicineCD_lbl.text = ((int)medicineCD + 1).ToString();
            }
            else {
                useMedicineCD_lbl.gameObject.AFHide();
            }
        }
        else
        {
            // The last frame can drive the value below zero, so it is reset here.
            medicineCD = 0f;
            useMedicineCD_lbl.gameObject.AFHide();
        }
    }

    /// <summary>
    /// 聊天按钮
    /// </summary>
    void InitSoundTypeBtns()
    {

        foreach (Transform tf in soundTypeBtn_tf)
        {
            UIEventListener.Get(tf.gameObject).onClick = ClickSoundType;
        }


        if (PlayerPrefs.HasKey("LittleChatPanel_SoundType"))
        {
            soundType = (UtilMainUISoundType)PlayerPrefs.GetInt("LittleChatPanel_SoundType");
        }
        else
        {
            soundType = UtilMainUISoundType.Country;
            PlayerPrefs.SetInt("LittleChatPanel_SoundType", (int)soundType);
        }
        ConversionChatType();
    }

    /// <summary>
    /// Only the first config entry is used here. The icon is loaded from data_GoodIconPath followed
    /// by the id, and the count label is capped at 9999.
    /// </summary>
    void InitMedicine()
    {
        string globalData = Global.GetGlobalConfig("MainUIMedicineID");
        if (!string.IsNullOrEmpty(globalData))
        {
            string[] goodsIDArr = globalData.Split('|');
            if (goodsIDArr.Length > 0)
            {
                curMedicineTypeId = goodsIDArr[0].AFToInt();
                if (InterItemDef.IsDrug(curMedicineTypeId))
                {
                    medicineNeedTime = Global.GetBasicAttributeValue(curMedicineTypeId, (int)eBasicAttributeType.eBAT_COOL_DOWN) / 1000f;
                }
            }
        }

        if (curMedicineTypeId > 0)
        {
            UITextureParam param = new UITextureParam(medicineIcon_tex.gameObject);
            param.texturePath = AssetsManager.data_GoodIconPath + curMedicineTypeId;
            param.texture = medicineIcon_tex;
            UITextureManager.Instance.LoadTexture(param, true);

            int medicineNum = InterItemDef.GetItemNumInBag(curMedicineTypeId);

            if (medicineNum > 9999)
            {
                medicineNum = 9999;
            }

            medicineNum_lbl.text = medicineNum.ToString();
        }
    }

    /// <summary>
    /// The clicked child's name, parsed to int, is the channel. It is saved so that
    /// InitSoundTypeBtns restores it next time.
    /// </summary>
    void ClickSoundType(GameObject go)
    {
        soundType = (UtilMainUISoundType)go.name.AFToInt();
        selectSoundType_go.AFHide();
        ShowSoundBox(true);
        PlayerPrefs.SetInt("LittleChatPanel_SoundType", (int)soundType);
        ConversionChatType();
    }

    /// <summary>
    /// Sets the button label from a tip key per channel; other values leave the label as it was.
    /// </summary>
    void ChangeSoundTypeText()
    {
        switch (soundType)
        {
            case UtilMainUISoundType.World:
                soundType_lbl.text = Global.GetTip("P&L_C_P&1");
                break;
            case UtilMainUISoundType.GroupCountries:
                soundType_lbl.text = Global.GetTip("P&L_C_P&8");
                break;
            case UtilMainUISoundType.Country:
                soundType_lbl.text = Global.GetTip("P&L_C_P&9");
                break;
            case UtilMainUISoundType.Guild:
                soundType_lbl.text = Global.GetTip("P&L_C_P&10");
                break;
            case UtilMainUISoundType.Team:
                soundType_lbl.text = Global.GetTip("P&L_C_P&11");
                break;
            case UtilMainUISoundType.Near:
                soundType_lbl.text = Global.GetTip("P&L_C_P&12");
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Updates the label first, then copies soundType into curChatType; values outside the six
    /// cases leave curChatType unchanged.
    /// </summary>
    void ConversionChatType()
    {
        ChangeSoundTypeText();
        switch (soundType)
        {
            case UtilMainUISoundType.World:
                curChatType = UtilMainUISoundType.World;
                break;
            case UtilMainUISoundType.GroupCountries:
                curChatType = UtilMainUISoundType.GroupCountries;
                break;
            case UtilMainUISoundType.Country:
                curChatType = UtilMainUISoundType.Country;
                break;
            case UtilMainUISoundType.Guild:
                curChatType = UtilMainUISoundType.Guild;
                break;
            case UtilMainUISoundType.Near:
                curChatType = UtilMainUISoundType.Near;
                break;
            case UtilMainUISoundType.Team:
                curChatType = UtilMainUISoundType.Team;
                break;
            default:
                break;
        }
    }

    public void CheckDiscoveryBtnShow(object param = null)
    {
    }

    /// <summary>
    /// Handler for messages 11 and 179.
    /// </summary>
    private void CheckDiscoveryAndEquip(object param)
    {
        CheckDiscoveryBtnShow();
        CheckEquipBtnShow();
    }

    /// <summary>
    /// Restarts the EquipUpgradeViewData InitSystemRp coroutine on Global.uiMsgReceive, stopping
    /// the previous one so only one started from here runs at a time.
    /// </summary>
    void CheckEquipBtnShow(object param = null)
    {
        if (co != null)
        {
            Global.uiMsgReceive.StopCoroutine(co);
        }
        co = Global.uiMsgReceive.StartCoroutine(ModelManager.Instance.Get<EquipUpgradeViewData>().InitSystemRp());
    }

    /// <summary>
    /// Shows the discovery red point when RedPointTipsData reports one for 2100.
    /// </summary>
    void RefreshRedPoint(object param)
    {
        discBtnRP_go.SetActive(RedPointTipsData.HasRedPoint(2100));
    }

    /// <summary>
    /// Closes the picker and the dropdown, clears the cooldown and re-enables the channel collider.
    /// Passing 1 to HideTalkBtn restores the talk button's scale and resumes NPC status updates.
    /// </summary>
    void OnResetGameData(object param)
    {
        selectSoundType_go.AFHide();
        medicineCD = 0;
        HideTalkBtn(1);
        ShowSoundBox(true);
        if (medicine_go.activeSelf)
            HideMedicineClick(null);
    }

    /// <summary>
    /// Returns early when "clientmsg" is 1. Otherwise it reads the previous count back from the
    /// label and compares it with the bag. A drop of exactly one starts the full cooldown: label
    /// "5" with a bag count of 4 sets medicineCD to medicineNeedTime. A drop of two or a gain does
    /// not. It then refreshes the coroutine as CheckEquipBtnShow does.
    /// </summary>
    void Process_Item_Change(object param)
    {
        if (((Dictionary<string, int>)param)["clientmsg"] == 1) return;

        int lastCount = 0;
        if (!string.IsNullOrEmpty(medicineNum_lbl.text))
        {
            lastCount = medicineNum_lbl.text.AFToInt();
        }

        int count = InterItemDef.GetItemNumInBag(curMedicineTypeId);

        if (lastCount == (count + 1))//客户端同步消耗
        {
            medicineCD = medicineNeedTime;
        }

        if (count > 9999)
        {
            count = 9999;
        }

        medicineNum_lbl.text = count.ToString();

        if (co != null)
        {
            Global.uiMsgReceive.StopCoroutine(co);
        }
        co = Global.uiMsgReceive.StartCoroutine(ModelManager.Instance.Get<EquipUpgradeViewData>().InitSystemRp());
    }

    /// <summary>
    /// Opens system 2101 through SystemOpenUtil.
    /// </summary>
    void DiscoveryBtnClick(GameObject go)
    {
        SystemOpenUtil.OpenPanel(2101, null, false, null, 1000);
    }

    /// <summary>
    /// Creates six chat rows under messTable, asks the table to reposition, and hides the guild red
    /// point.
    /// </summary>
    void NewChatTexts()
    {
        for (int i = 0; i < 6; i++)
        {
            var go = Instantiate(chatTextPrefab, messTable.transform);
        }
        messTable.repositionNow = true;
        chatRedPoint.AFHide();
    }

    /// <summary>
    /// 使用药水
    /// </summary>
    /// <param name="it"></param>
    public void UseMedicine(InterItem it)
    {
        Global.mInterClient.BagUseItem(it.mPosition, curMedicineTypeId, 1, 0, 0);
    }

    /// <summary>
    /// Searches the mid display layer for the object whose mParam matches the stored scrid. If
    /// MonsterIsPig reports that object's mUniqueID as a pig, the pig path is taken. Otherwise, or
    /// when no object matches, NpcTalk is sent with NearNPCscrid and "100".
    /// </summary>
    public void Talk2NPC_Click()
    {
        bool isPig = false;

        foreach (var pair in DisplayMap.mLayerMid.mObjs)
        {
            if (pair.mParam.ToString() == mUniqueID)
            {
                isPig = Global.MonsterIsPig(pair.mUniqueID.ToString());
                break;
            }
        }

        if (!isPig)
        {
            Global.mInterClient.NpcTalk((int)Global.mGameMsgReceive.NearNPCscrid, "100", 0, 0);
        }
        else//点击的是猪猪
        {
            TalkWithPig();
        }
    }

    public void TalkWithPig()
    {
        ModelManager.Instance.Get<BangPaiActivityPanelLogic>().SendMsgGuildRaisePig(100, Global.mGameMsgReceive.NearNPCscrid);
    }

    /// <summary>
    /// A value of 0 shrinks the button to scale 0 and stops NPC status updates; any other value
    /// restores both. Scaling leaves the object active. Convert.ToInt32 accepts a boxed int as well
    /// as other convertible types.
    /// </summary>
    void HideTalkBtn(object param)
    {
        if (System.Convert.ToInt32(param) == 0)
        {
            IsListenerTalk = false;
            NPCTalkButton.transform.AFSetScaleAll(0);
        }
        else
        {
            IsListenerTalk = true;
            NPCTalkButton.transform.AFSetScaleAll(1);
        }
    }

    /// <summary>
    /// Activates NPCTalkButton; OnNotifyNearbyNpcStatus calls it when the scrid is above zero.
    /// </summary>
    void SetTalkBtnHide()
    {
        NPCTalkButton.AFShow();
    }

    /// <summary>
    /// 检测是否在范围内
    /// </summary>
    /// <param name="param"></param>
    private void OnNotifyNearbyNpcStatus(object param)
    {
        if (IsListenerTalk == false) return;

        var scrid = (uint)param;
        mUniqueID = scrid.ToString();

        if (scrid > 0)
        {
            SetTalkBtnHide();
        }
        else
        {
            NPCTalkButton.AFHide();
        }
        if (!mUniqueID.Equals("0"))
        {
            InterGhost ghost = null;
            if (Global.mInterClient.mMap.mGhosts.TryGetValue(mUniqueID, out ghost))
            {
                if (Global.mInterClient.mMainCharacter.escortCarStatus == 2 &&
                    ghost.mNpcDefId.Equals(ModelManager.Instance.Get<YabiaoTaskPanelViewData>().finishTaskNPCId))
                {
                    Global.mInterClient.LuaMsg("EscortItem", (int)NpcContentSpace.eNpcContentType.eNpcContentType_EscortItem, "");
                }
            }

        }
    }

    /// <summary>
    /// Returns the camera to the unlocked mode and hides the score bar.
    /// </summary>
    void BackLogin(object param)
    {
        is2DCameraMode = false;
        SetCameraMode_Impl(is2DCameraMode);
        scorePanel.AFHide();
    }

    
    /// <summary>
    /// Flips the mode. The helper sets the sprite to "Lock3D" when locked and "3D" otherwise, then
    /// locks or frees the camera's Y axis to match.
    /// </summary>
    public void SetCameraMode()
    {
        is2DCameraMode = !is2DCameraMode;
        SetCameraMode_Impl(is2DCameraMode);
    }

    private void SetCameraMode_Impl(bool is2D)
    {
        if (is2D)
        {
            cameraMode_spr.spriteName = "Lock3D";
        }
        else
        {
            cameraMode_spr.spriteName = "3D";
        }
        CameraController._instance.LockCameraYAxis(is2D);
    }

    /// <summary>
    /// Opens chatpanel with way "2" and clears the guild red point.
    /// </summary>
    public void ShowUnionChatPanel()
    {
        Dictionary<object, object> diccontext = new Dictionary<object, object>();
        diccontext.Add("way", "2");
        UIManager.GetInstance().Open("chatpanel", diccontext, 0, null);
        chatRedPoint.AFHide();
    }

    /// <summary>
    /// A null param returns early. The red point shows only for messages whose showTypes include
    /// the Guild channel and whose roleid differs from the main character's.
    /// </summary>
    private void AddMsg(object param)
    {
        var param2 = (ChatItemParam)param;
        if (param2 == null)
        {
            return;
        }
        if (!param2.showTypes.Contains((int)ChatData.ChannelType.Guild))
        {
            return;
        }

        if (param2.roleid != Global.mInterClient.mMainCharacter.roleID)
        {
            chatRedPoint.AFShow();
        }
    }

    /// <summary>
    /// Expects windowid, talkid and a msg Stream in the dictionary. Only the ChargeScore window
    /// with the ScorezBar talk id is decoded. nAppear 0 hides the bar; 1 shows it with a label and
    /// fill, so 30 of 120 gives "30/120" and 0.25. Other nAppear values leave the bar as it was,
    /// and a failed decode hides it.
    /// </summary>
    private void CommonLuaMsg(object param)
    {
        Dictionary<object, object> dic = (Dictionary<object, object>)param;
        var windowid = (int)dic["windowid"];
        var talkid = (int)dic["talkid"];

        var msg = (Stream)dic["msg"];
        if (windowid == (int)NpcContentSpace.eNpcContentType.eNpcContentType_ChargeScore && msg != null)
        {
            if (talkid == (int)NpcContentSpace.eNpcContent.eNpcContent_ScorezBar)
            {//积分
                var ntysb = Global.ProtoDeserialize<S_C_ScoreBar>(msg);
                if (ntysb != null)
                {
                    if (ntysb.nAppear == 0)
                    {
                        scorePanel.AFHide();
                    }
                    else if (ntysb.nAppear == 1)
                    {
                        scorePanel.AFShow();
                        scoreProLbl.text = ntysb.nScore + "/" + ntysb.nScoreMax;
                        scoreProSpr.fillAmount = (float)ntysb.nScore / (float)ntysb.nScoreMax;
                    }
                }
                else
                {
                    scorePanel.AFHide();
                }
            }
        }

    }

    /// <summary>
    /// Hides the score bar on message 1071.
    /// </summary>
    private void OnNtyMapEnter(object param)
    {
        scorePanel.AFHide();
    }

    /// <summary>
    /// Opens chatpanel with way "1" in its context, and only when a UIManager instance exists.
    /// </summary>
    public void ShowChatPanel(string way = "")
    {
        if (UIManager.GetInstance() != null)
        {
            Dictionary<object, object> diccontext = new Dictionary<object, object>();
            diccontext.Add("way", "1"); //1表示小聊天界面上开启系统的，2表示工会
            UIManager.GetInstance().Open("chatpanel", diccontext, 0, null);
        }
    }

    /// <summary>
    /// Closes the dropdown and the picker and restores the channel button's collider.
    /// </summary>
    private void ChangeMapHide(object param)
    {
        medicine_go.AFHide();
        selectSoundType_go.AFHide();
        ShowSoundBox(true);
    }

    /// <summary>
    /// Plays the UI open sound through Global.UIOpenSound.
    /// </summary>
    public void PlaySound()
    {
        Global.UIOpenSound();
    }
}
