/*
 * Shows one chapter star-reward box and keeps its look in step with a rewards record. SetInfo
 * copies the record into the box sprite name, the needed-stars label, the red dot and the finished
 * tip, places the item horizontally, and starts or stops a looping shake. Awake must run before
 * SetInfo, because it resolves the child widgets that SetInfo and PlayAnim use. Disabling the
 * object ends the loop and straightens the box. A click sends the stored record in a message to
 * open the tips panel.
 */
using UnityEngine;
using System.Collections;
using AllaNor;

public class ChapterRewardItem : MonoBehaviour
{
    StorylineChapterRewardsInfo chapterRewardsInfo;

    UISprite selfBoxSprite;
    UILabel conditionStarLabel;
    GameObject redpoint;
    UISprite effect_spr;
    [Tooltip("章节星级宝箱图片名前缀")]public string boxSpritePrefixName;

    Coroutine coroutine;

    public float playTweenTime = 1.5f;

    Animation anim;

    GameObject finishTip_go;

    void Awake()
    {
        selfBoxSprite = transform.Find("img_cglb").GetComponent<UISprite>();
        anim = selfBoxSprite.transform.GetComponent<Animation>();
        conditionStarLabel = transform.GetComponentInChildren<UILabel>();
        redpoint = transform.Find("redpoint").gameObject;
        effect_spr = redpoint.transform.Find("effect_spr").GetComponent<UISprite>();

        finishTip_go = transform.Find("tip|go").gameObject;
    }

    private void Start()
    {
        Global.LoadEffect("lingqubaodai_effect", effect_spr, null, true);
    }

    public void SetInfo(StorylineChapterRewardsInfo rewardsInfo, float localPosX)
    {
        // Kept so OnClickItem can send the same record later; clicking before any SetInfo sends
        // null.
        chapterRewardsInfo = rewardsInfo;

        redpoint.SetActive(chapterRewardsInfo.state == 1);

        conditionStarLabel.text = chapterRewardsInfo.needStars.ToString();

        // The sprite name is the Inspector prefix plus the reward index, so index 2 with prefix
        // "box" selects sprite "box2".
        selfBoxSprite.spriteName = boxSpritePrefixName + chapterRewardsInfo.index.ToString();

        // Keeps the current local Y and sets Z to 0, with X from the caller: localPosX 120 on an
        // item at y 30 gives (120, 30, 0).
        transform.localPosition = (Vector3.right * localPosX + Vector3.up * transform.localPosition.y);

        PlayAnim(chapterRewardsInfo.state == 1);

        // State 2 shows the finished tip instead; any other state shows neither the tip nor the
        // red dot.
        finishTip_go.SetActive(chapterRewardsInfo.state == 2);
    }

    /// <summary>
    /// Starting first runs the stop branch, so calling SetInfo again never leaves two loops shaking
    /// the same box. The clip is added from the shared receiver the first time it is needed.
    /// Stopping clears the rotation so a box halted mid-shake ends upright.
    /// </summary>
    void PlayAnim(bool play)
    {
        if(play)
        {
            if(anim.GetClipCount() == 0)
            {
                anim.AddClip(UIMsgReceive.instance.mShakeAnimClip, "shake");
            }
            PlayAnim(false);
            coroutine = StartCoroutine(PlayTweenLoop(playTweenTime));
        }
        else
        {
            if(coroutine != null)
            {
                StopCoroutine(coroutine);
                coroutine = null;
            }

            if(anim.GetClip("shake") != null && anim.isPlaying)
                {
                anim.Stop();
            }
            anim.transform.localRotation = Quaternion.identity;
        }
    }

    void OnDisable()
    {
        PlayAnim(false);
    }

    IEnumerator PlayTweenLoop(float time)
    {
        while(true)
        {
            anim.Play("shake");

            // The loop waits for playback to be seen running and then seen ending, so each pass
            // covers one full shake before the pause.
            yield return new WaitUntil(() => anim.isPlaying);
            yield return new WaitWhile(() => anim.isPlaying);

            if(anim.GetClip("shake") != null && anim.isPlaying)
            {
                anim.Stop();
            }
            anim.transform.localRotation = Quaternion.identity;

            // The pause between shakes is the time given, 1.5 seconds by default.
            yield return new WaitForSeconds(time);
        }
    }

    public void OnClickItem()
    {
        Global.PlayTabSound();
        MsgDispatch.SendMsg(StorylineMsg.STORYLINE_OPEN_CHAPTER_REWARDS_TIPS_PANEL, chapterRewardsInfo, false);
    }
}
