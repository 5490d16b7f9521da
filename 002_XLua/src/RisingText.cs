/*
 * Runs floating combat text: Play resets scale and alpha, records the start position, then picks a
 * DOTween animation or a coroutine by RisingTextType, and for damage, crit and big hit also by
 * isMainPlayer. Most paths end in EndStage, which stops coroutines, kills the stored sequence, the
 * fade tween and any tweens on the transform, then hands the object to FightLabelManager.Recycle.
 * OnDisable and OnDestroy also call EndStage. The other-player damage jump aims at HeadPosv3, so
 * SetPlayerHeadPos should run before Play or the zero default is used.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using DG.Tweening.Core;
using UnityEngine;

public class RisingText : MonoBehaviour
{
    [HideInInspector]
    public FightLabelManager.LabelType labelType;

    [HideInInspector]
    public RisingText.LabelDir RisingTextDir;

    [HideInInspector]
    public RisingText.LabelType RisingTextType = RisingText.LabelType.AddExp;

    [HideInInspector]
    public RisingText.CutType RisingCutType;

    public UILabel labelNGUI;

    public UITexture _icon;

    public UISprite bgSpr;

    /// <summary>
    /// The experience animation adds a scale pop when this is 10000 or more.
    /// </summary>
    public long num;

    private Transform cachedTransform;

    private Vector3 Posv3;

    private Vector3 HeadPosv3;

    private float reviseX;

    /// <summary>
    /// HpAnimStage overwrites this before use.
    /// </summary>
    private float reviseY = 83f;

    /// <summary>
    /// Multiplies the scale targets of the HP and combat-skill animations.
    /// </summary>
    private int ScaleX = 1;

    /// <summary>
    /// Kept in fields so that EndStage can kill these tweens before recycling.
    /// </summary>
    private Tween fadeTween;

    private Sequence animSequence;

    public enum LabelType
    {
        AddHp,
        CutHp,
        AddExp,
        FlyNGUISkillPicture,
        FlyCombatSkillPicture,
        Crit,
        BigHit
    }

    public enum CutType
    {
        Empty,
        Rebound,
        Crit,
        ShenSheng,
        PoJia,
        Miss,
        BigHit,
        Slave,
        soulQieGeDmg,
        soulDuanHunDmg,
        soulLongYin
    }

    public enum LabelDir
    {
        Left,
        Right,
        Top,
        Down
    }

    // Methods

    private void OnDisable()
    {
        EndStage();
    }

    private void OnDestroy()
    {
        EndStage();
    }

    public void SetPlayerHeadPos(Vector3 playerHeadPos)
    {
        HeadPosv3 = playerHeadPos;
    }

    public void Play(bool isMainPlayer = false)
    {
        // A recycled label can come back faded to zero or shrunk to 0.1, so scale and alpha are
        // reset first.
        TransformExpand.AFSetScaleAll(base.transform, 1f);
        SetTk2dTextMeshAlpha(labelNGUI, 1f);
        cachedTransform = base.gameObject.transform;
        // Start point for the damage and crit offsets.
        Posv3 = base.gameObject.transform.localPosition;

        switch (RisingTextType)
        {
            case LabelType.AddExp:
                ExpAnimStage();
                break;
            case LabelType.AddHp:
                HpAnimStage();
                break;
            case LabelType.CutHp:
                DamageAnimStage(isMainPlayer);
                break;
            case LabelType.FlyCombatSkillPicture:
                FlyCombatSkillAnimStage();
                break;
            case LabelType.FlyNGUISkillPicture:
                FlyNGUISkillPictureAnimStage();
                break;
            // Crit and BigHit share branches, and the main-player case is the same as for CutHp.
            case LabelType.Crit:
                if (isMainPlayer)
                    PlayMainPlayerDamageAnim();
                else
                    PlayOtherPlayerCritAnim();
                break;
            case LabelType.BigHit:
                if (isMainPlayer)
                    PlayMainPlayerDamageAnim();
                else
                    PlayOtherPlayerCritAnim();
                break;
        }
    }

    #region Anim

    private void ExpAnimStage()
    {
        if (gameObject.activeInHierarchy)
            StartCoroutine(ExpAlphaIn_Impl());
    }

    private IEnumerator ExpAlphaIn_Impl()
    {
        SetTk2dTextMeshAlpha(labelNGUI, 1);

        // With num at 10000 or more, the label scales to 3 and back to 1 over 0.3 s before flying
        // to the fixed point; otherwise it only flies.
        if (num>= 10000)
        {
            animSequence = DOTween.Sequence();
            // Here the sequence first holds the label at zero scale for 0.35 s. OnComplete is set
            // on the sequence, which Append returns, so scale is restored only when the whole
            // sequence ends.
            if (UIMsgReceive.instance.mIsShowSliderUI == true)
            {
                TransformExpand.AFSetScaleAll(cachedTransform, 0);
                animSequence.Append(cachedTransform.DOScale(Vector3.zero, 0.35f).SetEase(Ease.Linear).SetEase(Ease.Linear)).OnComplete(() =>
                {
                    TransformExpand.AFSetScaleAll(cachedTransform, 1);
                });
            }

            animSequence.Append(cachedTransform.DOScale(new Vector3(3, 3, 1), .15f).SetEase(Ease.Linear).SetEase(Ease.Linear))
               .Append(cachedTransform.DOScale(new Vector3(1, 1, 1), .15f).SetEase(Ease.Linear).SetEase(Ease.Linear))
               .Append(cachedTransform.DOLocalMove(new Vector3(510, -300, -2), 1).SetEase(Ease.Linear));
            // The fade starts after this wait, while the move may still be running.
            yield return WaitForSecondsCache.WaitForSeconds_08;
        }
        else
        {
            cachedTransform.DOLocalMove(new Vector3(510, -300, -2), 1).SetEase(Ease.Linear);
            yield return WaitForSecondsCache.WaitForSeconds_05;
        }
        // Alpha drops by 0.2 per cached wait: five steps from 1, or six if float rounding leaves a
        // small positive value.
        while (labelNGUI.color.a > 0f)
        {
            yield return WaitForSecondsCache.WaitForSeconds_01;
            SetTk2dTextMeshAlpha(labelNGUI, labelNGUI.color.a - 0.2f);
        }

        EndStage();
    }

    private void HpAnimStage()
    {
        // X lands in [-20, 40]. Because both int bounds are equal, Y is always 40.
        reviseX = UnityEngine.Random.Range(-20f, 40f);
        reviseY = (float)UnityEngine.Random.Range(40, 40);
        cachedTransform.localPosition = cachedTransform.localPosition + new Vector3(reviseX, reviseY, 0f);
        // Elastic pop to 1.2 × ScaleX over 0.5 s, then HpMoveOut.
        cachedTransform.DOScale(new Vector3((float)ScaleX * 1.2f, (float)ScaleX * 1.2f, 1f), 0.5f).SetEase(Ease.OutElastic).OnComplete(new TweenCallback(HpMoveOut));
    }

    private void HpMoveOut()
    {
        // After a 0.5 s hold, the label shrinks to 0.1 in 0.2 s, then recycles.
        cachedTransform.DOScale(new Vector3(0.1f, 0.1f, 1), .2f).SetEase(Ease.Linear).SetDelay(.5f).OnComplete(EndStage);
    }

    private void DamageAnimStage(bool isMainPlayer)
    {
        if (isMainPlayer)
            PlayMainPlayerDamageAnim();
        else
            PlayOtherPlayerDamageAnim();
    }

    private void PlayMainPlayerDamageAnim()
    {
        // The int overload excludes the max, so the offset is in -100..99.
        float offsetX = UnityEngine.Random.Range(-100, 100);

        float flyTime = 1f;
        float damageTime = 0.6f;
        // delayTime is 0.4 s. A 0.6 s fade inserted there ends together with the 1 s move, and
        // EndStage follows.
        float delayTime = flyTime - damageTime;
        TransformExpand.AFSetScaleAll(cachedTransform, 1.5f);
        animSequence = DOTween.Sequence();
        animSequence.Append(cachedTransform.DOLocalMove(Posv3 + new Vector3(offsetX, -50, 0), flyTime))
            .Insert(delayTime, DOTween.To((DOSetter<float>)delegate (float nguiTextAlpha)
            {
                SetTk2dTextMeshAlpha(labelNGUI, nguiTextAlpha);
            }, 1f, 0f, damageTime)).SetEase(Ease.Linear).AppendCallback(EndStage);
    }

    private void PlayOtherPlayerDamageAnim()
    {
        float RockOffsetX = 0f;

        if (RisingTextDir == LabelDir.Left)
        {
            RockOffsetX = -100f;
        }
        else if (RisingTextDir == LabelDir.Right)
        {
            RockOffsetX = 100f;
        }
        TransformExpand.AFSetScaleAll(cachedTransform, 2f);

        float animTime = 0.15f;
        float scaleTime = 0.1f;
        float jumpTime = 1f;
        float fadeTime = 0.3f;

        // 0.15 + 0.1 + 1 − 0.3 = 0.95, so the 0.3 s fade ends together with the jump at 1.25 s.
        float endJumpTime = animTime + scaleTime + jumpTime - fadeTime;
        // Gives 90..109. It serves as both the rise height and the jump power.
        float JumpY = UnityEngine.Random.Range(90, 110);
        fadeTween = DOTween.To((DOSetter<float>)delegate (float nguiTextAlpha)
        {
            SetTk2dTextMeshAlpha(labelNGUI, nguiTextAlpha);
        }, 1f, 0f, fadeTime);
        animSequence = DOTween.Sequence();

        // Trace: scale goes from 2 to 1.1 while the label moves up by JumpY and sideways by
        // RockOffsetX. It then returns to scale 2 and jumps to HeadPosv3 shifted by 2.3 ×
        // RockOffsetX (±230) and 100 down.
        animSequence.Append(cachedTransform.DOScale(new Vector3(1.1f, 1.1f, 1f), animTime).SetEase(Ease.InCubic))
            .Insert(0, cachedTransform.DOLocalMove(Posv3 + new Vector3(RockOffsetX, JumpY, 0), animTime).SetEase(Ease.Linear))
            .Append(cachedTransform.DOScale(new Vector3(2f, 2f, 1f), scaleTime).SetEase(Ease.Linear))
            .Append(cachedTransform.DOLocalJump(HeadPosv3 + new Vector3(RockOffsetX * 2.3f, -100, 0), JumpY, 1, jumpTime).SetEase(Ease.Linear))
            .Insert(endJumpTime, fadeTween.SetEase(Ease.Linear)).AppendCallback(EndStage);
    }

    private void PlayOtherPlayerCritAnim()
    {
        float RockOffsetX = 0f;
        TransformExpand.AFSetScaleAll(cachedTransform, 2f);
        // Gives 20..149. The label is placed at once, without a tween.
        float JumpY = UnityEngine.Random.Range(20, 150);
        cachedTransform.localPosition = Posv3 + new Vector3(RockOffsetX, JumpY, 0f);

        float animTime = 0.1f;
        float scaleTime = 0.05f;
        float jumpTime = 0.3f;

        // 0.1 + 0.05 + 0.5 = 0.65. The scale tweens finish at 0.15 s, the label holds at 2.5, and
        // the 0.3 s fade ends at 0.95 s before EndStage.
        float endJumpTime = animTime + scaleTime + 0.5f;
        fadeTween = DOTween.To((DOSetter<float>)delegate (float nguiTextAlpha)
        {
            SetTk2dTextMeshAlpha(labelNGUI, nguiTextAlpha);
        }, 1f, 0f, jumpTime);
        animSequence = DOTween.Sequence();

        animSequence.Append(cachedTransform.DOScale(new Vector3(4.5f, 4.5f, 1f), animTime).SetEase(Ease.Linear))
            .Append(cachedTransform.DOScale(new Vector3(2.5f, 2.5f, 1f), scaleTime).SetEase(Ease.Linear))
            .Insert(endJumpTime, fadeTween.SetEase(Ease.Linear)).AppendCallback(EndStage);
    }

    private void FlyCombatSkillAnimStage()
    {
        float reviseScaleX = 1.2f;
        float reviseScaleY = 1.2f;
        // Scale and move run as separate parallel tweens. Only the 1.2 s move recycles; the 0.1 s
        // scale-up hands over to FlyPictureNext to scale back.
        cachedTransform.localScale = new Vector3(ScaleX, ScaleX, 1);

        Vector3 flyPos = cachedTransform.localPosition + new Vector3(0, 100f, 0);
        cachedTransform.DOScale(new Vector3((float)ScaleX * reviseScaleX, (float)ScaleX * reviseScaleY, 1f), 0.1f).SetEase(Ease.Linear).OnComplete(new TweenCallback(FlyPictureNext));
        cachedTransform.DOLocalMove(flyPos, 1.2f).SetEase(Ease.Linear).OnComplete(EndStage);
    }

    private void FlyPictureNext()
    {
        cachedTransform.DOScale(new Vector3((float)ScaleX * 1f, (float)ScaleX * 1f, 1f), 0.1f).SetEase(Ease.Linear);
    }

    private void FlyNGUISkillPictureAnimStage()
    {
        // With an Animator present, it is enabled and restarted. Otherwise the label moves to a
        // fixed point over 1 s and recycles.
        if(GetComponent<Animator>()!=null)
        {
            GetComponent<Animator>().enabled = true;
            GetComponent<Animator>().Play(0);
        }
        else
        {
            cachedTransform
            .DOLocalMove(new Vector3(330, 420, 0), 1f)
            .SetEase(Ease.Linear).OnComplete(EndStage);
        }
    }

    /// <summary>
    /// A null label is ignored, and only alpha changes while RGB is kept.
    /// </summary>
    private void SetTk2dTextMeshAlpha(UILabel label, float alpha)
    {
        if (label == null)
        {
            return;
        }

        Color c = label.color;
        c.a = alpha;
        label.color = c;
    }

    private void EndStage()
    {
        // EndStage is also reached from OnDisable, so coroutines are stopped only while the object
        // is active.
        if (gameObject.activeInHierarchy)
            StopAllCoroutines();

        // Killing without completing skips OnComplete callbacks, so EndStage is not re-entered.
        // DOKill also catches untracked tweens started directly on the transform.
        animSequence.Kill(false);
        fadeTween.Kill(false);
        cachedTransform.DOKill(false);
        FightLabelManager.Instance.Recycle(this);
    }

    #endregion
}
