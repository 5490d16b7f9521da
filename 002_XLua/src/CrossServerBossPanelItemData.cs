/*
 * Drives one boss entry in the cross-server boss list. SetJsonData fills the fixed fields from a
 * bosswindowDB row. SetServerData then applies the live refresh state from a server list, choosing
 * the refresh label, the red point and the level color. When the server reports a pending refresh,
 * a per-frame Countdown coroutine turns the remaining seconds into clock text on fresh_lbl until
 * it runs out. Selection and attention only toggle child objects, the label offset and a scale
 * tween, and a click is broadcast through MsgDispatch with the item as payload. SetJsonData must
 * run before SetServerData, which reads mDB._level.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;
using AllaNor;
using XLua;
#region Model
[HotFix]
public class CrossServerBossPanelItemData : MonoBehaviour
{
    public GameObject select_go;//选中状态特效
    public GameObject attention_go;//关注特效
    public UISprite bossHead_spr;//头像
    public UILabel name_lbl;//名字
    public UILabel level_lbl;//推荐等级
    public UILabel fresh_lbl;//需要刷新
    public UISprite stateTip_spr;//状态提示
    public GameObject redPoint_go;//小红点
    public bosswindowDB mDB;//数据结构
    /// <summary>
    /// Starts false, so a first SetSelectState(false) changes nothing.
    /// </summary>
    private bool isSelect;
    //历史时间
    private System.DateTime historyTime;
    //当前时间
    private System.DateTime currentTime;
    //时间差
    private System.TimeSpan ts;
    //应该下降的时间
    private int downtime;
    //剩余时间
    private int lefttime;
    //剩余时间计算
    private int hh;
    private int min;
    private int sec;
    private string displayhour;
    private string displaymin;
    private string displaysec;
    /// <summary>
    /// Handle of the running Countdown, kept so a later SetServerData can stop it first; otherwise
    /// two coroutines would both write fresh_lbl every frame.
    /// </summary>
    private Coroutine countdown = null;

    /// <summary>
    /// 播放音效
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// 设置Json表数据
    /// </summary>
    /// <param name="db"></param>
    public void SetJsonData(bosswindowDB db)
    {
        mDB = db;
        name_lbl.text = mDB._name;

        // Only _pk 2 shows the state sprite; 0, 1 and any other value hide it.
        switch (mDB._pk)
        {
            case 0:
                //普通
                stateTip_spr.gameObject.AFHide();
                break;
            case 1:
                //推荐
                stateTip_spr.gameObject.AFHide();
                break;
            case 2:
                //拥挤
                stateTip_spr.spriteName = "img_kfPK";
                stateTip_spr.gameObject.AFShow();
                // Resizes the sprite to its native pixel size after the sprite name changes.
                stateTip_spr.MakePixelPerfect();
                break;
            default:
                //pklv拥挤
                stateTip_spr.gameObject.AFHide();
                break;
        }

        // An icon id of -1 falls back to the generic boss head; any other id is appended to the
        // sprite name, e.g. 7 gives "Big_head_Boss_7".
        if (mDB._boss_icon != -1)
        {
            bossHead_spr.spriteName = "Big_head_Boss_" + mDB._boss_icon;
        }
        else {
            bossHead_spr.spriteName = "head_Boss01";
        }              
        bossHead_spr.MakePixelPerfect();
    }
    /// <summary>
    /// 设置数据来自服务器
    /// </summary>
    /// <param name="data"></param>
    public void SetServerData(System.Collections.Generic.List<object> data, int index)
    {
        //等级判断
        int playerLevel = Global.mInterClient.mMainCharacter.mLevel;
        int openLevel = mDB._level;
        // Equal levels count as met, so a player exactly at the open level gets the red point and
        // the first color.
        bool isLevelOk = ConpareLevel(playerLevel, openLevel);
        //Countdown时钟协程
        if (countdown != null)
        {
            // The previous countdown is stopped whatever the new state is, so an entry moving from
            // state 1 to 0 or -1 does not keep overwriting the label.
            this.StopCoroutine(countdown);
        }
        //0一种刷新状态；1二种刷新状态；-1三种刷新状态
        if ((int)data[0] == 0)
        {
            // The entries of data are unboxed as int, so they must be boxed ints, and data[1] is
            // read only in state 1. Values other than 0, 1 and -1 leave the label and red point as
            // they were.
            fresh_lbl.gameObject.AFShow();
            fresh_lbl.text = Global.GetTip("C_S_B_P_I_D_11590", "38FB14");
            if (isLevelOk)
            {
                redPoint_go.AFShow();
            }
            else
            {
                redPoint_go.AFHide();
            }
        }
        else if ((int)data[0] == 1)//data[0]==1表示有刷新时间
        {
            fresh_lbl.gameObject.AFShow();
            //刷新历史时间
            this.historyTime = System.DateTime.Now;
            redPoint_go.AFHide();
            // Unity cannot start a coroutine on an inactive object, so an entry hidden in the
            // hierarchy gets no countdown and its label keeps its previous text.
            if ((UnityEngine.Object)this != (UnityEngine.Object)null && this.gameObject.activeInHierarchy)
            {
                countdown = StartCoroutine(Countdown((int)data[1]));
            }
        }
        else if ((int)data[0] == -1)
        {
            fresh_lbl.gameObject.AFHide();
            redPoint_go.AFHide();
        }
        //颜色表
        string color = "";
        if (isLevelOk)
        {
            color = "[0EFF43]";
        }
        else
        {
            color = ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.red_light_4, true);
        }
        // The level text is prefixed with the color string chosen above.
        level_lbl.text = StringHelper.BuildString(color, Global.GetTotalLevelString(openLevel));
    }

    /// <summary>
    /// Returns false only when the player is below openLevel.
    /// </summary>
    private bool ConpareLevel(int playerLevel, int openLevel)
    {
        if (playerLevel < openLevel)
        {
            return false;
        }
        return true;
    }

    public void SetAttentionState(bool isShow)
    {
        if (isShow)
        {
            attention_go.AFShow();
            // The refresh label moves to x 23 while the attention effect is shown and back to 15
            // when it is hidden.
            fresh_lbl.transform.AFSetX(23);
        }
        else
        {
            attention_go.AFHide();
            fresh_lbl.transform.AFSetX(15);
        }
    }
    /// <summary>
    /// Countdown计时器
    /// </summary>
    /// <returns></returns>
    IEnumerator Countdown(int mtime)
    {
        string text_str = Global.GetTip("C_S_B_P_I_D_11590", "38FB14");
        while (true)
        {
            // Elapsed time is recomputed from historyTime each frame rather than counted down, so
            // skipped frames do not make the clock drift.
            currentTime = System.DateTime.Now;
            //时间差
            ts = currentTime - historyTime;
            //应该下降的时间
            downtime = ts.Days * 86400;
            downtime = downtime + ts.Hours * 3600;
            downtime = downtime + ts.Minutes * 60;
            // downtime is the whole seconds elapsed, with fractions of a second dropped.
            downtime = downtime + ts.Seconds;

            // If more time has passed than mtime, the label shows the ready text and the loop
            // ends.
            if (mtime >= downtime)
            {
                //剩余时间，分，秒的计算
                lefttime = mtime - downtime;
                // Example: mtime 3725 with 5 s elapsed leaves 3720, giving hh 1, min 2, sec 0 and
                // the text "01:02:00". With 59 left, hh is 0 and the text is "00:59".
                min = (lefttime % 3600) / 60;
                hh = lefttime / 3600;
                sec = lefttime % 60;
                // lefttime reaches 0 when the elapsed seconds equal mtime; the label then switches
                // to the ready text and the coroutine ends.
                if (lefttime <= 0)
                {
                    fresh_lbl.text = text_str;
                    yield break;
                }
                else
                {
                    if (hh < 10)
                    {
                        displayhour = "0" + hh.ToString();
                    }
                    else
                    {
                        displayhour = hh.ToString();
                    }
                    if (min < 10)
                    {
                        displaymin = "0" + min.ToString();
                    }
                    else
                    {
                        displaymin = min.ToString();
                    }
                    if (sec < 10)
                    {
                        displaysec = "0" + sec.ToString();
                    }
                    else
                    {
                        displaysec = sec.ToString();
                    }
                    //刷新头顶的时间
                    if (hh == 0)
                    {
                        fresh_lbl.text = StringHelper.BuildString(displaymin, ":", displaysec);
                    }
                    else
                    {
                        fresh_lbl.text = StringHelper.BuildString(displayhour, ":", displaymin, ":", displaysec);
                    }  
                }
            }
            else
            {
                fresh_lbl.text = text_str;
                yield break;
            }
            // Waits one frame, so the label refreshes every frame while the countdown runs.
            yield return null;
        }
    }
    /// <summary>
    /// 点击Item
    /// </summary>
    public void ClickItem()
    {
        // Broadcasts the click under this message name with the item itself as the argument; this
        // class does not react to it.
        AllaNor.MsgDispatch.SendMsg("CrossServerBossPanelItemData_ClickItem", this);
    }

    public void SetSelectState(bool state)
    {
        // Repeating the current state returns early, so the scale tween is not restarted.
        if (isSelect == state)
        {
            return;
        }

        isSelect = state;
        if (state)
        {
            select_go.AFShow();
            // Scales the item to 1.1 over 0.2 seconds; deselecting tweens it back to 1.
            transform.DOScale(1.1f, 0.2f);
        }
        else {
            select_go.AFHide();
            transform.DOScale(1f, 0.2f);
        }
    }
}
#endregion
