/*
 * Runs a toast panel with three tabs, a start/stop button and a countdown label, all fed from a
 * text message and answered through NpcTalk calls. setData splits the message into a '_' list
 * before '?' and a control list after it. The first list fills POINT, EXP and TIME and sets the
 * countdown length, and the control list decides the button sprite. FixedUpdate sends a "101"
 * request every 10 seconds and, while initflag is set, counts TIME down once a second. Every click
 * handler addresses mtoast, which setData takes from srcid.
 */
using AllaNor;
using UnityEngine;
using System;
using DG.Tweening;


public class Toast : MonoBehaviour {
    /// <summary>
    /// Selected tab, one of KAOHUO, JIATAN or POSHUI; it starts at 0 (KAOHUO), so Start only has to
    /// hide the other two panels.
    /// </summary>
    private int ShowStat;
    public const int KAOHUO = 0;
    public const int JIATAN = 1;
    public const int POSHUI = 2;
    private string mtoastdata;
    /// <summary>
    /// First argument of every NpcTalk call; it is 0 until setData stores srcid here.
    /// </summary>
    private int mtoast;
    public UILabel POINT;
    public UILabel EXP;
    public UILabel TIME;
    /// <summary>
    /// Countdown length in whole seconds, parsed from the second '_' field of the message; 0 or
    /// unparsable text means no countdown.
    /// </summary>
    private int limittime;
    private bool initflag;
    /// <summary>
    /// counttime sums seconds since the countdown began, dealtime limits label updates to about
    /// once a second, and refreshtime paces the server request.
    /// </summary>
    private float counttime;
    private float dealtime;
    private float refreshtime;
    private int lefttime;
    public UISprite KAOHUOButtonBG;
    public UISprite JIATANButtonBG;
    public UISprite POSHUIButtonBG; 
    public UISprite STARTButtonBG;   
    public GameObject KAOHUOPanel;
    public GameObject JIATANPanel;
    public GameObject POSHUIPanel;

   
    void Start()
    {
        GameObjectExpand.AFHide(JIATANPanel);
        GameObjectExpand.AFHide(POSHUIPanel);
    }

    void FixedUpdate()
    {
        // Unscaled time keeps the timers on real seconds when game speed changes.
        refreshtime += Time.unscaledDeltaTime;
        // This check sits before the initflag test, so the request repeats every 10 seconds
        // whether or not a countdown runs.
        if (refreshtime >= 10.0f)
        {
            refreshtime = 0.0f;
            Global.mInterClient.NpcTalk(mtoast, "101", 0, 0);
        }

        if (!initflag)
            return;
        counttime += Time.unscaledDeltaTime;
        dealtime += Time.unscaledDeltaTime;

        if (dealtime >= 1.0f)
        {
            dealtime = 0.0f;
            // Example: limittime 120 and counttime 3.4 give (int)3, so TIME shows 117; at
            // counttime 120.x it shows 0.
            if (limittime >= (int)counttime)
            {
                lefttime = limittime - (int)counttime;

                if (lefttime < 0)
                    lefttime = 0;
                TIME.text = lefttime.ToString();
            }
            else
            {
                // After the counted seconds pass the limit, counting stops and TIME keeps the last
                // value it was given.
                initflag = false;
            }
        }
    }

