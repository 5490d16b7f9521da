using System;
using System.Collections.Generic;
using DataLibrary;
using InterMsg;
using AllaNor;

using XLua;
using UnityEngine;

public class PubPlayerShowParam
{
    public Transform parent;
    public int pos;
    public bool showModelBg = true;
    public bool showDown = true;
    public bool showTop = true;
    public bool showEquip = true;
    public int downType = 0;
    public bool isMain = true;
    public InterGhost ig;

    public PubPlayerShowParam(Transform Parent, bool isMain = true, InterGhost ig = null, int Pos = 0,
        bool ShowModelBg = true, bool ShowDown = true, bool ShowTop = true)
    {
        parent = Parent;
        pos = Pos;
        showModelBg = ShowModelBg;
        showDown = ShowDown;
        showTop = ShowTop;
        this.isMain = isMain;
        this.ig = ig;
    }
}

public class PubPlayerShowData : MonoBehaviour
{
    public Transform qualitySuit_tf;
    public Transform hardenSuit_tf;
    public UISprite starArrow_spr;
    public GameObject quality_go;
    public UISprite qualityArrow_spr;
    public GameObject starLv_go;

    public Transform specialEquip_tf;
    public Transform tip_tf;

    public GameObject topObj;

    public GameObject modelBg;

    public Transform powerTrans;

    public GameObject powerDataObj;

    public GameObject equip_go;
    public GameObject equipItem_prefab;

    [HideInInspector]
    private int talismanEquipPos = -28;

    private PubPlayerShowParam playerShowParam;
    public RoleModeChangeData mModelPanel;
    Dictionary<int, RoleEquipData> AllEquip = new Dictionary<int, RoleEquipData>();

    PubPowerData powerData;

    Coroutine co;

    Dictionary<int, Dictionary<int, bool>> equipRpDic;
    Dictionary<List<int>, Transform> redPointDic = new Dictionary<List<int>, Transform>();

    public void QualityClick(GameObject go)
    {
#if HotFix
        if (__Hotfix0_QualityClick != null)
        {
            __Hotfix0_QualityClick(this, go);
            return;
        }
#endif
        PlaySound();
        if (!playerShowParam.isMain)
        {
            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("type", 1);
            param.Add("InterGhost", playerShowParam.ig);
            UIManager.GetInstance().Open("qualitysuitpanel", param, 1000, hardenSuit_tf);
        }
        else
        {
            UIManager.GetInstance().Open("qualitysuitpanel", 1, 1000, hardenSuit_tf);
        }
    }

    public void StarLvClick(GameObject go)
    {
#if HotFix
        if (__Hotfix0_StarLvClick != null)
        {
            __Hotfix0_StarLvClick(this, go);
            return;
        }
#endif
        PlaySound();
        if (!playerShowParam.isMain)
        {
            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("type", 1);
            param.Add("InterGhost", playerShowParam.ig);
            UIManager.GetInstance().Open("hardensuitpanel", param, 1000, hardenSuit_tf);
        }
        else
        {
            UIManager.GetInstance().Open("hardensuitpanel", 1, 1000, hardenSuit_tf);
        }
    }

    public void VipClick()
    {
#if HotFix
        if (__Hotfix0_VipClick != null)
        {
            __Hotfix0_VipClick(this);
            return;
        }
#endif
        SystemOpenUtil.OpenPanel((int)ModuleVipUidEnum.PANEL_ADVANCED_INFOBTN);
    }
    public void TitleClick()
    {
#if HotFix
        if (__Hotfix0_TitleClick != null)
        {
            __Hotfix0_TitleClick(this);
            return;
        }
#endif
        SystemOpenUtil.OpenPanel((int)ModuleTitleUidEnum.TAP_TITLE);
    }
    public void RebornClick()
    {
#if HotFix
        if (__Hotfix0_RebornClick != null)
        {
            __Hotfix0_RebornClick(this);
            return;
        }
#endif
        SystemOpenUtil.OpenPanel((int)ModuleRebornUidEnum.TAP_3001);
    }
    public void BoundaryClick()
    {
#if HotFix
        if (__Hotfix0_BoundaryClick != null)
        {
            __Hotfix0_BoundaryClick(this);
            return;
        }
#endif
        SystemOpenUtil.OpenPanel((int)ModuleBoundaryUidEnum.PANEL_BOUNDARY);
    }

