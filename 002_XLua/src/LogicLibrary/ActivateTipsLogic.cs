/*
 * Binds to a single tips panel and drives its skill-activation popup through MsgDispatch messages,
 * ignoring messages that carry any other panel instance. Awake must run first, because the other
 * three handlers compare their argument with the instance it stores. AFUIInit unpacks a skill type
 * id and GetSkillActive looks it up among the main character's skills. It then starts a coroutine
 * that waits 2.5 seconds, shrinks and slides the panel with DOTween, and closes it when the scale
 * tween finishes. OnDestroy kills the tweens and removes all four listeners.
 */
using DG.Tweening;
using InterMsg;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace LogicLibrary
{
    class ActivateTipsLogic
    {
        /// <summary>
        /// Panel instance this logic is bound to; set once by Awake and used by every handler to
        /// filter messages.
        /// </summary>
        private ActivateTipsData activateTips;
        private InterSkill mInterSkill;
        private int mSkilltype;
        /// <summary>
        /// Kept so ClearTweens can stop them if the panel is destroyed mid-animation.
        /// </summary>
        Tweener tweenScaleTo = null;
        Tweener tweenMoveTo = null;

        public ActivateTipsLogic()
        {
            MsgDispatch.AddListener("activateTips_Awake", Awake);
            MsgDispatch.AddListener("activateTips_OnDestroy", OnDestroy);
            MsgDispatch.AddListener("activateTips_AFUIInit", AFUIInit);
            MsgDispatch.AddListener("activateTips_Start", Start);
        }

        private void Awake(object param)
        {
            // Only the first Awake binds; later Awake messages from other panels leave the binding
            // unchanged.
            if (null == activateTips)
            {
                activateTips = (ActivateTipsData)param;
            }
        }

        private void OnDestroy(object param)
        {
            if (activateTips != (ActivateTipsData)param)
            {
                return;
            }

            // Kill with complete set to true jumps each tween to its end before killing it, so the
            // scale tween's OnComplete (CloseActivate) can still fire here.
            ClearTweens();
            MsgDispatch.RemoveListener("activateTips_Awake", Awake);
            MsgDispatch.RemoveListener("activateTips_OnDestroy", OnDestroy);
            MsgDispatch.RemoveListener("activateTips_AFUIInit", AFUIInit);
            MsgDispatch.RemoveListener("activateTips_Start", Start);
        }

        private void Start(object param)
        {
            if (activateTips != (ActivateTipsData)param)
            {
                return;
            }

            // Places the panel relative to the global anchor: with the anchor at (800, 300) the
            // panel lands at (535, 150).
            activateTips.transform.localPosition = new Vector3(Global.mRTAnchor.transform.localPosition.x - 265, -Global.mRTAnchor.transform.localPosition.y + 450, 0);
            activateTips._ChatMessage = Global.uiMsgReceive._ChatMessage;
        }

        /// <summary>
        /// 技能激活 由激活中心的主动召唤逻辑
        /// </summary>
        public void AFUIInit(object param1)
        {
            // The payload must be a dictionary with keys "this" (the panel) and "param" (the skill
            // type id); a missing key throws KeyNotFoundException.
            var dic = (Dictionary<string, object>)param1;
            if (activateTips != (ActivateTipsData)dic["this"])
            {
                return;
            }

            var param2 = dic["param"];
            GetSkillActive(param2);
        }

        /// <summary>
        /// 实现技能激活
        /// </summary>
        /// <param name="msg"></param>
        public void GetSkillActive(object msg)
        {
            // Without a main character or skill table there is nothing to show, so the panel
            // closes at once and no animation starts.
            if (Global.mInterClient == null || Global.mInterClient.mMainCharacter == null || Global.mInterClient.mMainCharacter.mSkills == null)
            {
                CloseActivate();
                return;
            }
            //启动动画
            activateTips.StartCoroutine(StartAnim());
            // msg must be a boxed int; any other type makes the unbox throw.
            int data = (int)msg;
            // Stops at the first skill whose type id matches; if none matches, the stored skill
            // and type keep their earlier values.
            foreach (var key in Global.mInterClient.mMainCharacter.mSkills.Keys)
            {
                InterSkill mInterSkill = (InterSkill)Global.mInterClient.mMainCharacter.mSkills[key];
                if (mInterSkill.mTypeID == data)
                {
                    LoggerHelper.Error("assetsmanager 没有有定义该地址");
                    this.mInterSkill = mInterSkill;
                    mSkilltype = data;
                    break;
                }
            }
        }

        private IEnumerator StartAnim()
        {
            yield return new WaitForSeconds(2.5f);
            // Scales toward near zero rather than exactly zero over 0.4 seconds; its completion
            // closes the panel.
            tweenScaleTo = activateTips.gameObject.transform.DOScale(new Vector3(0.001f, 0.001f, 1), 0.4f);
            tweenScaleTo.SetEase(Ease.Linear);
            tweenScaleTo.OnComplete(CloseActivate);
            // Runs in parallel with the scale tween for the same duration; from (535, 150) the
            // panel slides to (735, 110).
            var pos = new Vector3((activateTips.transform.localPosition.x + 200), (activateTips.transform.localPosition.y - 40));
            tweenMoveTo = activateTips.gameObject.transform.DOLocalMove(pos, 0.4f);
            tweenMoveTo.SetEase(Ease.Linear);
        }

        private void ClearTweens()
        {
            if (tweenScaleTo != null)
            {
                TweenExtensions.Kill(tweenScaleTo, true);
            }
            if (tweenMoveTo != null)
            {
                TweenExtensions.Kill(tweenMoveTo, true);
            }
        }

        /// <summary>
        /// 关闭技能激活面板
        /// </summary>
        public void CloseActivate()
        {
            UIManager.GetInstance().Close("activatetipspanel");
        }
    }
}
