/*
 * Drives a panel that changes the quality of an escort car. On Awake it registers button and
 * message handlers, shows the change-item cost and the remaining change count, and builds one grid
 * entry per car config, sorted by quality, with the selection marker on the current quality.
 * ChangeCarClick sends EscortItem message 103 with nFlag 1, and the UpdateEscortCarInfo message
 * then starts DoChangeAnim, which cycles the marker for at least two seconds before stopping on
 * the new quality. isChangingCar blocks other actions while that coroutine runs, and minCarQua and
 * maxCarQua bound the cycle. Closing sends message 103 with nFlag 0.
 */
using DataLibrary;
using InterMsg;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using AllaNor;

public class YabiaoChangePanelView : MonoBehaviour
{
    public UIGrid carItem_grid;
    public GameObject close_go;
    public Transform select_tf;
    public GameObject changeCar_go;
    public GameObject continueGo_go;
    public UITexture consumeIcon_tex;
    public GameObject autoBuyFlag_go;
    public GameObject autoBuy_go;
    public UILabel consumeNum_lbl;
    public UILabel changeTimes_lbl;

    /// <summary>
    /// True only while DoChangeAnim is cycling the marker; it blocks ChangeCarClick,
    /// ContinueGoClick and new updates, and makes CloseClick apply the display early.
    /// </summary>
    private bool isChangingCar = false;
    /// <summary>
    /// Maps each quality to its grid item; DoChangeAnim steps through consecutive keys, so the
    /// first config of a given quality is the one the marker visits.
    /// </summary>
    private Dictionary<int, Transform> carDic = new Dictionary<int, Transform>();
    /// <summary>
    /// Quality the marker currently sits on; it starts at the car's current quality and advances
    /// during the animation.
    /// </summary>
    private int curCarQua = 0;
    /// <summary>
    /// Wrap point of the animation cycle; set to the starting quality and then to each result, so a
    /// cycle restarts from there and not from the lowest configured quality.
    /// </summary>
    private int minCarQua = 0;
    /// <summary>
    /// Highest quality among configs that have an item definition; ChangeCarClick refuses once
    /// curCarQua reaches it.
    /// </summary>
    private int maxCarQua = 0;
    /// <summary>
    /// Set when an animation reaches its result and not reset in this class; passed to
    /// RefreshEscortCar to decide whether to alert the new quality.
    /// </summary>
    private bool showTips = false;
    private GameObject effect_go;
    /// <summary>
    /// Allowed changes minus used ones; AutoGetToLastPos leaves the panel when this is zero or
    /// below.
    /// </summary>
    private int remainChangeTimes;

    private void AddUIListeners()
    {

        UIEventListener.Get(close_go).onClick = CloseClick;
        UIEventListener.Get(changeCar_go).onClick = ChangeCarClick;
        UIEventListener.Get(continueGo_go).onClick = ContinueGoClick;
        UIEventListener.Get(autoBuy_go).onClick = AutoBuyClick;
    }

    /// <summary>
    /// Handlers are subscribed by string key and numeric id; RemoveListeners must pass the same
    /// pairs so OnDestroy detaches them.
    /// </summary>
    private void AddListeners()
    {
        MsgDispatch.AddListener("YabiaoTaskPanelViewData_ResUpdateEscortCarInfo", UpdateEscortCarInfo);
        MsgDispatch.AddListener(1000003, Process_Item_Change);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("YabiaoTaskPanelViewData_ResUpdateEscortCarInfo", UpdateEscortCarInfo);
        MsgDispatch.RemoveListener(1000003, Process_Item_Change);
    }

