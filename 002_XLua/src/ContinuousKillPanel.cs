/// <summary>
/// 
/// param 100249  : local 类型，参数 false隐藏，true显示
/// local 100181 向战斗界面发送连杀显示弹窗
/// </summary>
/// 

using UnityEngine;
using AllaNor;
using DG.Tweening;

/// <summary>
/// Shows a kill-streak counter that pops on each kill and hides after two seconds with no further
/// kill.
/// </summary>
public class ContinuousKillPanel : MonoBehaviour
{

    public GameObject objContent;
    public UILabel labelCount;
    public Transform tranZhan;

    /// <summary>
    /// The label scale jumps from small to big in up seconds, then settles to middle in down
    /// seconds; the X fields do the same for tranZhan.
    /// </summary>
    public float small = 1;
    public float middle = 1.3f;
    public float big = 2.5f;
    public float up = 0.035f;
    public float down = 0.025f;
    public float smallX = 1;
    public float middleX = 1.3f;
    public float bigX = 2.5f;
    public float upX = 0.035f;
    public float downX = 0.025f;

    private int killCount;
    private float killTime;
    const float ALL_TIME = 2;

    void Awake()
    {
        MsgDispatch.AddListener(LocalMsgType.ADD_CONTINUOUS_KILL, OnAddContinuousKill);
        MsgDispatch.AddListener(LocalMsgType.CONTINUOU_SKILL_PANEL, ContinuousKill_showOrhide);
    }

    void OnDestroy()
    {
        MsgDispatch.RemoveListener(LocalMsgType.ADD_CONTINUOUS_KILL, OnAddContinuousKill);
        MsgDispatch.RemoveListener(LocalMsgType.CONTINUOU_SKILL_PANEL, ContinuousKill_showOrhide);
        DOTween.Kill(labelCount.gameObject, true);
        DOTween.Kill(tranZhan.gameObject, true);
        DOTween.Kill(gameObject, true);
    }

    private void ContinuousKill_showOrhide(object param)
    {
        // The message payload must be a boxed bool, or the cast throws.
        var bShow = (bool)param;
        gameObject.SetActive(bShow);
    }

    private void OnAddContinuousKill(object param)
    {
        // The counter stops rising at 999, so the label never shows more than three digits.
        if (killCount < 999)
        {
            killCount++;
        }
        objContent.AFShow();
        labelCount.text = killCount.ToString();
        labelCount.transform.AFSetScaleXY(small, small);
        tranZhan.AFSetScaleXY(smallX, smallX);
        // With the defaults, the label scales from 1 to 2.5 in 0.035 s, and its OnComplete then
        // shrinks both widgets to 1.3.
        labelCount.transform.DOScale(new Vector3(big, big, 1), up).SetEase(Ease.Linear).OnComplete(delegate ()
        {
            ToSmall();
        });
        tranZhan.transform.DOScale(new Vector3(bigX, bigX, 1), upX).SetEase(Ease.Linear);
        // Every kill restarts the two-second window, so the streak continues as long as each kill
        // comes within two seconds of the last.
        killTime = ALL_TIME;
    }

    private void AdjustLabelPosition()
    {

    }

    private void ToSmall()
    {
        labelCount.transform.DOScale(new Vector3(middle, middle, 1), down).SetEase(Ease.Linear);
        tranZhan.transform.DOScale(new Vector3(middleX, middleX, 1), downX).SetEase(Ease.Linear);
    }

    private void Update()
    {
        if (killTime > 0)
        {
            killTime -= Time.deltaTime;
            UpdateProgress();
            if (killTime <= 0)
            {
                ContinuousKillOver();
            }
        }
    }

    private void UpdateProgress()
    {
        // The sprite fill drains from full to empty over the window; for example, 0.5 s left gives
        // 0.25.
        tranZhan.GetComponent<UISprite>().fillAmount = killTime / ALL_TIME;
    }

    private void ContinuousKillOver()
    {
        objContent.AFHide();
        // Resetting the count here makes the next kill start a new streak at 1.
        killCount = 0;
    }
}
