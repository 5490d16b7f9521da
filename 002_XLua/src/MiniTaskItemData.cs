/*
 * Exposes a task list entry's widgets to a scripted logic object and relays Unity lifecycle
 * events, button clicks and dispatched messages to it. Awake hides the effect sprite and may
 * attach an effect to it, calls LoadLogic with the logic name, announces the instance in two
 * messages and subscribes three message handlers. OnDestroy runs the destroy logic and then
 * unsubscribes those handlers. Each handler forwards to one of the DataCallLogic fields declared
 * at the bottom.
 */
using UnityEngine;
using LogicLibrary;
using AllaNor;

public class MiniTaskItemData : AFBaseData
{
    /// <summary>
    /// Message name shared by the subscribe and unsubscribe calls, so both use exactly the same
    /// key.
    /// </summary>
    public const string MiTaskTaskItemClick = "MiTaskTaskItemClick";
    public UILabel taskTimer_lbl;
    public UILabel taskName_lbl;
    public UILabel content_lbl;
    public UISprite effect_spr;
    public GameObject flyShoes_go;
    public UIButton flyShoes_btn;

    public string selectEffectName;

    public void FlyShoesClick()
    {
        LogicFlyShoesClick.Invoke(null);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    void Awake()
    {
        GameObjectExpand.AFHide(effect_spr.gameObject);
        if (!string.IsNullOrEmpty(selectEffectName))
        {
            // Skips loading when anything is already parented under the sprite, so an existing
            // effect is not duplicated.
            if (effect_spr.transform.childCount == 0)
            {
                UIEffectParam uieffectparam = new UIEffectParam();
                uieffectparam.effectName = selectEffectName;
                uieffectparam.parentTf = effect_spr.transform;
                uieffectparam.uiCenterSprite = effect_spr;
                UIEffectManager.Instance.LoadUIEffect(uieffectparam, GarteRel.StaticData.SourceLoderType.EFECT);
            }
        }
        LoadLogic("MiniTaskItemLogic");
        // Sent after LoadLogic and before AddListeners; both messages carry this instance as the
        // payload.
        AllaNor.MsgDispatch.SendMsg("MiniTaskItemData_Awake", this, true);
        AllaNor.MsgDispatch.SendMsg("MiniTaskItemData_Update", this, true);
        AddListeners();
    }

    void Start()
    {
        LogicStart.Invoke(null);
    }

    void OnDestroy()
    {
        LogicOnDestroy.Invoke(null);
        RemoveListeners();
    }

    public void ResetTask(bool active)
    {
        LogicOnReset.Invoke(active);
    }

    void AddListeners()
    {
        AllaNor.MsgDispatch.AddListener("OnItemClickNew", OnItemClickNew);
        AllaNor.MsgDispatch.AddListener("OnBpActGCLDClickNew", OnGCLDTaskClickNew);
        AllaNor.MsgDispatch.AddListener(MiniTaskItemData.MiTaskTaskItemClick, OnClickItem);
    }

    /// <summary>
    /// Mirrors AddListeners handler for handler, so every subscription made in Awake is removed on
    /// destroy.
    /// </summary>
    void RemoveListeners()
    {
        AllaNor.MsgDispatch.RemoveListener("OnItemClickNew", OnItemClickNew);
        AllaNor.MsgDispatch.RemoveListener("OnBpActGCLDClickNew", OnGCLDTaskClickNew);
        AllaNor.MsgDispatch.RemoveListener(MiniTaskItemData.MiTaskTaskItemClick, OnClickItem);
    }

    public void OnItemClick()
    {
        LogicOnItemClick.Invoke(null);
    }

    public void OnItemClickNew(object param)
    {
        LogicOnItemClickNew.Invoke(null);
    }

    public void OnGCLDTaskClickNew(object param)
    {
       LogicBpActGCLDTaskClickNew.Invoke(null);
    }

    /// <summary>
    /// Unlike the other message handlers, this one passes the message parameter through to the
    /// logic.
    /// </summary>
    public void OnClickItem(object param)
    {
       LogicOnClickItem.Invoke(param);
    }


    public void OnItemClickEndGuide()
    {
        if(ModelManager.Instance.Get<GuideManagerLogic>().isGuiding)
        {
            ModelManager.Instance.Get<GuideManagerLogic>().EndGuide(1, 0, false);
        }
    }

    public void OneKeyClick()
    {
        LogicOneKeyClick.Invoke(null);
    }

    public void OnHelpCLick()
    {
        LogicOnHelpClick.Invoke(null);
    }

    public DataCallLogic LogicFlyShoesClick, LogicStart, LogicOnDestroy, LogicOnReset, LogicOnItemClick, LogicOnItemClickNew, LogicBpActGCLDTaskClickNew, LogicOnClickItem,
        LogicOneKeyClick, LogicOnHelpClick;
}
