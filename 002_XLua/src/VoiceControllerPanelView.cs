/*
 * Drives a voice-room music panel: it lists locally cached MP3 tracks, lets the user search,
 * select, play, pause and step through them, and switches between holding and releasing the
 * microphone. GetLockMusic is the central refresh: it asks GameYmMp3Manager for server tracks,
 * registers any uncached ones, sorts the local set and rebuilds the pooled rows through
 * CreateItem, then restores selection and play state. Playback requests go to GameYTalkManager,
 * while persistent settings (volume, monitor, play type, current track name) are read from and
 * saved to AnchorSystemViewData. Awake must run before Start: Awake reads saved settings and
 * subscribes to dispatcher messages, Start sets the row parent and loads the list, and OnDestroy
 * unsubscribes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using AllaNor;
using DataLibrary;
using MessageLibrary;

public class VoiceControllerPanelView : MonoBehaviour
{
    /// <summary>
    /// Search text from the last accepted search; GetLockMusic reapplies it while the back button
    /// is visible, meaning the panel is in search mode.
    /// </summary>
    private string findName = "";
    private bool isPlay;
    /// <summary>
    /// Row index used by DownClick and UpClick; it is reloaded from the selected row's mIndex
    /// before each step.
    /// </summary>
    private int playIndex;

    /// <summary>
    /// Number of rows shown by the last dictionary build of CreateItem, and the upper bound for
    /// stepping forward.
    /// </summary>
    private int maxCount;
    /// <summary>
    /// Bag item type whose count is shown and which UseClick consumes; ChnageCallTypeAndNum sets it
    /// from the channel.
    /// </summary>
    private int callType;
    private string playMicName = "";

    // UI
    public UILabel haveCount_lbl;
    public GameObject use_go;
    public UISprite icon_spr;
    public UITexture icon_tex;
    public GameObject voiceSlider_go;
    public Transform none_tf;
    public Transform menuList_tf;
    public GameObject microphone_go;
    public GameObject maskClose_go;
    public GameObject jianTing_go;
    public GameObject jianTingGou_go;
    public GameObject downMenuList_go;
    public GameObject downMenuClose_go;
    public GameObject backBtn_go;
    public GameObject back_go;
    public GameObject souSuo_go;
    public UILabel souSuo_lbl;
    public GameObject downMenu_go;
    public GameObject sound_go;
    public GameObject playMode_go;
    public GameObject down_go;
    public GameObject up_go;
    public GameObject play_go;
    public GameObject downMaiLab_go;
    public GameObject upMaiLab_go;
    public UIScrollView listItem_sv;
    public UIGrid listItem_grid;
    private Transform itemParentTf;
    private AnchorSystemViewData viewData;
    public UIScrollBar listItemSvBar;
    private LeftTopControllerView data;
    /// <summary>
    /// True after MaiButtonEvent("0"), and MicrophoneClick uses it to choose between releasing and
    /// grabbing the mic.
    /// </summary>
    private bool grabMic;
    public Color maiLabColor1;
    public Color maiLabColor2;
    public UISlider soundSlider;
    private UISlider voideSlider;
    public GameObject listItemPrefab;
    public List<UISprite> maiButtonSprs;
    public List<UILabel> maiButtonLables;
    public List<UISprite> allXiaStateIcons;
    private int volume = 1;
    private int monitor;
    private int playType;
    private bool isSpeak = true;
    private int voiceVolume = 1;
    private UISprite soundSpr;
    /// <summary>
    /// Row pool in display order; rows are reused and hidden rather than destroyed, so its Count
    /// can exceed the number of rows shown.
    /// </summary>
    private List<VoiceListItemView> itemList = new List<VoiceListItemView>();
    private Dictionary<string, VoiceListItemView> localMicDic = new Dictionary<string, VoiceListItemView>();
    /// <summary>
    /// Row whose highlight is currently shown; OnSelectItem is the place that moves it.
    /// </summary>
    private VoiceListItemView selectItem;

    /// <summary>
    /// Local tracks sorted by s descending, kept so a search can filter without another server
    /// query.
    /// </summary>
    private Dictionary<string, YmMp3AssetsData> dic1_SortedByKey = new Dictionary<string, YmMp3AssetsData>();
    private int soundIsOpen = 1;
    public const string panelName = "voicecontrollerpanel";
    public const string soundBtnSprName1 = "btn_shengyin";
    public const string soundBtnSprName2 = "btn_jingyin";
    public const string listClickStr = "ClickListItem";

    /// <summary>
    /// Fills rows from server data, reusing pooled rows first and creating new ones under
    /// itemParentTf only when the pool is short, then hides surplus rows; e.g. 3 entries with 5
    /// pooled rows shows rows 0–2 and hides 3–4.
    /// </summary>
    private void CreateItem(List<YmMp3ServerData> data)
    {
        for (int i = 0; i < data.Count; i++)
        {
            VoiceListItemView item;
            if (i < itemList.Count)
            {
                item = itemList[i];
                GameObjectExpand.AFShow(item.gameObject);
            }
            else
            {
                item = Global.AddWidget<VoiceListItemView>(itemParentTf, listItemPrefab);
                itemList.Add(item);
            }

            item.SetInfo(data[i]);
            item.InitShowInfo(listItem_sv);
        }

        for (int i = data.Count; i < itemList.Count; i++)
            GameObjectExpand.AFHide(itemList[i].gameObject);

        listItem_grid.Reposition();
    }

    public object LocalMp3DataDic { get; private set; }

    /// <summary>
    /// Rebuilds the visible list from the track dictionary, showing only keys that contain name
    /// case-insensitively (for example "ab" matches "xABy"), or every key when name is empty. It
    /// also rebuilds the shared DownloadMicList with the names of shown tracks whose s is 1, and
    /// shows a tip under none_tf when nothing is listed.
    /// </summary>
    private void CreateItem(Dictionary<string, YmMp3AssetsData> dic, string name = "")
    {
        // The list is static and shared, so it is created on first use and cleared here before
        // being refilled from the shown rows.
        if (DataLibrary.AnchorSystemViewData.DownloadMicList == null)
            DataLibrary.AnchorSystemViewData.DownloadMicList = new List<string>();

        DataLibrary.AnchorSystemViewData.DownloadMicList.Clear();
        if (dic.Count == 0)
        {
            // The tip object is created once under none_tf and afterwards only has its text
            // replaced.
            if (none_tf.childCount > 0)
            {
                none_tf.GetChild(0).gameObject.GetComponent<NotEnoughTipsData>().SetTips(Global.GetTip("NONE_MIC"), "");
            }
            else
                UIMsgReceive.instance.AddNotEnoughTips(Global.GetTip("NONE_MIC"), none_tf);
            GameObjectExpand.AFShow(none_tf.gameObject);
        }
        else
        {
            GameObjectExpand.AFHide(none_tf.gameObject);
        }

        int index = 0;
        localMicDic.Clear();
        foreach (KeyValuePair<string, YmMp3AssetsData> pair in dic)
        {
            if (string.IsNullOrEmpty(name) || pair.Key.ToUpper().Contains(name.ToUpper()))
            {
                VoiceListItemView item;
                if (index < itemList.Count)
                {
                    item = itemList[index];
                    GameObjectExpand.AFShow(item.gameObject);
                }
                else
                {
                    item = Global.AddWidget<VoiceListItemView>(itemParentTf, listItemPrefab);
                    itemList.Add(item);
                }
                // localMicDic maps each key to the reused row; it is cleared on each call, so only
                // keys shown now are in the map.
                localMicDic[pair.Key] = item;
                item.SetInfo(pair.Value, index);
                if (pair.Value.s == 1&&!DataLibrary.AnchorSystemViewData.DownloadMicList.Contains(pair.Value.n))
                {
                    DataLibrary.AnchorSystemViewData.DownloadMicList.Add(pair.Value.n);
                }
                item.InitShowInfo(listItem_sv);
                index = index + 1;

                if (!CheckCanShow(name, index))
                    break;
            }
        }

        listItem_grid.Reposition();
        // maxCount counts the shown rows, and DownClick uses it as its bound.
        maxCount = index;
        // Rows from index onward belong to an earlier, longer list and are hidden.
        for (int i = index; i < itemList.Count; i++)
            GameObjectExpand.AFHide(itemList[i].gameObject);

        // 重置进度条
        listItem_sv.ResetPosition();
        // Reached with zero rows either when the dictionary is empty or when no key matched the
        // search.
        if (index == 0)
        {
            if (none_tf.childCount == 0)
                UIMsgReceive.instance.AddNotEnoughTips(Global.GetTip("F_M_NONE"), none_tf);
            else
                none_tf.GetChild(0).gameObject.GetComponent<NotEnoughTipsData>().SetTips(Global.GetTip("F_M_NONE"), "");
            GameObjectExpand.AFShow(none_tf.gameObject);
        }
        else
        {
            GameObjectExpand.AFHide(none_tf.gameObject);
        }
    }

    // 检查是否需要显示
    private bool CheckCanShow(string name, int index)
    {
        return true;
    }

    /// <summary>
    /// Handles a track deletion: if the deleted track is the one playing and this client holds the
    /// mic, background music stops first; the map entry is removed and the list is rebuilt through
    /// GetLockMusic.
    /// </summary>
    private void Update_DeleteMic(object param)
    {
        string name = param.ToString();
        if (localMicDic.ContainsKey(name))
        {
            if (name.Equals(DataLibrary.AnchorSystemViewData.GetPlayName()) 
                && DataLibrary.AnchorSystemViewData.isMineGrabMic)
            {
                GameYTalkManager._instance.StopBackgroundMusic();
            }
            localMicDic.Remove(name);
        }
        GetLockMusic();
    }

    /// <summary> 绑定UI事件 </summary>
    private void AddUIListeners()
    {
        UIEventListener.Get(back_go).onClick = BackClick;
        UIEventListener.Get(souSuo_go).onClick = SouSuoClick;
        UIEventListener.Get(sound_go).onClick = SoundClick;
        UIEventListener.Get(playMode_go).onClick = PlayModeClick;
        UIEventListener.Get(down_go).onClick = DownClick;
        UIEventListener.Get(up_go).onClick = UpClick;
        UIEventListener.Get(play_go).onClick = PlayClick;
        UIEventListener.Get(downMaiLab_go).onClick = DownMaiLabClick;
        UIEventListener.Get(upMaiLab_go).onClick = UpMaiLabClick;
        UIEventListener.Get(jianTing_go).onClick = JianTingClick;
        UIEventListener.Get(downMenuClose_go).onClick = DownMenuCloseClick;
        UIEventListener.Get(maskClose_go).onClick = MaskCloseClick;
        UIEventListener.Get(microphone_go).onClick = MicrophoneClick;
        UIEventListener.Get(use_go).onClick = UseClick;
    }

    /// <summary>
    /// Subscriptions made in Awake; RemoveListeners must unsubscribe the same handler and key pairs
    /// in OnDestroy so the dispatcher does not call into a destroyed panel.
    /// </summary>
    private void AddListeners()
    {
        MsgDispatch.AddListener("Voice_DownloadSucc", Update_Mp3State);
        MsgDispatch.AddListener("Voice_DeleteMusic", Update_DeleteMic);
        MsgDispatch.AddListener("Voice_SelectItem", OnSelectItem);
        MsgDispatch.AddListener("Voice_PlayMusic", OnClickPlayBtn);
        MsgDispatch.AddListener(1000003, Process_Item_Change);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("Voice_DownloadSucc", Update_Mp3State);
        MsgDispatch.RemoveListener("Voice_DeleteMusic", Update_DeleteMic);
        MsgDispatch.RemoveListener("Voice_SelectItem", OnSelectItem);
        MsgDispatch.RemoveListener("Voice_PlayMusic", OnClickPlayBtn);
        MsgDispatch.RemoveListener(1000003, Process_Item_Change);
    }

    void Awake()
    {
        voideSlider = voiceSlider_go.GetComponent<UISlider>();
        AddListeners();
        // Saved volumes are stored as integers 0–100 and mapped to slider range 0–1; e.g. a saved
        // 50 sets the slider to 0.5.
        soundSpr = this.soundSpr = sound_go.transform.GetComponent<UISprite>();
        monitor = AnchorSystemViewData.GetMonitor();
        volume = AnchorSystemViewData.GetVolume();
        soundSlider.value = volume / 100f;
        jianTingGou_go.SetActive(monitor == 1);

        isSpeak = AnchorSystemViewData.GetSpeak();
        voiceVolume = AnchorSystemViewData.GetVoiceVolume();
        voideSlider.value = voiceVolume / 100f;
        ChnageCallTypeAndNum();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    /// <summary>
    /// Runs after Awake; itemParentTf must be set here before GetLockMusic, because CreateItem
    /// parents new rows under it.
    /// </summary>
    private void Start()
    {
        itemParentTf = listItem_grid.transform;
        viewData = ModelManager.Instance.Get<AnchorSystemViewData>();
        GetLockMusic();

        // Every child of menuList_tf becomes a play-mode button, handled by OnClickMenuItem.
        for (int i = 0; i < menuList_tf.childCount; i++)
        {
            UIEventListener.Get(menuList_tf.GetChild(i).gameObject).onClick = OnClickMenuItem;
        }
        data = LeftTopControllerView.Instance;
        // The mic button shows the held state only when the microphone is not muted and this
        // client holds the mic; any other case shows released.
        if (!GameYTalkManager._instance.GetMicrophoneMute())
        {
            if (DataLibrary.AnchorSystemViewData.isMineGrabMic)
            {
                MaiButtonEvent("0");
            }
            else
            {
                MaiButtonEvent("1");
            }
        }
        else
        {
            MaiButtonEvent("1");
        }

        AddUIListeners();
    }

    /// <summary>
    /// Refreshes the owned count of callType in green when above zero and red at zero, in response
    /// to the numeric bag message.
    /// </summary>
    private void Process_Item_Change(object param = null)
    {
        int itemNum = InterMsg.InterItemDef.GetItemNumInBag(callType);
        haveCount_lbl.color = ColorFormatHelper.GetUIColor(itemNum > 0 ? UtilUIColor.E_GREEN : UtilUIColor.E_RED);
        haveCount_lbl.text = itemNum.ToString();
    }

    /// <summary>
    /// Syncs every row's playing marker with the shared play state and moves the selection
    /// highlight to the row that is playing if it is not already selected; only rows whose s is 1
    /// get SetPlayIng.
    /// </summary>
    private void SetItemBtnState()
    {
        for (int i = 0; i < itemList.Count; i++)
        {
            VoiceListItemView item = itemList[i];
            if (item.data != null)
            {
                bool isPlay = DataLibrary.AnchorSystemViewData.playIngMp3 && DataLibrary.AnchorSystemViewData.GetPlayName() == item.data.n;
                if(item.data.s == 1)
                {
                    (itemList[i] as VoiceListItemView).SetPlayIng(isPlay);
                }
                if (isPlay && !selectItem.data.n.Equals(DataLibrary.AnchorSystemViewData.GetPlayName()))
                {
                    GameObjectExpand.AFHide(selectItem.selectState_spr.gameObject);
                    selectItem = item;
                    GameObjectExpand.AFShow(selectItem.selectState_spr.gameObject);
                }
            }
        }
    }

    /// <summary>
    /// Receives the play state as a boolean-convertible param, swaps the play button between pause
    /// and play sprites and refreshes the rows.
    /// </summary>
    private void OnClickPlayBtn(object param)
    {
        this.isPlay = Convert.ToBoolean(param);
        play_go.GetComponent<UISprite>().spriteName = this.isPlay == true ? "btn_yykz_zanting1" : "btn_yykz_bofang2";
        SetItemBtnState();  
    }

    /// <summary>
    /// Moves selection: the old row loses its highlight and gets ChangeState, then the new row is
    /// highlighted. isPlay is true only when the new row is downloaded (s is 1), is the current
    /// track by name and music is playing.
    /// </summary>
    private void OnSelectItem(object param)
    {
        if (selectItem != null)
        {
            GameObjectExpand.AFHide(selectItem.selectState_spr.gameObject);
            selectItem.ChangeState();
        }

        selectItem = param as VoiceListItemView;
        GameObjectExpand.AFShow(selectItem.selectState_spr.gameObject);
        this.isPlay = selectItem.data.s == 1&&selectItem.data.n.Equals(DataLibrary.AnchorSystemViewData.GetPlayName())
            && DataLibrary.AnchorSystemViewData.playIngMp3;
        play_go.GetComponent<UISprite>().spriteName = this.isPlay == true ? "btn_yykz_zanting1" : "btn_yykz_bofang2";
        selectItem.SetPlayIng(this.isPlay);
    }

    /// <summary>
    /// After a download finishes, the list is rebuilt so the track shows its new state, and the
    /// downloaded row becomes selected if it is in the list.
    /// </summary>
    private void Update_Mp3State(object param)
    {
        YmMp3AssetsData data = param as YmMp3AssetsData;
        if (localMicDic.ContainsKey(data.n))
        {
            GetLockMusic();
            var item = localMicDic[data.n] as VoiceListItemView;
            OnSelectItem(item);
        }
    }

    /// <summary> 根据频道设置使用物品类型 </summary>
    private void ChnageCallTypeAndNum()
    {
        if (NationSystemPanelViewData.channelId == 2)
            callType = 2060;
        else
            callType = 2059;

        int itemNum = InterMsg.InterItemDef.GetItemNumInBag(callType);
        haveCount_lbl.color = ColorFormatHelper.GetUIColor(itemNum > 0 ? UtilUIColor.E_GREEN : UtilUIColor.E_RED);
        Global.SetPrice(callType.ToString(), itemNum.ToString(), icon_spr, icon_tex, haveCount_lbl);
    }

    /// <summary> 记录歌词背景声音大小 </summary>
    public void ChangerVolume()
    {
        volume = Mathf.RoundToInt(soundSlider.value * 100);
        DataLibrary.AnchorSystemViewData.SaveVolume(volume);
    }

    /// <summary> 记录自己声音大小 </summary>
    public void ChangeVoiceVolume()
    {
        voiceVolume = Mathf.RoundToInt(voideSlider.value * 100);
        DataLibrary.AnchorSystemViewData.SaveVoiceVolume(voiceVolume);
    }

    /// <summary>
    /// Restores state after a list rebuild: reads the saved play type, track name and playing flag,
    /// shows the icon for that play type, then reselects a row. playType must be a valid index into
    /// allXiaStateIcons.
    /// </summary>
    private void ResetVolumeAndMonitor()
    {
        playType = DataLibrary.AnchorSystemViewData.GetPlayType();
        playMicName = DataLibrary.AnchorSystemViewData.GetPlayName();
        isPlay = DataLibrary.AnchorSystemViewData.playIngMp3;
        GameObjectExpand.AFShow(allXiaStateIcons[playType].gameObject);
        AutoSelectItem();
    }

    /// <summary>
    /// Selects the row of the current track if it is listed, otherwise falls back to the first
    /// pooled row.
    /// </summary>
    private void AutoSelectItem()
    {
        if (localMicDic.ContainsKey(playMicName))
        {
            var item = localMicDic[playMicName] as VoiceListItemView;
            OnSelectItem(item);
            return;
        }

        if (itemList.Count > 0)
        {
            OnSelectItem(itemList[0]);
        }
    }

    /// <summary>
    /// "0" highlights mic button 0 and marks the mic as held; any other string marks it as
    /// released, and a non-numeric string leaves the button highlights unchanged.
    /// </summary>
    private void MaiButtonEvent(string indexInfo)
    {
        int index;
        if (int.TryParse(indexInfo, out index))
        {
            SettingMaiButtonState(index);
        }
        grabMic = indexInfo.Equals("0") ? true : false;
    }

    /// <summary>
    /// Exactly one button (the one at index) is shown with maiLabColor1; all others are hidden and
    /// use maiLabColor2. An index out of range hides every button.
    /// </summary>
    private void SettingMaiButtonState(int index)
    {
        for (int i = 0; i < maiButtonSprs.Count; i++)
        {
            if (i == index)
            {
                GameObjectExpand.AFShow(maiButtonSprs[i].gameObject);
                maiButtonLables[i].color = maiLabColor1;
            }
            else
            {
                GameObjectExpand.AFHide(maiButtonSprs[i].gameObject);
                maiButtonLables[i].color = maiLabColor2;
            }
        }
    }

    /// <summary>
    /// Full list refresh. Server-listed names missing from the local cache are added to it first,
    /// so the local dictionary covers them; the dictionary is then sorted so entries with larger s
    /// come first, and the list is rebuilt with or without the search filter before play state is
    /// restored.
    /// </summary>
    private void GetLockMusic()
    {
        GameYmMp3Manager._instance.SearchServerMp3File(param =>
        {
            YmMp3ServerData[] mp3 = param as YmMp3ServerData[];
            for (int i = 0; i < mp3.Length; i++)
            {
                // 如果缓存找不到Mp3，则加入Mp3的缓存数据
                if (GameYmMp3Manager._instance.GetMp3Config(mp3[i].name) == null)
                {
                    GameYmMp3Manager._instance.AddLocalCacheData(mp3[i].name);
                }
            }
            Dictionary<string, YmMp3AssetsData> dic1 = GameYmMp3Manager._instance.GetAllLocalMp3Info();
            dic1_SortedByKey = dic1.OrderByDescending(o => o.Value.s).ThenByDescending(o => o.Value.s).ToDictionary(p => p.Key, o => o.Value);
            // 生成Mp3
            if (backBtn_go.activeSelf)
            {
                CreateItem(dic1_SortedByKey, findName);
            }
            else
            {
                CreateItem(dic1_SortedByKey);
            }

            ResetVolumeAndMonitor();

        });
    }

    // 重置进度条
    private void ResetListItemSvBar()
    {
        listItemSvBar.value = 0;
    }

    /// <summary> 点击查找 </summary>
    private void OnClickFind()
    {
        // Search mode hides the drop-down menu button and shows the back button; OnClickBack
        // reverses both.
        GameObjectExpand.AFHide(downMenu_go);
        GameObjectExpand.AFShow(backBtn_go);
    }

    private void OnClickBack()
    {
        GameObjectExpand.AFShow(downMenu_go);
        GameObjectExpand.AFHide(backBtn_go);
    }

    public void SelfHoverInto(GameObject stateIcon)
    {
        if (stateIcon != null)
        {
            GameObjectExpand.AFShow(stateIcon);
        }
    }

    public void SelfHoverLeave(GameObject stateIcon)
    {
        if (stateIcon != null)
        {
            GameObjectExpand.AFHide(stateIcon);
        }
    }

    public void ClosePanel()
    {
        UIManager.GetInstance().Close(panelName);
    }

    /// <summary>
    /// Uses one item of callType from the bag. A displayed count of "0" opens the item tips
    /// instead. Otherwise the bag is scanned and the last slot key whose type matches is used; if
    /// none matches, nothing is sent.
    /// </summary>
    public void UseClick(GameObject go)
    {
        int index = -1;
        PlaySound();

        if (haveCount_lbl.text.Equals("0"))
        {
            Global.ShowItemTips(callType);
            return;
        }

        foreach (var v in Global.mInterClient.BagItemDic)
        {
            if (v.Value.mTypeID == callType)
                index = v.Key;
        }

        if (index != -1)
        {
            Global.mInterClient.BagUseItem(index, callType, 1);
        }
    }

    /// <summary>
    /// Toggles the mic: when held, it releases the mic and sets the play button to its stopped
    /// sprite; when not held, it tries to grab the mic.
    /// </summary>
    public void MicrophoneClick(GameObject go)
    {
        if (grabMic == true)
        {
            DownMaiLabClick(go);
            OnClickPlayBtn(false);
        }
        else
        {
            UpMaiLabClick(go);
        }
    }

    public void MaskCloseClick(GameObject go)
    {
        ClosePanel();
    }

    public void CloseDownMenuList()
    {
        GameObjectExpand.AFHide(downMenuList_go);
    }

    /// <summary>
    /// Flips the monitor checkmark and saves 1 when it is shown and 0 when it is hidden.
    /// </summary>
    public void JianTingClick(GameObject go)
    {
        PlaySound();

        jianTingGou_go.SetActive(!jianTingGou_go.activeSelf);
        monitor = jianTingGou_go.activeSelf ? 1 : 0;
        DataLibrary.AnchorSystemViewData.SaveMonitor(monitor);
    }

    public void DownMenuCloseClick(GameObject go)
    {
        CloseDownMenuList();
    }

    /// <summary>
    /// The menu child's name must parse as an integer play-mode index. A mode change is saved, the
    /// matching icon is shown and the shared play position and result list are reset; choosing the
    /// current mode only closes the menu.
    /// </summary>
    public void OnClickMenuItem(GameObject go)
    {
        int index = Convert.ToInt32(go.name);
        if (playType != index)
        {
            playType = index;
            DataLibrary.AnchorSystemViewData.SavePlayType(playType);

            for (int i = 0; i < allXiaStateIcons.Count; i++)
            {
                if (i == playType)
                {
                    GameObjectExpand.AFShow(allXiaStateIcons[i].gameObject);
                }
                else
                {
                    GameObjectExpand.AFHide(allXiaStateIcons[i].gameObject);
                }
            }
            AnchorSystemViewData.playIndex = 0;
            AnchorSystemViewData.resultIndex.Clear();
        }

        CloseDownMenuList();
        PlaySound();
    }

    /// <summary>
    /// Leaves search mode and reloads the unfiltered list from the server query.
    /// </summary>
    public void BackClick(GameObject go)
    {
        PlaySound();
        OnClickBack();
        GetLockMusic();
    }

    /// <summary>
    /// Rejects an empty search and the label's placeholder tip text, then filters the cached sorted
    /// dictionary and enters search mode without a new server query.
    /// </summary>
    public void SouSuoClick(GameObject go)
    {
        PlaySound();
        findName = souSuo_lbl.text;
        if (string.IsNullOrEmpty(findName)|| findName.Equals(Global.GetTip("P&V_C_P&5")))
        {
            Global.Alert(Global.GetTip("P_INPUT_NAME"));
            return;
        }

        CreateItem(dic1_SortedByKey, findName);
        OnClickFind();
    }

    /// <summary>
    /// Sends PLAY_MP3_FINISH with "1" through the dispatcher and changes nothing in this panel.
    /// </summary>
    public void SoundClick(GameObject go)
    {
        MsgDispatch.SendMsg(LocalMsgType.PLAY_MP3_FINISH, "1");
    }

    /// <summary>
    /// Opens the play-mode menu with only the current mode's icon shown.
    /// </summary>
    public void PlayModeClick(GameObject go)
    {
        PlaySound();

        GameObjectExpand.AFShow(downMenuList_go);
        for (int i = 0; i < allXiaStateIcons.Count; i++)
        {
            if (i == playType)
            {
                GameObjectExpand.AFShow(allXiaStateIcons[i].gameObject);
            }
            else
            {
                GameObjectExpand.AFHide(allXiaStateIcons[i].gameObject);
            }
        }
    }
    
    /// <summary>
    /// Steps to the next row, only while this client holds the mic. With maxCount 5 and the
    /// selection at 3, row 4 plays; at 4, 4 + 1 &gt;= 5, so music stops, playIndex becomes 5 and
    /// nothing is selected.
    /// </summary>
    public void DownClick(GameObject go)
    {
        PlaySound();
        if (!DataLibrary.AnchorSystemViewData.isMineGrabMic)
        {
            Global.Alert(Global.GetTip("CANT_MIUSIC"));
            return;
        }
        if (selectItem != null)
        {
            this.playIndex = selectItem.mIndex;
        }

        if (maxCount == 0)
        {
            // With no tracks this branch stops the music and returns.
            Global.Alert(Global.GetTip("N_DL_M"));
            GameYTalkManager._instance.StopBackgroundMusic();
            return;
        }
        else if (playIndex + 1 >= maxCount)
        {
            this.playIndex = maxCount;
            Global.Alert(Global.GetTip("N_DL_M"));
            GameYTalkManager._instance.StopBackgroundMusic();
            return;
        }
        else
            playIndex = playIndex + 1;

        // playIndex indexes itemList directly, which matches display order because CreateItem
        // fills rows from index 0. A row with s of 1 plays from its cache path and becomes the
        // saved track; any other row alerts and stops music.
        if (itemList[playIndex].data.s == 1)
        {
            YmMp3AssetsData data = GameYmMp3Manager._instance.GetMp3Config(itemList[playIndex].data.n);
            if (data != null)
            {
                GameYTalkManager._instance.PlayBackgroundMusic(data.GetCachePath());
                AnchorSystemViewData.SavePlayName(data.n);
            }
        }
        else
        {
            Global.Alert(Global.GetTip("P_DL_M"));
            GameYTalkManager._instance.StopBackgroundMusic();
        }

        OnSelectItem(itemList[playIndex]);
    }

    /// <summary>
    /// Steps to the previous row under the same mic rule; from row 0 it stops music and stays at 0,
    /// e.g. selection 2 plays row 1.
    /// </summary>
    public void UpClick(GameObject go)
    {
        PlaySound();
        if (!DataLibrary.AnchorSystemViewData.isMineGrabMic)
        {
            Global.Alert(Global.GetTip("CANT_MIUSIC"));
            return;
        }
        if (selectItem != null)
        {
            this.playIndex = selectItem.mIndex;
        }

        if (maxCount == 0)
        {
            Global.Alert(Global.GetTip("N_DL_M"));
            GameYTalkManager._instance.StopBackgroundMusic();
            return;
        }
        else if (playIndex - 1 < 0)
        {
            playIndex = 0;
            Global.Alert(Global.GetTip("N_DL_M"));
            GameYTalkManager._instance.StopBackgroundMusic();
            return;
        }
        else
        {
            playIndex = playIndex - 1;
        }

        if (itemList[playIndex].data.s == 1)
        {
            YmMp3AssetsData data = GameYmMp3Manager._instance.GetMp3Config(itemList[playIndex].data.n);
            if (data != null)
            {
                GameYTalkManager._instance.PlayBackgroundMusic(data.GetCachePath());
                AnchorSystemViewData.SavePlayName(data.n);
            }
        }
        else
        {
            Global.Alert(Global.GetTip("P_DL_M"));
            GameYTalkManager._instance.StopBackgroundMusic();
        }

        OnSelectItem(itemList[playIndex]);
    }

    /// <summary>
    /// Play/pause toggle, only while this client holds the mic. If the selected row is the track
    /// playing now, it pauses. Otherwise a row with s of 0 alerts; a different track, or a set
    /// ResetGrabMic flag, starts playback from the cache path; the same track resumes.
    /// </summary>
    public void PlayClick(GameObject go)
    {
        PlaySound();
        if (!DataLibrary.AnchorSystemViewData.isMineGrabMic)
        {
            Global.Alert(Global.GetTip("CANT_MIUSIC"));
            return;
        }
        isPlay = selectItem != null && DataLibrary.AnchorSystemViewData.playIngMp3 && DataLibrary.AnchorSystemViewData.GetPlayName().Equals(selectItem.data.n);
        if (isPlay == true)
        {
            if (selectItem != null)
            {
                GameYTalkManager._instance.PauseBackgroundMusic();
            }
        }
        else
        {
            if (selectItem != null)
            {
                if (selectItem.data.s == 0)
                {
                    Global.Alert(Global.GetTip("P_DL_M"));
                }
                else if (DataLibrary.AnchorSystemViewData.ResetGrabMic || !DataLibrary.AnchorSystemViewData.GetPlayName().Equals(selectItem.data.n))
                {
                    YmMp3AssetsData data = GameYmMp3Manager._instance.GetMp3Config(selectItem.data.n);
                    if (data != null)
                    {
                        GameYTalkManager._instance.PlayBackgroundMusic(data.GetCachePath());
                        AnchorSystemViewData.SavePlayName(selectItem.data.n);
                    }
                }
                else
                {
                    GameYTalkManager._instance.ResumeBackgroundMusic();
                }
            }
        }

        // The button sprite follows the shared playIngMp3 flag read after the call, not the isPlay
        // value computed above.
        isPlay = DataLibrary.AnchorSystemViewData.playIngMp3;
        SetItemBtnState();
        play_go.GetComponent<UISprite>().spriteName = this.isPlay == true ? "btn_yykz_zanting1" : "btn_yykz_bofang2";
    }

    /// <summary>
    /// Sends a release request (0) for the current channel and shows the released button state at
    /// once.
    /// </summary>
    public void DownMaiLabClick(GameObject go)
    {
        PlaySound();
        NationSystemPanelViewData nationSystemPanelViewData = ModelManager.Instance.Get<NationSystemPanelViewData>();
        nationSystemPanelViewData.Send_GrabMic(NationSystemPanelViewData.channelId, 0);
        MaiButtonEvent("1");
    }

    /// <summary>
    /// Grabs the mic. When an anchor name is displayed, a confirmation window is shown first and
    /// the held state and grab request (1) are sent only from its confirm callback; with no name
    /// shown, the request is sent at once.
    /// </summary>
    public void UpMaiLabClick(GameObject go)
    {
        PlaySound();
        if (!string.IsNullOrEmpty(data.anchorName_lbl.text))
        {
            var tipData = new TipParam();
            tipData.Text = Global.GetTip("Anchor_grabMicroTip", data.anchorName_lbl.text);
            tipData.RButtonFont = Global.GetTip("P&V_C_P&11");
            tipData.RCallBack = () =>
            {
                MaiButtonEvent("0");
                NationSystemPanelViewData nationSystemPanelViewData = ModelManager.Instance.Get<NationSystemPanelViewData>();
                nationSystemPanelViewData.Send_GrabMic(NationSystemPanelViewData.channelId, 1);
            };
            MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tipData);
        }
        else
        {
            NationSystemPanelViewData nationSystemPanelViewData = ModelManager.Instance.Get<NationSystemPanelViewData>();
            nationSystemPanelViewData.Send_GrabMic(NationSystemPanelViewData.channelId, 1);
            MaiButtonEvent("0");
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
