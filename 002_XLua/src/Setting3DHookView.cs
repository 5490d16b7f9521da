/*
 * A settings view for a hook panel that forwards its Unity lifecycle calls and game events to
 * DataCallLogic delegates. Awake first loads "Setting3DHookLogic" and announces itself through
 * MsgDispatch, then wires the three range buttons and fills eight skill icons from the main
 * character's job skill table. A range click records 1, 2 or 3 in selectRange, recolours the three
 * labels and slides a selection marker under the clicked button with a coroutine. Each forwarder
 * calls its delegate directly, so the delegate must be assigned before that event fires.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// 魂卡设置VIEW
/// </summary>
public class Setting3DHookView : CustomBehavior
{

    public GameObject rangeBig_go;
    public GameObject rangeMid_go;
    public GameObject rangeSmall_go;
    public Transform rangeSelect_tf;
    public GameObject autoEatHPFalg_go;

    public UISprite skillIcon1_spr;
    public UISprite skillIcon2_spr;
    public UISprite skillIcon3_spr;
    public UISprite skillIcon4_spr;
    public UISprite skillIcon5_spr;
    public UISprite skillIcon6_spr;
    public UISprite skillIcon7_spr;
    public UISprite skillIcon8_spr;

    public GameObject selectAllFlag_go;
    public UISprite model_spr;


    public GameObject objGouAutoBuy;
    public GameObject objGouGreen;
    public GameObject objGouBlue;
    public GameObject objGouPurple;
    public GameObject objGouOrange;
    public GameObject objGouRed;
    public GameObject objGouPink;
    public GameObject objGouWhite;
    public GameObject objGouBreakDown;
    public GameObject objGouBreakDownGreenBlue;
    public GameObject objGouBreakDownPurple;
    public GameObject objGouBreakDownPurpleHuFu;
    public GameObject objGouBreakDownOrangeHuFu;
    public GameObject objGouSkill1;
    public GameObject objGouSkill2;
    public GameObject objGouSkill3;
    public GameObject objGouSkill4;
    public GameObject objGouSkill5;
    public GameObject objGouSkill6;
    public GameObject objGouSkill7;
    public GameObject objGouSkill8;

    int sourceUID = 0;
    /// <summary>
    /// Holds the marker move that is running, so the next range click can stop it before starting
    /// its own.
    /// </summary>
    Coroutine moveRangeSelCor;
    /// <summary>
    /// Set by the range clicks: 3 for big, 2 for mid, 1 for small.
    /// </summary>
    public int selectRange;
    public Color selectCol;
    public Color unSelectCol;
    public UI3DModel ui3DModel;

    /// <summary>
    /// Invoked with null, except for LogicOnCheck, which gets the check message.
    /// </summary>
    public DataCallLogic LogicStart;
    public DataCallLogic LogicOnDestroy;
    public DataCallLogic LogicOnCheck;
    public DataCallLogic LogicOnHpChange;
    public DataCallLogic LogicOnMpChange;
    public DataCallLogic LogicOnReturnCharacter;
    public DataCallLogic LogicOnSwitchAccount;
    public DataCallLogic LogicOnReset;

    /// <summary>
    /// 绑定监听
    /// </summary>
    void AddUIListeners()
    {
        // Plain assignment replaces any handler already on each button's NGUI listener, so calling
        // this twice does not stack handlers.
        UIEventListener.Get(rangeBig_go).onClick = RangeBigClick;
        UIEventListener.Get(rangeMid_go).onClick = RangeMidClick;
        UIEventListener.Get(rangeSmall_go).onClick = RangeSmallClick;

    }

    /// <summary>
    /// 添加模型监听
    /// </summary>
    void AddListeners()
    {
    }

    /// <summary>
    /// 移除模型监听
    /// </summary>
    void RemoveListeners()
    {

    }

    /// <summary>
    /// 大范围按钮点击
    /// </summary>
    public void RangeBigClick(GameObject go)
    {
        // Only the number and the label that gets selectCol differ among the three range handlers.
        selectRange = 3;
        // Stopping the old coroutine leaves the marker heading only for the newest button when
        // clicks come quickly.
        if (moveRangeSelCor != null)
        {
            StopCoroutine(moveRangeSelCor);
        }
        moveRangeSelCor = StartCoroutine(MoveRangeSelect(go));
        // Each range button needs a UILabel on the same GameObject, or GetComponent returns null
        // and setting the colour throws.
        rangeBig_go.GetComponent<UILabel>().color = selectCol;
        rangeMid_go.GetComponent<UILabel>().color = unSelectCol;
        rangeSmall_go.GetComponent<UILabel>().color = unSelectCol;
    }

    /// <summary>
    /// 中范围按钮点击
    /// </summary>
    public void RangeMidClick(GameObject go)
    {
        selectRange = 2;
        if (moveRangeSelCor != null)
        {
            StopCoroutine(moveRangeSelCor);
        }
        moveRangeSelCor = StartCoroutine(MoveRangeSelect(go));
        rangeMid_go.GetComponent<UILabel>().color = selectCol;
        rangeBig_go.GetComponent<UILabel>().color = unSelectCol;
        rangeSmall_go.GetComponent<UILabel>().color = unSelectCol;
    }

    /// <summary>
    /// 小范围按钮点击
    /// </summary>
    public void RangeSmallClick(GameObject go)
    {
        selectRange = 1;
        if (moveRangeSelCor != null)
        {
            StopCoroutine(moveRangeSelCor);
        }
        moveRangeSelCor = StartCoroutine(MoveRangeSelect(go));
        rangeSmall_go.GetComponent<UILabel>().color = selectCol;
        rangeBig_go.GetComponent<UILabel>().color = unSelectCol;
        rangeMid_go.GetComponent<UILabel>().color = unSelectCol;
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    private void Awake()
    {
        // The logic is loaded and told of Awake before the UI is wired and the icons are set.
        LoadLogic("Setting3DHookLogic");
        AllaNor.MsgDispatch.SendMsg("Setting3DHookData_Awake", this);    // 通知逻辑Awake

        AddUIListeners();
        LoadSkillIcon();
    }

    /// <summary>
    /// 加载技能图标
    /// </summary>
    void LoadSkillIcon()
    {
        // Without a client or main character, no icon is set and the sprites keep the names they
        // already had.
        if (Global.mInterClient != null && Global.mInterClient.mMainCharacter != null)
        {
            jobskilldefDB _jobskilldefDB = JsonDB.Get_jobskilldefDB(Global.mInterClient.mMainCharacter.mJob);
            if (_jobskilldefDB != null)
            {
                // Every slot uses the level 1 definition of its job skill, and a slot with no
                // definition keeps its old sprite.
                skilldefDB skilldefDB1 = SkillUtil.GetDefByIDAndLevel(_jobskilldefDB._skill1, 1);
                if (skilldefDB1 != null)
                {
                    skillIcon1_spr.spriteName = skilldefDB1._t_icon;
                }
                skilldefDB skilldefDB2 = SkillUtil.GetDefByIDAndLevel(_jobskilldefDB._skill2, 1);
                if (skilldefDB2 != null)
                {
                    skillIcon2_spr.spriteName = skilldefDB2._t_icon;
                }
                skilldefDB skilldefDB3 = SkillUtil.GetDefByIDAndLevel(_jobskilldefDB._skill3, 1);
                if (skilldefDB3 != null)
                {
                    skillIcon3_spr.spriteName = skilldefDB3._t_icon;
                }
                skilldefDB skilldefDB4 = SkillUtil.GetDefByIDAndLevel(_jobskilldefDB._skill4, 1);
                if (skilldefDB4 != null)
                {
                    skillIcon4_spr.spriteName = skilldefDB4._t_icon;
                }
                skilldefDB skilldefDB5 = SkillUtil.GetDefByIDAndLevel(_jobskilldefDB._skill5, 1);
                if (skilldefDB5 != null)
                {
                    skillIcon5_spr.spriteName = skilldefDB5._t_icon;
                }
                skilldefDB skilldefDB6 = SkillUtil.GetDefByIDAndLevel(_jobskilldefDB._skill6, 1);
                if (skilldefDB6 != null)
                {
                    skillIcon6_spr.spriteName = skilldefDB6._t_icon;
                }
                skilldefDB skilldefDB7 = SkillUtil.GetDefByIDAndLevel(_jobskilldefDB._skill7, 1);
                if (skilldefDB7 != null)
                {
                    skillIcon7_spr.spriteName = skilldefDB7._t_icon;
                }
                skilldefDB skilldefDB8 = SkillUtil.GetDefByIDAndLevel(_jobskilldefDB._skill8, 1);
                if (skilldefDB8 != null)
                {

                    skillIcon8_spr.spriteName = skilldefDB8._t_icon;
                }
            }
        }
    }

    /// <summary>
    /// Adds nothing to the base behaviour.
    /// </summary>
    public override void Requestor(FullShieldWindowMsg menu)
    {
        base.Requestor(menu);
    }

    IEnumerator MoveRangeSelect(GameObject go)
    {
        // Kills tweens whose target or id is the marker's GameObject, and the yield then waits one
        // frame before the new move starts.
        yield return DOTween.Kill(rangeSelect_tf.gameObject);
        // The button's own local x is used as it is, so the marker lines up only when it shares
        // the buttons' parent space. Y and Z stay unchanged over the 0.15 second move.
        DG.Tweening.ShortcutExtensions.DOLocalMoveX(rangeSelect_tf.transform, go.transform.localPosition.x, 0.15f);
    }

    void Start()
    {
        LogicStart(null);
    }

    void OnDestroy()
    {
        LogicOnDestroy(null);
    }

    public void OnCheck(string msg)
    {
        // Only this forwarder passes an argument, which is the message it receives.
        LogicOnCheck(msg);
    }

    public void OnHpChange()
    {
        LogicOnHpChange(null);
    }

    public void OnMpChange()
    {
        LogicOnMpChange(null);
    }

    public void OnReturnCharacter()
    {
        LogicOnReturnCharacter(null);
    }

    public void OnSwitchAccount()
    {
        LogicOnSwitchAccount(null);
    }

    public void OnReset()
    {
        LogicOnReset(null);
    }
}
