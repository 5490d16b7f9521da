/*
 * Drives the in-battle domain war panel from MsgDispatch messages registered in Awake.
 * "Guild_DomainWarData" refreshes the kill count and both guilds' points, and hides ControlShow
 * once the player's guild reaches the config success point. "Guild_Settlement" hides the panel,
 * sets isEnd and opens "battlefieldreport" with the settlement data. StartBattle and
 * ShowBattlePanel show the panel and restart UpDate_Time, which counts down 1800 seconds and then
 * hides the leave button. After isEnd is set, StartBattle(true) hides the panel instead of showing
 * it.
 */
using System.Collections;
using System.Collections.Generic;
using DataLibrary;
using UnityEngine;
using AllaNor;

/// <summary>
///     地图战斗界面
/// </summary>
public class FactionBattlePanelView : MonoBehaviour
{
    public UILabel liKaitime_lbl;

    public UILabel enemyDelNum_lbl;

    public UILabel enemyJifen_lbl;

    public UILabel mJiFen_lbl;

    public GameObject Likaibtn_go;

    public GameObject ControlShow;

    /// <summary>
    /// Config row 1. It is loaded in Awake and loaded again in SetData if it is still null.
    /// </summary>
    private GuildDomainWarPublicCfgDB db;

    private bool isEnd;

    private float time;

    /// <summary>
    /// Length of the leave countdown in seconds; 1800 is 30 minutes.
    /// </summary>
    private int limittime = 1800;

    /// <summary>
    /// Seconds gathered since UpDate_Time last started; it is reset to 0 on each start.
    /// </summary>
    private float counttime;

    private int lefttime;

    private int hour;

    private int min;

    private int sec;

    private string displayhour;

    private string displaymin;

    private string displaysec;

    private float dealtime;

    private void Awake()
    {
        AddListeners();
        db = JsonDB.Get_GuildDomainWarPublicCfgDB(1);
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    private void AddUIListeners()
    {
    }

    private void AddListeners()
    {
        MsgDispatch.AddListener("Guild_DomainWarData", SetData);
        MsgDispatch.AddListener("Guild_Settlement", SettlementPanel);
        MsgDispatch.AddListener(17, BackLogin);
        MsgDispatch.AddListener(LocalMsgType.DISCONNECT, ClosePanel);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("Guild_DomainWarData", SetData);
        MsgDispatch.RemoveListener("Guild_Settlement", SettlementPanel);
    }

    public void BackLogin(object param)
    {
        // Acts on whichever FactionBattlePanelView FindObjectOfType returns, and only when its
        // ControlShow is active.
        if (FindObjectOfType<FactionBattlePanelView>() != null && FindObjectOfType<FactionBattlePanelView>().ControlShow.activeSelf)
        {
            FindObjectOfType<FactionBattlePanelView>().ControlShow.SetActive(false);
        }
    }

    private void ClosePanel(object param)
    {
        if (FindObjectOfType<FactionBattlePanelView>() != null && FindObjectOfType<FactionBattlePanelView>().ControlShow.activeSelf)
        {
            FindObjectOfType<FactionBattlePanelView>().ControlShow.SetActive(false);
        }
    }

    public void SetData(object param)
    {
        if (param != null)
        {
            // Once the report view exists, scene data hides this panel instead of refreshing it.
            if (FindObjectOfType<BattleFieldReportView>() != null)
            {
                this.ControlShow.AFHide();
                return;
            }

            this.ControlShow.AFShow();
            // The fields are read directly, so param must be an S_C_DomainWarSceneData.
            var data = param as GuildDomainWar.S_C_DomainWarSceneData;
            enemyDelNum_lbl.text = data.nMyKillNum.ToString();
            enemyJifen_lbl.text = data.nEnemyGuildPoint.ToString();
            mJiFen_lbl.text = data.nMyGuildPoint.ToString();
            if (db == null)
            {
                db = JsonDB.Get_GuildDomainWarPublicCfgDB(1);
            }

            // For example, with _succPoint 1000, a guild point of 1000 or more hides the panel
            // right after the labels are updated.
            if (data.nMyGuildPoint >= db._succPoint)
            {
                this.ControlShow.AFHide();
            }
        }
    }

    public void SettlementPanel(object param)
    {
        if (param != null)
        {
            this.ControlShow.AFHide();
            isEnd = true;
            var data = param as GuildDomainWar.S_C_SettlementPanel;
            UIManager.GetInstance().Open("battlefieldreport", data, 0, null, null);
        }
    }

    public void ShowBattlePanel(bool show)
    {
        if (show)
        {
            this.ControlShow.AFShow();
            SystemOpenUtil.ClosePanel(0);
            // Stopping all coroutines first keeps a single UpDate_Time running; hiding the panel
            // also stops the countdown.
            StopAllCoroutines();
            StartCoroutine(UpDate_Time());
        }
        else
        {
            this.ControlShow.AFHide();
            StopAllCoroutines();
        }
    }

    public void StartBattle(object param = null)
    {
        // Only a boxed bool is used; null or any other type is ignored.
        if (param != null && param.GetType() == typeof(bool))
        {
            var _show = (bool)param;
            ShowBattlePanel(_show && !isEnd);
        }
    }

    private void Update()
    {
    }

    public void TuiChuBtn()
    {
        // Hides the panel and stops the countdown before opening "faction".
        ShowBattlePanel(false);
        UIManager.GetInstance().Open("faction");
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void PaiHangBtn()
    {
        UIManager.GetInstance().Open("factionbattleranking");
    }

    /// <summary>
    /// Runs once per frame while Likaibtn_go is active. If the button is already hidden, the loop
    /// does not run at all.
    /// </summary>
    private IEnumerator UpDate_Time()
    {
        counttime = 0;
        while (Likaibtn_go.activeSelf)
        {
            counttime += Time.deltaTime;
            dealtime += Time.deltaTime;
            if (limittime >= (int)counttime)
            {
                // For counttime 65.4, lefttime = 1800 - 65 = 1735, which gives hour 0, min 28
                // (1735 / 60) and sec 55 (1735 % 60).
                lefttime = limittime - (int)counttime;
                min = lefttime % 3600 / 60;
                hour = lefttime / 3600;
                sec = lefttime % 60;
                var datetime = TimeFormatHelper.TimeToDisplay(hour, min, sec);
                liKaitime_lbl.text = datetime;
                if (lefttime == 0)
                {
                    // Hiding the button at zero makes the while condition fail, so the loop ends
                    // on its next check.
                    Likaibtn_go.AFHide();
                }
            }
            else
            {
                // Covers a frame whose counttime has passed the limit; the button is hidden here.
                if (Likaibtn_go.activeSelf)
                {
                    Likaibtn_go.AFHide();
                }

                break;
            }

            yield return null;
        }
    }
}