    public void Init(PubPlayerShowParam param)
    {
#if HotFix
        if (__Hotfix0_Init != null)
        {
            __Hotfix0_Init(this, param);
            return;
        }
#endif
        playerShowParam = param;

        if (!playerShowParam.isMain)
        {
            powerTrans.AFSetY(265f);
        }

        powerData = Global.AddWidget<PubPowerData>(powerTrans, powerDataObj);
        SetPos(param.pos);

        if (param.showModelBg)
            modelBg.AFShow();
        else
            modelBg.AFHide();

        if (param.showTop)
        {
            topObj.AFShow();
        }
        else
        {
            topObj.AFHide();
        }
        equipRpDic = ModelManager.Instance.Get<EquipUpgradeViewData>().equipRpDic;
    }

    void SetModelSystemID()
    {
#if HotFix
        if (__Hotfix0_SetModelSystemID != null)
        {
            __Hotfix0_SetModelSystemID(this);
            return;
        }
#endif
        if (mModelPanel != null)
        {
            if (!playerShowParam.isMain && playerShowParam != null)
            {
                mModelPanel.systemPanelUID = (int)ModuleGendersUidEnum.ROOT_CHANGE_3003;
                mModelPanel.isMain = playerShowParam.isMain;
                mModelPanel.ShowOtherPlayerModel(playerShowParam.ig);
            }
            else
            {
                mModelPanel.systemPanelUID = (int)ModuleGendersUidEnum.ROOT_CHANGE_1034;
            }
            
        }
    }

    void Awake()
    {
#if HotFix
        if (__Hotfix0_Awake != null)
        {
            __Hotfix0_Awake(this);
            return;
        }
#endif
        MsgDispatch.AddListener(1000003, Process_Item_Change);
        MsgDispatch.AddListener(1000004, Process_StrongTalisman_Change);
        MsgDispatch.AddListener(1000005, Process_StrongTalisman_Change);
        MsgDispatch.AddListener(200, Process_VipLevel_Change);

        MsgDispatch.AddListener(173, Process_Attribute_Change);
        MsgDispatch.AddListener("TalismanPanelLogic_SET_GongMingPanel_LEVEL", Process_TalismanLevel_Change);
        MsgDispatch.AddListener(1097, Process_RealmLevel_Change);

        MsgDispatch.AddListener("PubPlayerShow_HideShowModel", HideShowModel);

        UIEventListener.Get(starLv_go).onClick = StarLvClick;
        UIEventListener.Get(quality_go).onClick = QualityClick;
    }

    void Start()
    {
#if HotFix
        if (__Hotfix0_Start != null)
        {
            __Hotfix0_Start(this);
            return;
        }
#endif
        if (playerShowParam != null && playerShowParam.showEquip)
        {
            CreatEquip();
        }
        if (playerShowParam.ig == null)
        {
            SetPower(Global.mInterClient.mMainCharacter.mAllce);
        }
        else
        {
            SetPower(playerShowParam.ig.mAllce);
        }
        SetModelSystemID();
    }

    void OnDestroy()
    {
#if HotFix
        if (__Hotfix0_OnDestroy != null)
        {
            __Hotfix0_OnDestroy(this);
            return;
        }
#endif
        MsgDispatch.RemoveListener(1000003, Process_Item_Change);
        MsgDispatch.RemoveListener(1000004, Process_StrongTalisman_Change);
        MsgDispatch.RemoveListener(1000005, Process_StrongTalisman_Change);
        MsgDispatch.RemoveListener(200, Process_VipLevel_Change);
        MsgDispatch.RemoveListener(173, Process_Attribute_Change);
        MsgDispatch.RemoveListener("TalismanPanelLogic_SET_GongMingPanel_LEVEL", Process_TalismanLevel_Change);
        MsgDispatch.RemoveListener(1097, Process_RealmLevel_Change);
        MsgDispatch.RemoveListener("PubPlayerShow_HideShowModel", HideShowModel);
    }

