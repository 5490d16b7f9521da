/*
 * Drives the god weapon panel. Each ShenBingSetItem message adds one ShenBingItemView per weapon,
 * and the selected weapon's info is pushed to the lock and level sub-panels and to a pooled
 * rotating 3D model. Awake wires UI and message listeners, creates the sub-widgets and pools the
 * model, then fetches the view data logic. InitView later selects the first weapon exactly once.
 * Item-change and upgrade messages recompute each weapon's cost-met flag through SetItemMeed,
 * which reads strengthen rows keyed (id - 1) * MaxLevel + level. OnDestroy removes the same
 * message listeners.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine.EventSystems;
using System.Runtime.CompilerServices;
using DataLibrary;

/// <summary>
/// 神兵面板
/// </summary>
public class ShenBingPanelView : MonoBehaviour
{
    #region 类型

    /// <summary>
    /// 通信类型
    /// </summary>
    public enum EnumTypeName
    {
        ShenBingSetItem,

        ShenBingInitView,

        ShenBingUpNatureView,

        ShenBingSizePanel
    }

    #endregion 类型

    #region 字段

    private DataLibrary.ShenBingPanelViewDataLogic viewDataLogic;
    private ShenBingLockPanelView shenBingLockPanel;
    private ShenBingLevelPanelView ShenBingLevelPanel;
    private UI3DModel ui3DModel;
    /// <summary>
    ///记录ui模型ID
    /// </summary>
    private Dictionary<int, int> UI3DModelID_Dic = new Dictionary<int, int>();
    /// <summary>
    ///特效
    /// </summary>
    public GameObject EffectFail_go;

    /// <summary>
    ///特效
    /// </summary>
    public GameObject EffectVictory_go;

    /// <summary>
    ///层级
    /// </summary>
    public UISprite Effect_spr;
    /// <summary>
    /// Avatar id last passed to the model loader in ShowModel.
    /// </summary>
    private int oldModelId;

    /// <summary>
    /// Guards InitView so the first weapon is auto-selected only once.
    /// </summary>
    private bool isInitBool = false;

    /// <summary>
    /// Id of the selected weapon. It starts at -1 so the first SetItemSelState call never returns
    /// early.
    /// </summary>
    private int oldNumID = -1;

    /// <summary>
    /// action
    /// </summary>
    private Action<int> ItemActionCall;

    /// <summary>
    ///  最大数量
    /// </summary>
    private int MaxLevel = 100;

    /// <summary>
    /// 物品数量
    /// </summary>
    private Dictionary<int, ShenBingItemView> mDic_ItemCount = new Dictionary<int, ShenBingItemView>();

    /// <summary>
    /// The running ShowModel coroutine. It is stopped before a new one starts, so only the latest
    /// selection loads a model.
    /// </summary>
    private Coroutine co;
    #endregion 字段

    #region 属性

    /// <summary>
    /// 控件
    /// </summary>
    public Transform panelBack_tf;

    /// <summary>
    /// 控件
    /// </summary>
    public GameObject tipbtn_go;

    /// <summary>
    /// 控件
    /// </summary>
    public GameObject back_go;

    /// <summary>
    ///控件
    /// </summary>
    public Transform model_tf;

    /// <summary>
    ///控件
    /// </summary>
    public Transform PanelBack_rf;

    /// <summary>
    ///控件
    /// </summary>
    public GameObject close_go;

    /// <summary>
    ///控件
    /// </summary>
    public UIGrid itemGrid_grid;

    /// <summary>
    ///控件
    /// </summary>
    public GameObject moneyBack_go;

    /// <summary>
    ///控件
    /// </summary>
    public GameObject ShenBingItem_pref;

    /// <summary>
    ///控件
    /// </summary>
    public GameObject MoneyInfo_pref;

    /// <summary>
    ///控件
    /// </summary>
    public GameObject ShenBingLockPanel_pref;

    /// <summary>
    ///控件
    /// </summary>
    public GameObject ShenBingLevelPanel_pref;

    #endregion 属性

    #region 方法
    /// <summary>
    /// 添加UI监听
    /// </summary>
    private void AddUIListeners()
    {
        UIEventListener.Get(close_go).onClick = CloseClick;
        UIEventListener.Get(tipbtn_go).onClick = TipBtn_Click;
    }

    /// <summary>
    /// 添加监听
    /// </summary>
    private void AddListeners()
    {
        // Passed into each new item's InitData, so clicking an item routes back into
        // SetItemSelState.
        this.ItemActionCall = SetItemSelState;
        AllaNor.MsgDispatch.AddListener(ShenBingPanelView.EnumTypeName.ShenBingSetItem, SetItem);
        AllaNor.MsgDispatch.AddListener(ShenBingPanelView.EnumTypeName.ShenBingInitView, InitView);
        // The numeric message 1000003 is routed to Process_Item_Change to refresh the cost-met
        // flags.
        AllaNor.MsgDispatch.AddListener(1000003, Process_Item_Change);
        AllaNor.MsgDispatch.AddListener(EnumTypeName.ShenBingUpNatureView, UpNatureView);
        AllaNor.MsgDispatch.AddListener(EnumTypeName.ShenBingSizePanel, ResetSizePanel);
    }
    /// <summary>
    /// Mirrors all five AddListener registrations, so the dispatcher keeps no handler on a
    /// destroyed panel.
    /// </summary>
    private void RemoveListeners()
    {
        AllaNor.MsgDispatch.RemoveListener(1000003, Process_Item_Change);
        AllaNor.MsgDispatch.RemoveListener(ShenBingPanelView.EnumTypeName.ShenBingSetItem, SetItem);
        AllaNor.MsgDispatch.RemoveListener(ShenBingPanelView.EnumTypeName.ShenBingInitView, InitView);
        AllaNor.MsgDispatch.RemoveListener(EnumTypeName.ShenBingUpNatureView, UpNatureView);
        AllaNor.MsgDispatch.RemoveListener(EnumTypeName.ShenBingSizePanel, ResetSizePanel);
    }

    void Awake()
    {
        // Init runs before viewDataLogic is assigned. Handlers that read viewDataLogic therefore
        // depend on messages arriving after Awake completes.
        this.Init();
        viewDataLogic = ModelManager.Instance.Get<DataLibrary.ShenBingPanelViewDataLogic>();
        viewDataLogic.InitReset();
    }

    /// <summary>
    /// ui初始化
    /// </summary>
    private void Init()
    {
        this.AddUIListeners();
        this.AddListeners();
        this.AddWidget();
        this.SetGameObject();
    }

    /// <summary>
    /// Stretches the given GameObject to the UIRoot manual width and height, fits its BoxCollider
    /// to the widget, and resets its transform. The object must carry both a UIWidget and a
    /// BoxCollider.
    /// </summary>
    private void ResetSizePanel(System.Object panel)
    {
        GameObject panel1 = panel as GameObject;
        int height = UIMsgReceive.instance.GetComponent<UIRoot>().manualHeight;
        int width = UIMsgReceive.instance.GetComponent<UIRoot>().manualWidth;
        panel1.GetComponent<UIWidget>().SetRect(0, 0, width, height);
        panel1.GetComponent<BoxCollider>().AFAdjustToMatchNGUIWidget();
        panel1.transform.AFReset();
    }

    /// <summary>
    /// 设置gameobjcet
    /// </summary>
    private void SetGameObject()
    {
        this.ui3DModel = UI3DModelMgr.Pool(this.model_tf.gameObject);
        ui3DModel.SetRotateStatus(true);
    }

    /// <summary>
    /// 添加子窗口
    /// </summary>
    private void AddWidget()
    {
        // References to the lock and level panels are kept because selection and upgrades update
        // them. The money widget is created without keeping a reference.
        this.shenBingLockPanel = Global.AddWidget<ShenBingLockPanelView>(this.PanelBack_rf, this.ShenBingLockPanel_pref);
        this.ShenBingLevelPanel = Global.AddWidget<ShenBingLevelPanelView>(this.PanelBack_rf, this.ShenBingLevelPanel_pref);
        Global.AddWidget<MoneyInfoView>(this.moneyBack_go.transform, this.MoneyInfo_pref);
    }

    private void SetItem(System.Object param)
    {
        GodWeapon.GodWeaponInfo info = (GodWeapon.GodWeaponInfo)param;
        bool isAdd = false;
        godWeapon_baseDB itemDB = JsonDB.Get_godWeapon_baseDB(info.id);
        // The avatar id is recorded even when the item view already exists, so a later selection
        // can load the model.
        this.UI3DModelID_Dic[info.id] = itemDB._avatar_id;

        // Weapon 1 and weapon 2 both map to row 100, and weapon 3 maps to row 200. That row's
        // _strengthen_level goes only to the item's InitData.
        godWeapon_strengthenDB lvdb = JsonDB.Get_godWeapon_strengthenDB(((info.id != 1? info.id - 1: 1) * MaxLevel));
        bool itemMeetBool = SetItemMeed(info);

        ShenBingItemView itemView;
        // An existing item view is not re-initialised. Only a new one gets InitData, and only then
        // is the grid repositioned.
        if (this.mDic_ItemCount.ContainsKey(info.id))
        {
            itemView = this.mDic_ItemCount[info.id];
        }
        else
        {
            itemView = Global.AddWidget<ShenBingItemView>(this.itemGrid_grid.transform, ShenBingItem_pref);
            this.mDic_ItemCount.Add(info.id, itemView);
            isAdd = true;
            itemView.InitData(ItemActionCall, info, itemDB._name, lvdb._strengthen_level, itemMeetBool);
        }

        if (isAdd)
        {
            this.itemGrid_grid.Reposition();
        }
    }

    public static bool isShowUnlock = false;
    /// <summary>
    /// Opens system panel 1186 with the weapon's _unlock_id as configID, then clears isShowUnlock.
    /// A weapon with no base row returns before either step.
    /// </summary>
    public static void OpenActivePanel(int _id)
    {
        godWeapon_baseDB dbdata = JsonDB.Get_godWeapon_baseDB(_id);

        if (dbdata == null)
            return;

        //点亮
        UnlockParam param = new UnlockParam();
        param.configID = dbdata._unlock_id;
        SystemOpenUtil.OpenPanel(1186, param);

        isShowUnlock = false;
    }

    /// <summary>
    /// Returns a cost check over "id;num|id;num". When isNumBool is true, each entry's own count
    /// replaces m, and the result is true only if every item is held in its amount; an entry with
    /// no count reuses the previous m. When isNumBool is false, m keeps its default of 1, and the
    /// result is true as soon as any entry's held count reaches it. For "101;5|102;2" while holding
    /// 6 and 1, the true mode gives false and the false mode gives true.
    /// </summary>
    private bool isItemBool(string strDB, bool isNumBool, int m = 1)
    {
        string[] strItems = strDB.Split('|');
        bool isItemBool = false;
        bool istem = true;

        for (int i = 0; i < strItems.Length; i++)
        {
            if (isNumBool)
            {
                string[] strDatas = strItems[i].Split(';');
                if (strDatas.Length >= 2)
                {
                    m = int.Parse(strDatas[1]);
                }
            }

            if (GetItemNum(strItems[i]) >= m && !isNumBool)
            {
                isItemBool = true;
                break;
            }

            if (GetItemNum(strItems[i]) < m) istem = false;
        }

        if (isNumBool)
            return istem;
        else
            return isItemBool;
    }

    /// <summary>
    /// 获得对应数量
    /// </summary>
    /// <param name="strDBItem"></param>
    /// <returns></returns>
    private int GetItemNum(string strDBItem)
    {
        // Parses the id before ';' with int.Parse, so a non-numeric id throws, and counts what the
        // player holds through ItemUtil.CountItemNumber.
        int itemType;
        string[] strDatas = strDBItem.Split(';');
        itemType = int.Parse(strDatas[0]);
        return ItemUtil.CountItemNumber(itemType);
    }

    /// <summary>
    /// The weapon list must be non-empty, and its first id must already have an item view, because
    /// SetItemSelState indexes mDic_ItemCount directly.
    /// </summary>
    private void InitView(System.Object param)
    {
        if (!this.isInitBool)
        {
            SetItemSelState(this.viewDataLogic.GetGodWeaponInfos()[0].id);
            this.isInitBool = true;
        }
    }

    /// <summary>
    /// Returns early if the id is already selected, and otherwise clears the old highlight. The
    /// linear search keeps the last matching info. The new selection is pushed to both sub-panels
    /// with false as the flag, while UpNatureView passes true. The model loads only when an avatar
    /// id has been recorded for the weapon.
    /// </summary>
    private void SetItemSelState(int id)
    {
        if (this.oldNumID == id) return;
        if (this.mDic_ItemCount.ContainsKey(this.oldNumID))
        {
            this.mDic_ItemCount[this.oldNumID].SetClickView(false);
        }
        GodWeapon.GodWeaponInfo info = null;
        for (int i = 0; i < this.viewDataLogic.GetGodWeaponInfos().Count; i++)
        {
            if (this.viewDataLogic.GetGodWeaponInfos()[i].id == id)
            {
                info = this.viewDataLogic.GetGodWeaponInfos()[i];
            }
        }
        this.mDic_ItemCount[id].SetClickView(true);
        this.shenBingLockPanel.SetViewPanel(info, false);
        this.ShenBingLevelPanel.SetViewPanel(info, false);
        this.oldNumID = id;

        if (this.UI3DModelID_Dic.ContainsKey(id))
        {
            if (co != null) StopCoroutine(co);
            co = StartCoroutine(ShowModel(this.UI3DModelID_Dic[id]));
        }
    }
    /// <summary>
    /// Recomputes the flag for every weapon, then refreshes both sub-panels unless oldNumID is 0.
    /// </summary>
    private void Process_Item_Change(System.Object param)
    {
        List<GodWeapon.GodWeaponInfo> godWeaponInfos = this.viewDataLogic.GetGodWeaponInfos();
        for (int i = 0; i < godWeaponInfos.Count; i++)
        {
            SetItemMeed(godWeaponInfos[i]);
        }

        if (this.oldNumID == 0) return;
        this.shenBingLockPanel.UpItem();
        this.ShenBingLevelPanel.UpItem();
    }

    /// <summary>
    /// 设置满足条件  
    /// </summary>
    /// <param name="info"></param>
    private bool SetItemMeed(GodWeapon.GodWeaponInfo info)
    {
        // The strengthen row is keyed by weapon and level; for example, weapon 2 at level 5 reads
        // row 105. At MaxLevel the flag is false without any cost check. The flag is also
        // returned, so SetItem can pass it on before the item view exists.
        godWeapon_baseDB itemDB = JsonDB.Get_godWeapon_baseDB(info.id);
        godWeapon_strengthenDB nextLvdb = JsonDB.Get_godWeapon_strengthenDB(((info.id - 1) * MaxLevel) + info.strengthenLv);
        // When lockState is true, the next strengthen cost must be fully met. When it is false,
        // holding any single item of the unlock cost is enough.
        bool itemMeetBool = MaxLevel != info.strengthenLv ?
            isItemBool(info.lockState ? nextLvdb._cost_item : itemDB._unlock_cost, info.lockState) : false;
        if (this.mDic_ItemCount.ContainsKey(info.id))
            this.mDic_ItemCount[info.id].SetMeetBool(itemMeetBool);

        return itemMeetBool;
    }

    /// <summary>
    /// After a short cached wait, loads the avatar into the pooled model at scale 0.6, turned 90
    /// degrees about Y, and records it in oldModelId.
    /// </summary>
    IEnumerator ShowModel(int avata, int type = 0)
    {
        if (avata == 0 || oldModelId == avata)
        {
            yield return null;
        }
        if (this.ui3DModel != null)
        {
            yield return WaitForSecondsCache.WaitForSeconds_005;
            PlayerSculptParam param = new PlayerSculptParam();
            param.instanceID = avata;
            param.scale = 0.6f;
            param.modelRotate = new Vector3(0f, 90f, 0f);
            param.systemUId = 1098;

            param.defaultAni = 1;
            param.centerSprite = this.model_tf.GetComponent<UISprite>();
            ui3DModel.LoadOtherModel(param);

            this.oldModelId = avata;
        }
    }

    /// <summary>
    /// The parameter is a dictionary whose key 0 is an int type and key 1 is the weapon info. The
    /// flag and item state update for any weapon, but the sub-panels and the effect update only
    /// when it is the selected one.
    /// </summary>
    private void UpNatureView(System.Object param)
    {
        Dictionary<System.Int32, System.Object> nature = param as Dictionary<System.Int32, System.Object>;
        GodWeapon.GodWeaponInfo info = (GodWeapon.GodWeaponInfo)nature[1];
        int type = (int)nature[0];
        SetItemMeed(info);
        this.mDic_ItemCount[info.id].SetStateView(info.lockState, info.strengthenLv);
        if (info.id != this.oldNumID)
            return;
        this.shenBingLockPanel.SetViewPanel(info, true);
        this.ShenBingLevelPanel.SetViewPanel(info, true);
        // When type is 3, the success effect loads the first time through UIEffectManager and is
        // cached by WaitEffectBaseLoadDone. Later it is only toggled with AFHideShow.
        if (type == 3)
        {
            if (this.EffectVictory_go == null)
            {
                UIEffectParam uiEffectData = new UIEffectParam();
                uiEffectData.effectName = "shenbing_qianghua_success_effect";
                uiEffectData.parentTf = Effect_spr.transform;
                uiEffectData.uiCenterSprite = Effect_spr;
                uiEffectData.loadDoneAction = WaitEffectBaseLoadDone;
                UIEffectManager.Instance.LoadUIEffect(uiEffectData, GarteRel.StaticData.SourceLoderType.EFECT);
            }
            else
            {
                this.EffectVictory_go.AFHideShow();
            }
        }
    }

    /// <summary>
    /// Caches the loaded effect so the next type-3 update toggles it instead of loading again.
    /// </summary>
    private void WaitEffectBaseLoadDone(GameObject go)
    {
        this.EffectVictory_go = go;
        this.EffectVictory_go.AFHideShow();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    #endregion 方法

    #region 响应事件

    public void TipClick(GameObject go)
    {
    }
    public void TipBtn_Click(GameObject go)
    {
        Global.ShowHelp(233);  //点击提示按钮需要打开系统提示
    }

    /// <summary>
    /// 关闭监听
    /// </summary>
    /// <param name="go"></param>
    public void CloseClick(GameObject go)
    {
        // Closes by the literal name "shenbingpanel" and plays no sound.
        UIManager.GetInstance().Close("shenbingpanel");
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    #endregion 响应事件
}
