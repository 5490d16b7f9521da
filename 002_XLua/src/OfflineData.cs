/*
 * Holds the UI references for an offline reward screen with single and double columns and a
 * countdown, and forwards each lifecycle event and button click as a MsgDispatch message carrying
 * this component, so the handling lives with whatever subscribes to those names. Awake creates a
 * logic object by name through HotInterface before sending its own message.
 */
using UnityEngine;
using AllaNor;

public class OfflineData : CustomBehavior
{
    [Header("左侧")]
    public UILabel LabelHour;
    public UILabel LabelMinute;
    public UILabel LabelExp;
    public UILabel LabelYuanBao;

    public UISlider SliderExp;
    public UISlider SliderExp2;
    public UISlider SliderExp3;

    public GameObject LevelUpTitle;
    public UILabel LevelUpTitleLevel;

    public UISprite buttonSingle;
    public ButtonEffectData mEffect1;


    [Header("右侧")]
    public UILabel LabelExpDouble;
	public UILabel LabelYuanBaoDouble;

    public UISlider SliderExpDouble;
    public UISlider SliderExpDouble2;
    public UISlider SliderExpDouble3;


    public GameObject LevelUpTitleDouble;
	public UILabel LevelUpTitleLevelDouble;

    public UISprite buttonDouble;
    public ButtonEffectData mEffect2;



	[Header("时间倒计时")]
    public UILabel Label_Minute;
    public UILabel Label_Second;

    public GameObject objDeadLine;

    object typeObj;

    private void Awake()
    {
        typeObj = HotInterface.InitObject("LogicLibrary.OffLineLogic");

        MsgDispatch.SendMsg("OffLine_Awake", this);
    }

    private void OnEnable()
    {
        MsgDispatch.SendMsg("OffLine_OnEnable", this);
    }

    private void OnDisable()
    {
        MsgDispatch.SendMsg("OffLine_OnDisable", this);
    }

    private void OnDestroy()
    {
        MsgDispatch.SendMsg("OffLine.OnDestroy", this);
    }

    private void Start()
    {
        MsgDispatch.SendMsg("OffLine_Start", this);
    }

    /// <summary>
    /// The single and double buttons send different names with the same payload, so a receiver
    /// tells the reward choice apart by name alone.
    /// </summary>
    public void OnSingleExpClick()
    {
        MsgDispatch.SendMsg("OffLine_OnSingleExpClick", this);
    }

    public void OnDoubleExpClick()
    {
        MsgDispatch.SendMsg("OffLine_OnDoubleExpClick", this);
    }
}