    void SetModel()
    {
#if HotFix
        if (__Hotfix0_SetModel != null)
        {
            __Hotfix0_SetModel(this);
            return;
        }
#endif
        mModelPanel.enabled = true;
    }
    void OnEnable()
    {
#if HotFix
        if (__Hotfix0_OnEnable != null)
        {
            __Hotfix0_OnEnable(this);
            return;
        }
#endif
        if (AllEquip.Count > 0)
        {
            foreach (var data in AllEquip)
            {
                SetRp(data.Key, data.Value);
            }
        }
        mModelPanel.enabled = false;
        Invoke("SetModel", 0.02f);
    }

    void OnDisable()
    {
#if HotFix
        if (__Hotfix0_OnDisable != null)
        {
            __Hotfix0_OnDisable(this);
            return;
        }
#endif
    }

    void HideShowModel(object param)
    {
#if HotFix
        if (__Hotfix0_HideShowModel != null)
        {
            __Hotfix0_HideShowModel(this, param);
            return;
        }
#endif
        bool isHide = Convert.ToBoolean(param);

        if (isHide)
        {
            mModelPanel.transform.AFSetY(1000f);
        }
        else
        {
            mModelPanel.transform.AFSetY(-226f);
        }
    }

    void Process_Item_Change(object param)
    {
#if HotFix
        if (__Hotfix0_Process_Item_Change != null)
        {
            __Hotfix0_Process_Item_Change(this, param);
            return;
        }
#endif
        if (null != playerShowParam && playerShowParam.isMain == false)
        {
            return;
        }

        var dic = (Dictionary<string, int>)param;
        if (dic["clientmsg"] == 1 || playerShowParam.isMain == false)
            return;

        int pos = dic["position"];
        if (pos < 0)
        {
            if (AllEquip.ContainsKey(pos))
            {
                AllEquip[pos].CheckPos();
                SetPower(Global.mInterClient.mMainCharacter.mAllce);

            }
        }
        if (AllEquip.Count > 0)
        {
            foreach (var data in AllEquip)
            {
                SetRp(data.Key, data.Value);
            }
        }
    }

    void Process_StrongTalisman_Change(object param)
    {
#if HotFix
        if (__Hotfix0_Process_StrongTalisman_Change != null)
        {
            __Hotfix0_Process_StrongTalisman_Change(this, param);
            return;
        }
#endif
        if (null != playerShowParam && playerShowParam.isMain == false)
        {
            return;
        }

        InterItem item = (InterItem)param;
        if (null != item && item.mPosition < 0)
        {
            if (AllEquip.ContainsKey(item.mPosition))
            {
                AllEquip[item.mPosition].CheckPos();

            }
        }
    }

    void Process_VipLevel_Change(object param)
    {
#if HotFix
        if (__Hotfix0_Process_VipLevel_Change != null)
        {
            __Hotfix0_Process_VipLevel_Change(this, param);
            return;
        }
#endif
        if (null != playerShowParam && playerShowParam.isMain == false)
        {
            return;
        }
    }

    void Process_Attribute_Change(object param)
    {
#if HotFix
        if (__Hotfix0_Process_Attribute_Change != null)
        {
            __Hotfix0_Process_Attribute_Change(this, param);
            return;
        }
#endif
        if (null != playerShowParam && playerShowParam.isMain == false)
        {
            return;
        }
        SetPower(Global.mInterClient.mMainCharacter.mAllce);
    }