    public void setData(String msg, uint srcid)
    {
        // The message must contain '?', or the [1] index below throws; e.g. "50_120_300?1_..."
        // gives POINT 50, limit 120, EXP 300.
        mtoastdata = msg.Split('?')[0];

        String btnControlList = msg.Split('?')[1];
     
        String[] tempdata = mtoastdata.Split('_');        
        int.TryParse(tempdata[1], out limittime);
        // Only the first '_' field after '?' is checked: result 1 shows the guanbikaohuo sprite
        // and starts a fresh countdown when limittime is positive; any other result shows
        // kaishikaohuo and stops it.
        if (Global.getControlList(Global.ControlList(btnControlList.Split('_')[0]), 10, 1) == 1)
        {
            STARTButtonBG.spriteName = "guanbikaohuo";
            STARTButtonBG.gameObject.transform.localScale = Vector3.one;
            if (limittime > 0)
            {
                counttime = 0;
                dealtime = 0;
                initflag = true;
            }
            else
            {
                initflag = false;
            }

        }
        else
        {
            STARTButtonBG.spriteName = "kaishikaohuo";
            STARTButtonBG.gameObject.transform.localScale = Vector3.one;
            initflag = false;
        }

        STARTButtonBG.MakePixelPerfect();

        POINT.text = tempdata[0];
        EXP.text = tempdata[2];
        // TIME shows the raw field until FixedUpdate rewrites it on the next whole second.
        TIME.text = tempdata[1];
        mtoast = (int)srcid;
    }
    private void PlaySound()
    {
        Global.OpenCloseSound();
    }
    private void CloseToast()
    {
        UIManager.GetInstance().Close("toastpanel");
    }
    private void kaohuo_click()
    {
        // Clicking the tab that is already selected returns early and skips the sprite and panel
        // work.
        if (ShowStat == KAOHUO)
            return;
        ShowStat = KAOHUO;
        ChangeTopBg();
    }
    private void jiatan_click()
    {
        if (ShowStat == JIATAN)
            return;
        ShowStat = JIATAN;
        ChangeTopBg();
    }
    private void poshui_click()
    {
        if (ShowStat == POSHUI)
            return;
        ShowStat = POSHUI;
        ChangeTopBg();
    }
    private void store_click()
    {
    }
    private void OtherClick()
    {
    }
    private void start_click()
    {
        // The command sent depends on the sprite now showing; the sprite is set back to the same
        // name, so it changes only when setData runs again.
        switch (STARTButtonBG.spriteName)
        {
            case "kaishikaohuo":
                Global.mInterClient.NpcTalk(mtoast, "kaishi", 0, 0);
                STARTButtonBG.spriteName = "kaishikaohuo";
                STARTButtonBG.gameObject.transform.localScale = Vector3.one;
                break;
            case "guanbikaohuo":
                Global.mInterClient.NpcTalk(mtoast, "guanbi", 0, 0);
                STARTButtonBG.spriteName = "guanbikaohuo";
                STARTButtonBG.gameObject.transform.localScale = Vector3.one;
                break;
        }
        STARTButtonBG.MakePixelPerfect();
    }
    private void sc_click()
    {
        Global.mInterClient.NpcTalk(mtoast, "jiaxt", 0, 0);
      
    }
    private void mc_click()
    {
        Global.mInterClient.NpcTalk(mtoast, "jiazt", 0, 0);
        
    }
    private void lc_click()
    {
        Global.mInterClient.NpcTalk(mtoast, "jiadt", 0, 0);
       
    }
    private void sb_click()
    {
        Global.mInterClient.NpcTalk(mtoast, "jiaoxs", 0, 0);
      
    }
    private void mb_click()
    {
        Global.mInterClient.NpcTalk(mtoast, "jiaozs", 0, 0);
       
    }
    private void lb_click()
    {
        Global.mInterClient.NpcTalk(mtoast, "jiaods", 0, 0);
        
    }
    /// <summary>
    /// The selected tab gets biapqian_a and the others biapqian_b, and only its panel is shown;
    /// scale is reset before MakePixelPerfect resizes each sprite to its image.
    /// </summary>
    private void ChangeTopBg()
    {
        switch (ShowStat)
        {
            case KAOHUO:
                KAOHUOButtonBG.spriteName = "biapqian_a";
                KAOHUOButtonBG.gameObject.transform.localScale = Vector3.one;
                JIATANButtonBG.spriteName = "biapqian_b";
                JIATANButtonBG.gameObject.transform.localScale = Vector3.one;
                POSHUIButtonBG.spriteName = "biapqian_b";
                POSHUIButtonBG.gameObject.transform.localScale = Vector3.one;
                GameObjectExpand.AFShow(KAOHUOPanel);
                GameObjectExpand.AFHide(JIATANPanel);
                GameObjectExpand.AFHide(POSHUIPanel);
                break;
            case JIATAN:
                KAOHUOButtonBG.spriteName = "biapqian_b";
                KAOHUOButtonBG.gameObject.transform.localScale = Vector3.one;
                JIATANButtonBG.spriteName = "biapqian_a";
                JIATANButtonBG.gameObject.transform.localScale = Vector3.one;
                POSHUIButtonBG.spriteName = "biapqian_b";
                POSHUIButtonBG.gameObject.transform.localScale = Vector3.one;
                GameObjectExpand.AFHide(KAOHUOPanel);
                GameObjectExpand.AFShow(JIATANPanel);
                GameObjectExpand.AFHide(POSHUIPanel);
                break;
            case POSHUI:
                KAOHUOButtonBG.spriteName = "biapqian_b";
                KAOHUOButtonBG.gameObject.transform.localScale = Vector3.one;
                JIATANButtonBG.spriteName = "biapqian_b";
                JIATANButtonBG.gameObject.transform.localScale = Vector3.one;
                POSHUIButtonBG.spriteName = "biapqian_a";
                POSHUIButtonBG.gameObject.transform.localScale = Vector3.one;
                GameObjectExpand.AFHide(KAOHUOPanel);
                GameObjectExpand.AFHide(JIATANPanel);
                GameObjectExpand.AFShow(POSHUIPanel);
                break;
        }
        KAOHUOButtonBG.MakePixelPerfect();
        JIATANButtonBG.MakePixelPerfect();
        POSHUIButtonBG.MakePixelPerfect();
    }

}