    private void Awake()
    {
        AddUIListeners();
        // Listeners are registered before InitData, which can already send a change request when
        // the player holds the change item.
        AddListeners();
        InitData();

        // Attaches the selection effect to the marker's own sprite, so it moves with select_tf
        // each time that transform is re-parented to another grid item.
        CreatEffect(select_tf.GetComponent<UISprite>(), "tyxz_effect", effect_go);
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    private void InitData()
    {
        YabiaoTaskPanelViewData YabiaoData = ModelManager.Instance.Get<YabiaoTaskPanelViewData>();
        // The auto-buy choice is stored per role, e.g. role 42 reads key 42_changeCarAutoBuy; a
        // stored 1 shows the flag, any other value or a missing key hides it.
        string autoBuyFlag = StringHelper.BuildString(Global.mInterClient.mMainCharacter.roleID, "_changeCarAutoBuy");

        if (PlayerPrefs.HasKey(autoBuyFlag))
        {
            autoBuyFlag_go.SetActive(PlayerPrefs.GetInt(autoBuyFlag) == 1 ? true : false);
        }
        else
        {
            autoBuyFlag_go.AFHide();
        }

        // Stays zero when the config or item definition is missing, which also skips the automatic
        // change at the end.
        int numInBag = 0;
        // Row 1 holds the shared escort settings: the item a change costs and how many changes are
        // allowed.
        EscortItemPublicDB escortItemData = JsonDB.Get_EscortItemPublicDB(1);

        if (escortItemData != null)
        {
            itemdefDB itemDef = JsonDB.Get_itemdefDB(escortItemData._changeEscortCarItemID);
            if (itemDef != null)
            {
                UITextureParam param = new UITextureParam(consumeIcon_tex.gameObject);
                param.texturePath = string.Concat(AssetsManager.data_GoodIconPath, itemDef._icon_id.ToString());
                param.isMakePixelPerfect = true;
                param.texture = consumeIcon_tex;
                UITextureManager.Instance.LoadTexture(param, true);
                numInBag = InterItemDef.GetItemNumInBag(escortItemData._changeEscortCarItemID);
                // Shows owned count over a cost of one, colored by whether at least one is owned;
                // the [-] closes the NGUI color tag.
                consumeNum_lbl.text = StringHelper.BuildString(
                    ColorFormatHelper.GetEnoughColorHex(numInBag > 0 ? true : false, false),
                    numInBag, "[-]/1"
                    );
            }

            if (YabiaoData.carInfo != null)
            {
                // E.g. 5 allowed with 2 used gives 3, shown as 3/5 followed by the YaBiao_Tip_1
                // text.
                int times = escortItemData._changeEscortCarTimes - YabiaoData.carInfo.nChangeNum;
                remainChangeTimes = times;
                changeTimes_lbl.text = StringHelper.BuildString(
                        ColorFormatHelper.GetEnoughColorHex(times > 0 ? true : false, false),
                        times, "[-]/", escortItemData._changeEscortCarTimes
                    ) + Global.GetTip("YaBiao_Tip_1", escortItemData._changeEscortCarTimes);
            }
        }

        // Without carInfo both qualities stay zero and the marker is not placed on any item.
        if (YabiaoData.carInfo != null)
        {
            curCarQua = YabiaoData.carInfo.nEscortCarQua;
            minCarQua = curCarQua;
        }

        // Sorting ascending by quality fixes both grid order and which config of a repeated
        // quality lands in carDic.
        List<EscortCarCfgDB> escortCarCfgDBs = JsonDB.EscortCarCfgDBDict.Values.ToList();
        escortCarCfgDBs.Sort((EscortCarCfgDB left, EscortCarCfgDB right) =>
        {
            return left._quality.CompareTo(right._quality);
        });

        for (int i = 0; i < escortCarCfgDBs.Count; i++)
        {
            itemdefDB itemDef = JsonDB.Get_itemdefDB(escortCarCfgDBs[i]._nItemID);
            if (itemDef != null)
            {
                UtilItemParam itemm = new UtilItemParam();
                itemm.mParent = carItem_grid.transform;
                itemm.mTypeID = escortCarCfgDBs[i]._nItemID;
                itemm.CanClick = false;
                PubItemView pubItemView = Global.uiMsgReceive.CreatPubItem(itemm);
                // A repeated quality still gets a grid item, but only the first one can hold the
                // marker.
                if (!carDic.ContainsKey(escortCarCfgDBs[i]._quality))
                {
                    carDic.Add(escortCarCfgDBs[i]._quality, pubItemView.transform);
                }

                if (YabiaoData.carInfo != null && YabiaoData.carInfo.nEscortCarQua == escortCarCfgDBs[i]._quality)
                {
                    select_tf.parent = pubItemView.transform;
                    select_tf.AFReset();
                }

                if (maxCarQua < escortCarCfgDBs[i]._quality)
                {
                    maxCarQua = escortCarCfgDBs[i]._quality;
                }

                // Only flags the grid; it repositions once on its next update however many items
                // were added.
                carItem_grid.repositionNow = true;
            }
        }

        // Holding a change item triggers a change request as soon as the panel opens, still
        // subject to ChangeCarClick's checks.
        if (numInBag > 0)
        {
            ChangeCarClick(null);
        }
    }

    /// <summary>
    /// Reuses a given effect object by showing it; otherwise loads the named effect centered on the
    /// sprite.
    /// </summary>
    private void CreatEffect(UISprite _sprite, string _effectname, GameObject go)
    {
        if (go != null)
        {
            go.AFShow();
            return;
        }
        UIEffectParam data = new UIEffectParam();
        data.effectName = _effectname;
        data.parentTf = _sprite.transform;
        data.uiCenterSprite = _sprite;
        UIEffectManager.Instance.LoadUIEffect(data, GarteRel.StaticData.SourceLoderType.EFECT);
    }


    /// <summary>
    /// Refreshes only the owned-count label; the remaining change count is updated in
    /// UpdateEscortCarInfo.
    /// </summary>
    private void Process_Item_Change(object param)
    {
        EscortItemPublicDB escortItemData = JsonDB.Get_EscortItemPublicDB(1);
        if (escortItemData != null)
        {
            int numInBag = InterItemDef.GetItemNumInBag(escortItemData._changeEscortCarItemID);
            consumeNum_lbl.text = StringHelper.BuildString(
                ColorFormatHelper.GetEnoughColorHex(numInBag > 0 ? true : false, false),
                numInBag, "[-]/1"
                );
        }
    }

    private void UpdateEscortCarInfo(object param)
    {
        // Updates arriving during an animation are dropped, including the quality they carry.
        if (isChangingCar)
            return;

        EscortItemPublicDB escortItemData = JsonDB.Get_EscortItemPublicDB(1);
        YabiaoTaskPanelViewData YabiaoData = ModelManager.Instance.Get<YabiaoTaskPanelViewData>();
        if (escortItemData != null && YabiaoData.carInfo != null)
        {
            int times = escortItemData._changeEscortCarTimes - YabiaoData.carInfo.nChangeNum;
            remainChangeTimes = times;
            changeTimes_lbl.text = StringHelper.BuildString(
                    ColorFormatHelper.GetEnoughColorHex(times > 0 ? true : false, false),
                    times, "[-]/", escortItemData._changeEscortCarTimes
                ) + Global.GetTip("YaBiao_Tip_1", escortItemData._changeEscortCarTimes);
        }

        // param is cast directly, so this handler expects an S_C_UpdateEscortCarInfo payload.
        EscortItem.S_C_UpdateEscortCarInfo data = (EscortItem.S_C_UpdateEscortCarInfo)param;
        StartCoroutine(DoChangeAnim(data.escortCarData.nEscortCarQua));
    }

    private IEnumerator DoChangeAnim(int quality)
    {
        // yield return 1 waits one frame before the animation starts.
        yield return 1;

        isChangingCar = true;

        float time = 0;
        while (true)
        {
            // Steps up one quality and wraps to minCarQua past the last key, e.g. with qualities 1
            // to 4 and minCarQua 2 the marker visits 3, 4, 2, 3 and so on.
            curCarQua++;
            if (!carDic.ContainsKey(curCarQua))
            {
                curCarQua = minCarQua;
            }
            if (carDic.ContainsKey(curCarQua))
            {
                select_tf.parent = carDic[curCarQua];
                select_tf.AFReset();
            }

            // Stops only after about two seconds of 0.1 s steps, roughly 20 moves, and on the
            // target quality, so it may need part of one more lap.
            if (time >= 2 && curCarQua == quality)
            {
                showTips = true;
                break;
            }

            yield return WaitForSecondsCache.WaitForSeconds_01;
            time += 0.1f;
        }

        isChangingCar = false;
        // The result becomes the wrap point for the next animation.
        minCarQua = quality;

        RefreshEscortCar(showTips);

        // May close the panel right away when the top quality is reached or no changes remain.
        AutoGetToLastPos();

        yield break;
    }

    /// <summary>
    /// Reads the quality from the main character, not from the animation; when escortCarStatus is 2
    /// it dresses the display target with that config's model, clears the ride, title, skin and
    /// bride slots, and hides the parts toggled by ShowHousePet, ShowHunHuan, ShowHunGu and
    /// ShowTreasure.
    /// </summary>
    private void RefreshEscortCar(bool show_tips)
    {
        if (Global.mInterClient.mMainCharacter.escortCarStatus == 2)
        {
            EscortCarCfgDB escortCarCfgData = JsonDB.Get_EscortCarCfgDB(Global.mInterClient.mMainCharacter.escortCarQuality);
            if (escortCarCfgData != null)
            {
                DisplayMap.mTarget.Dress(0, escortCarCfgData._model, true);

                DisplayMap.mTarget.Dress((int)DisplayEquipType.Fashion_Ride, -100, true);
                DisplayMap.mTarget.Dress((int)DisplayEquipType.Model_Ride, -100, true);
                DisplayMap.mTarget.Dress((int)DisplayEquipType.impressTitle, 0, true);

                DisplayMap.mTarget.Dress((int)DisplayEquipType.NormalSkin, 0, true);
                DisplayMap.mTarget.Dress((int)DisplayEquipType.Bride, 0, true);

                DisplayMap.mTarget.mPlayer3DRenderComponent.ShowHousePet(false);
                DisplayMap.mTarget.mPlayer3DRenderComponent.ShowHunHuan(false);
                DisplayMap.mTarget.mPlayer3DRenderComponent.ShowHunGu(false);
                DisplayMap.mTarget.mPlayer3DRenderComponent.ShowTreasure(false);
            }
        }

        if (show_tips)
        {
            int escortCarQua = Global.mInterClient.mMainCharacter.escortCarQuality;
            // Alerts the new quality with its color and color name.
            Global.Alert(Global.GetTip("P&Y_C_P&10", ColorFormatHelper.GetItemHexColorByQuality(escortCarQua, false, false), ColorFormatHelper.GetColorNameByQuality(escortCarQua)));
        }
    }

    private void AutoGetToLastPos()
    {
        // ContinueGoClick's guard passes here because isChangingCar has already been cleared.
        if (Global.mInterClient.mMainCharacter.escortCarQuality >= maxCarQua ||
            remainChangeTimes <= 0)
        {
            ContinueGoClick(continueGo_go);
        }
    }

    /// <summary>
    /// Closes the panel, applies the display early if an animation was cut short, sends message 103
    /// with nFlag 0 and the auto-buy choice, and sets nGetChangeFlag on carInfo.
    /// </summary>
    public void CloseClick(GameObject go)
    {
        UIManager.GetInstance().Close("yabiaochangepanel");

        if (isChangingCar)
        {
            RefreshEscortCar(showTips);
        }

        EscortItem.C_S_ChangeEscortCar data = new EscortItem.C_S_ChangeEscortCar();
        data.nAutoBuy = autoBuyFlag_go.activeSelf ? 1 : 0;
        data.nFlag = 0;
        Global.SendLuaMsg("EscortItem", 103, data);

        YabiaoTaskPanelViewData YabiaoData = ModelManager.Instance.Get<YabiaoTaskPanelViewData>();
        if (YabiaoData.carInfo != null)
            YabiaoData.carInfo.nGetChangeFlag = 1;
    }

    /// <summary>
    /// Refuses while animating, at the top quality, or when carInfo's nEscortCarState is 1;
    /// otherwise sends message 103 with nFlag 1, the counterpart of CloseClick's nFlag 0.
    /// </summary>
    public void ChangeCarClick(GameObject go)
    {
        if (isChangingCar)
        {
            Global.Alert(Global.GetTip("P&Y_C_P&6"));
            return;
        }
        if (curCarQua >= maxCarQua)
        {
            Global.Alert(Global.GetTip("P&Y_C_P&7"));
            return;
        }

        YabiaoTaskPanelViewData YabiaoData = ModelManager.Instance.Get<YabiaoTaskPanelViewData>();
        if (YabiaoData.carInfo != null && YabiaoData.carInfo.nEscortCarState == 1)
        {
            Global.Alert(Global.GetTip("P&Y_C_P&9"));
            return;
        }

        EscortItem.C_S_ChangeEscortCar data = new EscortItem.C_S_ChangeEscortCar();
        data.nAutoBuy = autoBuyFlag_go.activeSelf ? 1 : 0;
        data.nFlag = 1;
        Global.SendLuaMsg("EscortItem", 103, data);
    }

    public void ContinueGoClick(GameObject go)
    {
        if (isChangingCar)
        {
            Global.Alert(Global.GetTip("P&Y_C_P&6"));
            return;
        }

        // CloseClick sends its close message before the first escort task is clicked.
        CloseClick(null);
        MiniTaskControllerData.Instance.ClickFirstTask(UtilClickTaskType.Yabiao);
    }

    public void AutoBuyClick(GameObject go)
    {
        // Only toggles the flag; the choice goes out with each request to the server.
        autoBuyFlag_go.SetActive(!autoBuyFlag_go.activeSelf);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