    void Process_TalismanLevel_Change(object param)
    {
#if HotFix
        if (__Hotfix0_Process_TalismanLevel_Change != null)
        {
            __Hotfix0_Process_TalismanLevel_Change(this, param);
            return;
        }
#endif
        if (null != playerShowParam && playerShowParam.isMain == false)
        {
            return;
        }

        AllEquip[talismanEquipPos].CheckPos();
    }

    void Process_RealmLevel_Change(object param)
    {
#if HotFix
        if (__Hotfix0_Process_RealmLevel_Change != null)
        {
            __Hotfix0_Process_RealmLevel_Change(this, param);
            return;
        }
#endif
        if (null != playerShowParam && playerShowParam.isMain == false)
        {
            return;
        }
        if (null == param)
        {
            return;
        }
    }
    void CreatEquip()
    {
#if HotFix
        if (__Hotfix0_CreatEquip != null)
        {
            __Hotfix0_CreatEquip(this);
            return;
        }
#endif
        for (int i = 0; i < EquipUtil.roleEquipPos.Length; i++)
        {
            int pos = EquipUtil.roleEquipPos[i];
            RoleEquipData data = null;
            if (i < 8)
            {
                data = Global.AddWidget<RoleEquipData>(equip_go.transform.GetChild(i), equipItem_prefab);
            }
            else
            {
                data = Global.AddWidget<RoleEquipData>(specialEquip_tf.GetChild(i - 8), equipItem_prefab);
            }
            data.gameObject.name = pos.ToString();
            data.InitPos(pos, playerShowParam.ig);

            SetRp(pos, data);
            AllEquip.Add(pos, data);
        }
    }

    void SetRp(int pos, RoleEquipData data)
    {
#if HotFix
        if (__Hotfix0_SetRp != null)
        {
            __Hotfix0_SetRp(this, pos, data);
            return;
        }
#endif
        if (equipRpDic.ContainsKey(pos))
        {
            var dic = equipRpDic[pos];

            data.SetRp(dic[(int)RoleEquipRPType.RoleEquipUpgrade] || dic[(int)RoleEquipRPType.RoleEquipCompound] 
                || dic[(int)RoleEquipRPType.RoleEquipFuse] || dic[(int)RoleEquipRPType.ReinforceRp] 
                || dic[(int)RoleEquipRPType.RoleEquipInsert]);
        }
    }
    void SetPos(int type)
    {
#if HotFix
        if (__Hotfix0_SetPos != null)
        {
            __Hotfix0_SetPos(this, type);
            return;
        }
#endif
        if (type == 0)
        {
            transform.localPosition = Vector3.zero;
            transform.localScale = Vector3.one;
        }
    }

    public void SetPower(long msg)
    {
#if HotFix
        if (__Hotfix0_SetPower != null)
        {
            __Hotfix0_SetPower(this, msg);
            return;
        }
#endif
        powerData.SetPower(msg);
    }

    public void OnClickGoGem()
    {
#if HotFix
        if (__Hotfix0_OnClickGoGem != null)
        {
            __Hotfix0_OnClickGoGem(this);
            return;
        }
#endif
        InitAttributeTip();
    }

    public void OnClickGoStrong()
    {
#if HotFix
        if (__Hotfix0_OnClickGoStrong != null)
        {
            __Hotfix0_OnClickGoStrong(this);
            return;
        }
#endif
        InitAttributeTip();
    }

    public void OnClickGoRefine()
    {
#if HotFix
        if (__Hotfix0_OnClickGoRefine != null)
        {
            __Hotfix0_OnClickGoRefine(this);
            return;
        }
#endif
        InitAttributeTip();
    }

    public void PlaySound()
    {
#if HotFix
        if (__Hotfix0_PlaySound != null)
        {
            __Hotfix0_PlaySound(this);
            return;
        }
#endif

        Global.OpenCloseSound();
    }
    void InitAttributeTip()
    {
#if HotFix
        if (__Hotfix0_InitAttributeTip != null)
        {
            __Hotfix0_InitAttributeTip(this);
            return;
        }
#endif
    }
}
