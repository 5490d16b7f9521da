/*
 * Shows a top-of-screen countdown or tip whose mode is the "key" entry of the dictionary given to
 * InitData: 0 shows a floor number and hides after two seconds, 1 to 3 run a per-second timer
 * drawn as minutes and seconds or as number sprites, and 6 runs a label countdown. InitData stops
 * any running timers, hides the sub-panels, fills the one for the mode, then calls DoCoroutine to
 * start the matching coroutine. All timers count down the shared m_countTime. When the main timer
 * finishes it sends two messages and calls HideSelf.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using XLua;
using DG;
using AllaNor;

public class TopTips : MonoBehaviour
{
    #region PusicField

    public UITable m_FBPanel;
    public UILabel m_secondNumLab;
    public UISprite m_secondNumLab_pivot;
    public UISprite m_FBDespSpr;
    public UILabel m_minuteNumLab;
    public UISprite m_minuteNumLab_pivot;
    public UISprite m_minuteIcon;
    public GameObject m_fracturecavePanel;
    public UILabel m_fracturecaveFloorLab;
    /// <summary>
    /// Seconds left; set by InitData and decremented by whichever timer coroutine is running, so
    /// only one may run at a time.
    /// </summary>
    public int m_countTime = 0;
    public GameObject Bg;
    public GameObject PKTipGo;
    public GameObject startIcon;

    /// <summary>
    /// Fraction-of-a-second accumulator for DoCountTime, reset each time that coroutine starts.
    /// </summary>
    float time = 0;
    public UISprite FBStartCountDown;

    public GameObject TumoCountdown_go;
    public UILabel TumoCountdown_lbl;

    public GameObject GuildMjStartCutDown_go;
    public UILabel GuildMjCountdown_lbl;

    #endregion

    #region PrivateField

    /// <summary>
    /// Handles kept so InitData and DoCoroutine can stop an earlier timer before starting a new
    /// one.
    /// </summary>
    Coroutine DoCountTimeDoDestroySelf;
    Coroutine DoCountTimeCoroutine;

    Vector3 aniFrom = new Vector3(4, 4, 4);
    Vector3 aniTo = new Vector3(1, 1, 1);

    #endregion

    #region PublicMethod

    // Use this for initialization
    void Awake()
    {
        // The background starts hidden and is shown only by modes 1 to 3; message 1073 closes the
        // whole panel.
        GameObjectExpand.AFHide(Bg);
        MsgDispatch.AddListener(1073, CloseUI);
    }

    private void OnDisable()
    {
    }

    public void ResetUI()
    {
        // Hides every sub-panel including the PK tip, but leaves Bg as it is.
        GameObjectExpand.AFHide(PKTipGo);
        GameObjectExpand.AFHide(m_fracturecavePanel);
        GameObjectExpand.AFHide(m_FBPanel.gameObject);
        GameObjectExpand.AFHide(startIcon);
        GameObjectExpand.AFHide(FBStartCountDown.gameObject);
        GameObjectExpand.AFHide(TumoCountdown_go);
        GameObjectExpand.AFHide(GuildMjStartCutDown_go);
    }
    /// <summary>
    /// 初始化数据
    /// </summary>
    public void InitData(object param)
    {
        // Stopping both timers first keeps an old countdown from decrementing m_countTime
        // alongside the new one. param must be a Dictionary<string, object>; anything else leaves
        // data null and ContainsKey throws.
        if (DoCountTimeCoroutine != null)
            StopCoroutine(DoCountTimeCoroutine);
        if (DoCountTimeDoDestroySelf != null)
            StopCoroutine(DoCountTimeDoDestroySelf);
        Dictionary<string, object> data = param as Dictionary<string, object>;
        GameObjectExpand.AFHide(m_fracturecavePanel);
        GameObjectExpand.AFHide(m_FBPanel.gameObject);
        GameObjectExpand.AFHide(startIcon);
        GameObjectExpand.AFHide(FBStartCountDown.gameObject);
        GameObjectExpand.AFHide(TumoCountdown_go);
        GameObjectExpand.AFHide(GuildMjStartCutDown_go);
        if (data.ContainsKey("key"))
        {
            // The key must be a boxed int, since unboxing to int fails for other numeric types.
            switch ((int)data["key"])
            {
                case 0:
                    GameObjectExpand.AFShow(m_fracturecavePanel);
                    if (data.ContainsKey("floor"))
                    {
                        m_fracturecaveFloorLab.text = data["floor"].ToString();
                    }
                    break;
                case 1:
                    GameObjectExpand.AFShow(m_FBPanel.gameObject);
                    GameObjectExpand.AFShow(Bg);
                    if (data.ContainsKey("second"))
                    {

                        // Here the seconds are parsed from their text form, so unlike modes 2 and
                        // 3 the value need not be a boxed int.
                        m_countTime = AFUtil.ParseInt(data["second"].ToString(),0);
                        m_secondNumLab.text = data["second"].ToString();
                  
                        m_secondNumLab_pivot.width = m_secondNumLab.width;
                    }
                    m_FBDespSpr.spriteName = "bossjl";
                    m_FBDespSpr.MakePixelPerfect();
                    break;
                case 2:
                case 3:
                    if (data.ContainsKey("second"))
                    {
                        // Modes 2 and 3 require the seconds as a boxed int. Above five seconds the
                        // text timer is shown; five or fewer switch to a number sprite, e.g. 3
                        // selects "img_ltzd_z3".
                        m_countTime = (int)data["second"];

                        if (m_countTime > 5)
                        {
                            GameObjectExpand.AFShow(m_FBPanel.gameObject);
                            GameObjectExpand.AFShow(Bg);

                            m_secondNumLab.text = data["second"].ToString();
                            m_secondNumLab_pivot.width = m_secondNumLab.width;
                            m_FBDespSpr.spriteName = (int)data["key"] == 2 ? "word_kshd1" : "word_kszd";
                            m_FBDespSpr.MakePixelPerfect();
                        }
                        else
                        {
                            GameObjectExpand.AFShow(FBStartCountDown.gameObject);
                            GameObjectExpand.AFHide(startIcon);
                            GameObjectExpand.AFHide(Bg);
                            FBStartCountDown.spriteName = "img_ltzd_z" + data["second"];
                            FBStartCountDown.transform.localPosition = new Vector3(-15, -170, 0);
                            FBStartCountDown.MakePixelPerfect();
                        }
                    }
                    break;
                case 6:
                    if (data.ContainsKey("second"))
                    {
                        m_countTime = AFUtil.ParseInt(data["second"].ToString(),0);
                        TumoCountdown_lbl.text = m_countTime.ToString();
                        GameObjectExpand.AFShow(TumoCountdown_go);
                    }
                    break;
                default:
                    break;
            }
            // Runs for every key, including ones with no case above, for which DoCoroutine does
            // nothing.
            DoCoroutine((int)data["key"]);
        }
    }
    public void DoCoroutine(int type)
    {
        switch (type)
        {
            case 0:
                // Mode 0 only waits two seconds and hides; its handle is stopped by the next
                // InitData.
                DoCountTimeDoDestroySelf = StartCoroutine(DoDestroySelf());
                break;
            case 1:
            case 2:
            case 3:
                if (DoCountTimeCoroutine != null)
                    StopCoroutine(DoCountTimeCoroutine);
                // Modes 1 to 3 share DoCountTime; which display it updates depends on which object
                // is active.
                DoCountTimeCoroutine = StartCoroutine(DoCountTime());
                break;
            case 6:
                if (DoCountTimeCoroutine != null)
                    StopCoroutine(DoCountTimeCoroutine);
                DoCountTimeCoroutine = StartCoroutine(DoTumoCountdown());
                break;
            default:
                break;
        }
    }

    IEnumerator DoDestroySelf()
    {
        yield return new WaitForSeconds(2);
        HideSelf();
    }

    IEnumerator DoTumoCountdown()
    {
        // Ticks once per second: from 3 the label reads 2, 1, 0, and both countdown objects hide
        // one second later. A start of 0 or less skips the loop and leaves the object shown.
        while (m_countTime > 0)
        {
            yield return WaitForSecondsCache.WaitForSeconds_1;
            m_countTime--;
            TumoCountdown_lbl.text = m_countTime.ToString();
            if (m_countTime == 0)
            {
                yield return WaitForSecondsCache.WaitForSeconds_1;
                GameObjectExpand.AFHide(TumoCountdown_go);
                GameObjectExpand.AFHide(GuildMjStartCutDown_go);
                break;
            }
        }
    }

    //倒计时操作
    IEnumerator DoCountTime()
    {
        // deltaTime builds up in time, and subtracting 1 instead of zeroing keeps the leftover
        // fraction so ticks do not drift. The loop runs until m_countTime reaches -1, so a start
        // of 3 takes four ticks before the finish messages.
        time = 0;
        while (m_countTime > -1)
        {
            time += Time.deltaTime;
            if (time >= 1)
            {
                time -= 1;
                m_countTime -= 1;
                // The first active display in this order takes the tick: number sprite, then the
                // two countdown labels, then the minute and second panel.
                if (FBStartCountDown.gameObject.activeSelf)
                {
                    FBStartCountDown.spriteName = "img_ltzd_z" + m_countTime.ToString();
                    FBStartCountDown.MakePixelPerfect();
                    if (m_countTime == 0)
                        GameObjectExpand.AFShow(startIcon);
                }
                else if (TumoCountdown_go.activeSelf)
                {
                    time -= 1;
                    m_countTime -= 1;
                    TumoCountdown_lbl.text = m_countTime.ToString();
                }
                else if (GuildMjStartCutDown_go.activeSelf)
                {
                    time -= 1;
                    m_countTime -= 1;
                    GuildMjCountdown_lbl.text = m_countTime.ToString();
                }
                else
                {
                    // Minutes appear only above 60 seconds: 125 shows "2" and "05", while exactly
                    // 60 shows "60" with the minute parts hidden; seconds below 10 get a leading
                    // zero.
                    m_minuteIcon.gameObject.SetActive(m_countTime > 60);
                    m_minuteNumLab.gameObject.SetActive(m_countTime > 60);
                    if (m_countTime > 60)
                    {
                        m_minuteNumLab.text = (m_countTime / 60).ToString();
                        m_minuteNumLab_pivot.width = m_minuteNumLab.width;
                        m_secondNumLab.text = (m_countTime % 60) > 9 ? (m_countTime % 60).ToString() : "0" + (m_countTime % 60).ToString();
                        m_secondNumLab_pivot.width = m_secondNumLab.width;
                    }
                    else
                    {
                        m_minuteNumLab.text = "";
                        m_minuteNumLab_pivot.width = m_minuteNumLab.width;
                        m_secondNumLab.text = m_countTime > 9 ? m_countTime.ToString() : "0" + m_countTime.ToString();
                        m_secondNumLab_pivot.width = m_secondNumLab.width;
                    }
                    // Label widths changed, so the NGUI table is told to lay its children out
                    // again.
                    m_FBPanel.repositionNow = true;
                }

            }
            yield return null;
        }
        // Sent only when DoCountTime ends on its own, not when InitData stops it.
        MsgDispatch.SendMsg("OnStorylineStartFight", true, true);
        MsgDispatch.SendMsg("CountDownFinish", null, false);
        HideSelf();
    }
    //隐藏界面
    public void HideSelf()
    {
        GameObjectExpand.AFHide(gameObject);
        // Looks up the current map's entry; when its _automatic_fighting value is 2, hiding also
        // sends the "hook" message.
        var info = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
        if (info != null && info._automatic_fighting == 2)
        {
            MsgDispatch.SendMsg("hook", true, true);
        }
    }
    //关闭界面
    private void CloseUI(object param)
    {
        // Unlike HideSelf, this sends no message and skips the map lookup.
        GameObjectExpand.AFHide(gameObject);
    }
    //显示PK提示栏
    public void ShowPKTip()
    {
        // Each call starts its own five-second timer, so an earlier call's timer can hide a tip
        // shown by a later call.
        GameObjectExpand.AFHide(Bg);
        GameObjectExpand.AFShow(PKTipGo);
        StartCoroutine(HidePKTip());
    }
    IEnumerator HidePKTip()
    {
        yield return WaitForSecondsCache.WaitForSeconds_5;
        GameObjectExpand.AFHide(PKTipGo);
    }

    #endregion

}
