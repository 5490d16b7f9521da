/*
 * Draws a Unity IMGUI test panel whose buttons call GameYimManager for login, logout, joining and
 * leaving room "dev_1", recording and sending voice, and text filtering, logging each action to a
 * scroll view. GameYimManager is initialised in Awake, before any OnGUI button can fire. The play
 * and stop buttons share the canplay flag.
 */
using System.Collections.Generic;
using UnityEngine;
using YIMEngine;

/// <summary>
/// 语言安全相关案例
/// </summary>
public class GameYmTestDemoUI : MonoBehaviour {
    /// <summary>
    /// Scroll offset of the log view, kept between OnGUI calls because BeginScrollView returns the
    /// updated position.
    /// </summary>
    Vector2 m_Position = Vector2.zero;
    /// <summary>
    /// Grows for the whole run, one line per status message.
    /// </summary>
    private string m_InGameLog = "";

    /// <summary>
    /// Set true by the play button and false by both stop buttons.
    /// </summary>
    private bool canplay = true;
    private List<ulong> audiomess;

    void Awake()
    {
        GameYimManager._instance.Init();
    }

    void showStatus(string msg)
    {
        // Adding CRLF after each message puts every status on its own line in the label.
        m_InGameLog += msg;
        m_InGameLog += "\r\n";
    }
    
    void OnGUI()
    {
        int btn_width = Screen.width/20;
        int btn_space = Screen.width/30;
        int btn_num_perline = 3;
        // With Screen.width 1200: btn_width 60, btn_space 40, so (1200 - 120 - 80) / 3 = 333 wide
        // and 111 high.
        int btn_width_zoom = (Screen.width - btn_width * 2 - (btn_space * (btn_num_perline - 1))) / btn_num_perline;
        int btn_height_zoom = btn_width_zoom / 3;
        
        int startHeight = btn_width;
        // The log starts below five button rows: 60 + (111 + 40) * 5 = 815 in the example.
        int logTop = btn_width + (btn_height_zoom + btn_space) * 5;
        int logWidth = Screen.width - btn_width * 2;
        int logHeight = Screen.height - logTop;
        
        GUI.BeginGroup(new Rect(
            btn_width, 
            logTop,
            logWidth, 
            logHeight));
        m_Position = GUILayout.BeginScrollView(m_Position, GUILayout.Width(logWidth), GUILayout.Height(logHeight));
        GUILayout.Label(m_InGameLog);
        GUILayout.EndScrollView();
        GUI.EndGroup();

        // Halved after the log is placed, so only the gaps between buttons use the smaller value.
        btn_space = btn_space / 2;

        if (GUI.Button(new Rect(btn_width, startHeight, btn_width_zoom, btn_height_zoom), "登录"))
        {
            showStatus("login");
            GameYimManager._instance.Login();
        }

        if (GUI.Button(new Rect(btn_width + (btn_width_zoom + btn_space), startHeight, btn_width_zoom, btn_height_zoom), "登出"))
        {
            showStatus("logout");
            GameYimManager._instance.Logout();
        }

        if (GUI.Button(new Rect(btn_width + (btn_width_zoom + btn_space) * 2, startHeight, btn_width_zoom, btn_height_zoom), "加入房间"))
        {
            showStatus("joinchatroom");
            GameYimManager._instance.JoinChatRoom("dev_1");
        }

        if (GUI.Button(new Rect(btn_width + (btn_width_zoom + btn_space), startHeight + (btn_height_zoom + btn_space), btn_width_zoom, btn_height_zoom), "开始录音"))
        {
            showStatus("StartAudioRecord");
            // Starts recording for room "dev_1"; the recording is sent by the StopAudioMessage
            // call below.
            GameYimManager._instance.SendAudioMessage("dev_1", ChatType.RoomChat, true);
        }

        if (GUI.Button(new Rect(btn_width + (btn_width_zoom + btn_space), startHeight + (btn_height_zoom + btn_space) * 2, btn_width_zoom, btn_height_zoom), "结束录音并发送"))
        {
            showStatus("StopAudioAndSend");
            GameYimManager._instance.StopAudioMessage("透传参数test");
        }

        if (GUI.Button(new Rect(btn_width + (btn_width_zoom + btn_space), startHeight + (btn_height_zoom + btn_space) * 3, btn_width_zoom, btn_height_zoom), "离开房间"))
        {
            showStatus("leavechatroom");
            GameYimManager._instance.LeaveChatRoom("dev_1");
        }

        if (GUI.Button(new Rect(btn_width + (btn_width_zoom + btn_space), startHeight + (btn_height_zoom + btn_space) * 4, btn_width_zoom, btn_height_zoom), "过滤敏感词"))
        {
            // The manager's filtered version of a fixed sample string is written to the log.
            showStatus(GameYimManager._instance.GetFilterText("这是江泽明de胡锦涛哦的法轮功的水电费水电费"));
        }

        if (GUI.Button(new Rect(btn_width + (btn_width_zoom + btn_space), startHeight + (btn_height_zoom + btn_space) * 5, btn_width_zoom, btn_height_zoom), "播放所有语音"))
        {
            canplay = true;
            // The coroutine is started by its name as a string.
            StartCoroutine("palyddd");
        }

        if (GUI.Button(new Rect(btn_width + (btn_width_zoom + btn_space), startHeight + (btn_height_zoom + btn_space) * 6, btn_width_zoom, btn_height_zoom), "停止语音"))
        {
            // Only clears the flag; no call is made to the manager.
            canplay = false;
        }

        if (GUI.Button(new Rect(btn_width + (btn_width_zoom + btn_space), startHeight + (btn_height_zoom + btn_space) * 7, btn_width_zoom, btn_height_zoom), "停止所有语音"))
        {
            canplay = false;
        }
    }
}
