using System.Collections.Generic;
using UnityEngine;
using InterMsg;

/// <summary>
/// Core gameplay component on the "Game" object. It keeps the task list the task panels read,
/// parses the link texts of tasks, chat, NPC dialogs and panels ("event:local_goto_...",
/// "event:talk_...", "openui_...", ...) and carries out each one, runs the main task by itself at
/// low level while the character stands idle, holds the state the NPC dialog shows, picks up
/// items lying near the character and keeps the name and item links chat hands over.
/// </summary>
public class XmlDataParse : MonoBehaviour
{
    public static XmlDataParse mInstance;

    /// <summary>
    /// Set once a dungeon's statistics are shown (items are being collected); the joystick and
    /// a game reset clear it. While it is set, auto-hunting does not pick targets.
    /// </summary>
    public static bool BeginPickUp = false;
    /// <summary>
    /// True while the joystick is held; the camera does not follow on its own then.
    /// </summary>
    public static bool JoystickDown = false;

    /// <summary>
    /// Id of the main task line, the task the main task panel and StartToDoTask(150) run.
    /// </summary>
    private const int MAIN_TASK_ID = (int)TaskIdx.Task_Type_main;

    // ---- tasks ----------------------------------------------------------------------------

    public Dictionary<int, TaskData> mTaskMap = new Dictionary<int, TaskData>();
    /// <summary>
    /// The task the player last clicked in the task tracker; 0 when none.
    /// </summary>
    public int lastClickTaskID = 0;
    /// <summary>
    /// Below this character level the main task is run by itself once the character has stood
    /// idle for AUTO_TASK_IDLE_SECONDS. Set from the "AutoClickMainTaskLevel" config on entering
    /// the game; 0 until then, which turns the auto-run off.
    /// </summary>
    public int autoDoTaskLevel = 0;
    /// <summary>
    /// The text of the task last started, from which the route's target name is read.
    /// </summary>
    public string mTaskHtml = "";

    /// <summary>
    /// Idle wait before the main task runs by itself. No caller gives the length; kept short.
    /// </summary>
    private const float AUTO_TASK_IDLE_SECONDS = 5f;
    private float mSec = 0f;

    // ---- travel ---------------------------------------------------------------------------

    /// <summary>
    /// A position shared from another server, "server_?_map_x_y"; read after the cross-server
    /// jump to go on to that spot. Nothing in the client fills it.
    /// </summary>
    public string mGPSPosMsg = "";
    public string mMapName = "";
    public int mX = 0;
    public int mY = 0;
    /// <summary>
    /// Set to 1 before GotoGPSPos; no caller reads it back.
    /// </summary>
    public int mFlyLevel = 0;
    /// <summary>
    /// While true (a type 1 arena battle), clicking the ground does not move the character.
    /// </summary>
    public bool LockMouseClickMove = false;

    // ---- NPC dialog -----------------------------------------------------------------------

    public int mCurNpcID = 0;
    public string mTalkNPCName = "";
    public string mDialogHtml = "";
    /// <summary>
    /// The task state of the dialog ("acpt" or "done"), which is also the button's text.
    /// </summary>
    public string mDialogButtonText = "";
    public string mFinishText = "";
    public string mTaskLinktext = "";
    public string mTaskID = "";
    public string mState = "";
    /// <summary>
    /// Reward icons of the dialog's task, each "img_num_name".
    /// </summary>
    public List<string> mRewardImgUrlList = new List<string>();
    /// <summary>
    /// Whether the NPC shop open now sells to the player. Nothing in the client sets it.
    /// </summary>
    public bool mIsSell = false;

    private int mCurItemID = 0;
    private int mCurItemSeed = 0;

    // ---- chat -----------------------------------------------------------------------------

    /// <summary>
    /// Set when a name or item link was taken from chat, so the chat window acts on it once it
    /// is closed; the chat window clears them.
    /// </summary>
    public bool isShowItem = false;
    public bool isShowName = false;
    public string NameStr = "";

    // ---- pick up --------------------------------------------------------------------------

    /// <summary>
    /// Distance within which an item on the ground is picked up. No caller gives it.
    /// </summary>
    private const float PICKUP_RANGE = 2f;

    void Awake()
    {
        mInstance = this;
    }

    void OnDestroy()
    {
        if (mInstance == this)
        {
            mInstance = null;
        }
    }

    void Update()
    {
        mSec += Time.deltaTime;
        if (mSec < AUTO_TASK_IDLE_SECONDS)
        {
            return;
        }
        mSec = 0f;
        // The main task runs by itself only below autoDoTaskLevel, while no task or route is
        // running and the main task exists.
        if (autoDoTaskLevel <= 0 || DisplayMap.mTarget == null || Global.mInterClient == null || Global.mInterClient.mMainCharacter == null)
        {
            return;
        }
        if (Global.mInterClient.mMainCharacter.mLevel >= autoDoTaskLevel || DisplayMap.mIsDoTask || DisplayMap.mIsDoingTask)
        {
            return;
        }
        if (mTaskMap.ContainsKey(MAIN_TASK_ID))
        {
            StartToDoTask(MAIN_TASK_ID);
        }
    }

    /// <summary>
    /// Sets the idle timer; any movement of the character sets it to 0.
    /// </summary>
    public void SetmSec(float sec)
    {
        mSec = sec;
    }

    /// <summary>
    /// Clears everything held for the character, on a game reset.
    /// </summary>
    public void CleanData()
    {
        mTaskMap.Clear();
        lastClickTaskID = 0;
        mTaskHtml = "";
        mSec = 0f;
        mGPSPosMsg = "";
        mCurNpcID = 0;
        mTalkNPCName = "";
        mDialogHtml = "";
        mDialogButtonText = "";
        mFinishText = "";
        mTaskLinktext = "";
        mTaskID = "";
        mState = "";
        mRewardImgUrlList.Clear();
        mIsSell = false;
        mCurItemID = 0;
        mCurItemSeed = 0;
        isShowItem = false;
        isShowName = false;
        NameStr = "";
        LockMouseClickMove = false;
    }

    /// <summary>
    /// Drops the selection marker on leaving a map. The flag is false from the one caller; what
    /// true would keep is not told.
    /// </summary>
    public void ClearTargetSelect(bool keep)
    {
        if (!keep && Global.SelectItemEffect != null)
        {
            Global.SelectItemEffect.SetActive(false);
        }
    }

    // ---- tasks ----------------------------------------------------------------------------

    /// <summary>
    /// Stores a task as the server sends it; its text gets its placeholders filled. Flags and
    /// time have no place in TaskData and are not kept.
    /// </summary>
    public void GetTaskData(string desp, string name, int id, int state, int param_1, int param_2, int param_3, int param_4, int flags, int taskTime)
    {
        TaskData data;
        if (!mTaskMap.TryGetValue(id, out data))
        {
            data = new TaskData();
            mTaskMap[id] = data;
        }
        data.SetTaskData(desp, name, id, state, param_1, param_2, param_3, param_4);
        HtmlPaser(data);
    }

    /// <summary>
    /// Fills the placeholders of a task's text in place.
    /// </summary>
    public void HtmlPaser(TaskData data)
    {
        if (data == null)
        {
            return;
        }
        string name = (Global.mInterClient != null && Global.mInterClient.mMainCharacter != null) ? Global.mInterClient.mMainCharacter.mName : "";
        data.mDesp = LuaHtmlPaser(data.mDesp, data.mTaskID, data.mParam_1, data.mParam_2, data.mParam_3, data.mParam_4, name);
    }

    /// <summary>
    /// Replaces ##task_id##, ##task_param_1## to ##task_param_4## and ##user_name## in a task
    /// text. "(##task_param_1##/0)" is dropped whole, as a count without a target.
    /// </summary>
    public string LuaHtmlPaser(string text, int taskID, int param_1, int param_2, int param_3, int param_4, string userName)
    {
        if (string.IsNullOrEmpty(text))
        {
            return text;
        }
        text = text.Replace("##task_id##", taskID.ToString());
        if (text.Contains("(##task_param_1##/0)"))
        {
            text = text.Replace("(##task_param_1##/0)", "");
        }
        else
        {
            text = text.Replace("##task_param_1##", param_1.ToString());
        }
        text = text.Replace("##task_param_2##", param_2.ToString());
        text = text.Replace("##task_param_3##", param_3.ToString());
        text = text.Replace("##task_param_4##", param_4.ToString());
        text = text.Replace("##user_name##", userName ?? "");
        return text;
    }

    /// <summary>
    /// Runs a task from the task list by its id: follows the link in its text.
    /// </summary>
    public void StartToDoTask(int taskID)
    {
        TaskData data;
        if (mTaskMap.TryGetValue(taskID, out data) && data != null)
        {
            StartToGetTask(data.mDesp, taskID);
        }
    }

    /// <summary>
    /// Starts a task from its shown text: the route link inside it is followed.
    /// </summary>
    public void StartToGetTask(string text, int taskID)
    {
        if (string.IsNullOrEmpty(text))
        {
            return;
        }
        mTaskHtml = text;
        mSec = 0f;
        DisplayMap.mIsDoingTask = true;
        DisplayMap.mIsDoingTaskID = taskID;
        string link = GetUrl(text);
        if (!string.IsNullOrEmpty(link))
        {
            ParseLinkText(link);
        }
    }

    /// <summary>
    /// The target name of the route link in a task text: the part after the coordinates of a
    /// goto link. Empty when there is none.
    /// </summary>
    public string FindTaskTargetName(string html)
    {
        string link = GetUrl(html);
        if (string.IsNullOrEmpty(link))
        {
            return "";
        }
        string[] param = link.Split('_');
        if (param.Length == 5 && param[1] == "gotopos")
        {
            return param[4];
        }
        if (param.Length == 7)
        {
            return param[5];
        }
        if (param.Length == 8)
        {
            return param[6];
        }
        return "";
    }

    // ---- links ----------------------------------------------------------------------------

    /// <summary>
    /// Carries out a link. "event:local_goto_..." and "event:local_gotopos_..." route the
    /// character; "event:talk_..." and "event:itemtalk_..." answer the NPC or the item in use
    /// ("||n" appended gives a count); "openui_..." and "submitTask_..." open a panel or hand in
    /// a task; any other "event:" goes to the server as the NPC's talk. Client-side "local_",
    /// "lua_" and "redpacket_" events with no handler here do nothing. Every caller passes false
    /// for both flags, and the shown text is not needed to carry a link out.
    /// </summary>
    public void ParseLinkText(string link, string text = "", bool flag = false, int seed = 0, bool flag2 = false)
    {
        if (string.IsNullOrEmpty(link))
        {
            return;
        }
        string url = GetUrl(link);
        if (!string.IsNullOrEmpty(url))
        {
            link = url;
        }
        link = link.Trim();

        string count = "";
        int countIndex = link.IndexOf("||");
        string body = countIndex >= 0 ? link.Substring(0, countIndex) : link;
        if (countIndex >= 0)
        {
            count = link.Substring(countIndex);
        }

        string ev = body.StartsWith("event:") ? body.Substring("event:".Length) : body;
        string[] args = ev.Split('_');

        if (ev.StartsWith("local_goto_") || ev.StartsWith("local_gotopos_"))
        {
            DisplayMap.DoGotoCommand(body.Split('_'));
        }
        else if (args[0] == "openui")
        {
            Link_OpenUIPanel(args);
        }
        else if (args[0] == "submitTask")
        {
            Link_SubmitTask(args);
        }
        else if (ev.StartsWith("itemtalk_"))
        {
            if (Global.mInterClient != null)
            {
                Global.mInterClient.ItemTalk(mCurItemID, seed != 0 ? seed : mCurItemSeed, ev.Substring("itemtalk_".Length) + count);
            }
        }
        else if (ev.StartsWith("talk_"))
        {
            if (Global.mInterClient != null)
            {
                Global.mInterClient.NpcTalk(mCurNpcID, ev.Substring("talk_".Length) + count);
            }
        }
        else if (ev.StartsWith("local_") || ev.StartsWith("lua_") || ev.StartsWith("redpacket_"))
        {
            // Client-side events: "lua_" goes to the tip's Lua callback and red packets are
            // opened by their chat bubble; no caller tells what the other "local_" ones (guide,
            // item tips, ...) do here.
        }
        else if (body.StartsWith("event:"))
        {
            if (Global.mInterClient != null)
            {
                Global.mInterClient.NpcTalk(mCurNpcID, ev + count);
            }
        }
    }

    /// <summary>
    /// Follows a link of a dialog or chat line.
    /// </summary>
    public void GotoTheTarget(string link)
    {
        ParseLinkText(link, "", false, 0, false);
    }

    /// <summary>
    /// "openui_uid": opens the panel of that system id.
    /// </summary>
    public void Link_OpenUIPanel(string[] args)
    {
        int uid;
        if (args != null && args.Length > 1 && int.TryParse(args[1], out uid))
        {
            SystemOpenUtil.OpenPanel(uid);
        }
    }

    /// <summary>
    /// "submitTask_taskid[_param]": hands the task in.
    /// </summary>
    public void Link_SubmitTask(string[] args)
    {
        int taskID;
        if (args != null && args.Length > 1 && int.TryParse(args[1], out taskID) && Global.mInterClient != null)
        {
            Global.mInterClient.TaskClick(taskID, args.Length > 2 ? args[2] : "");
        }
    }

    /// <summary>
    /// Goes to the position shared from another server once there: mMapName, mX, mY.
    /// </summary>
    public void GotoGPSPos()
    {
        if (string.IsNullOrEmpty(mMapName))
        {
            return;
        }
        DisplayMap.CrossAutoFindRoad(mMapName, mX, mY, "", 1);
    }

    // ---- dialog ---------------------------------------------------------------------------

    /// <summary>
    /// The dialog's task button with no link to follow. Which reply it sends is not told by any
    /// caller, so it only stops the idle timer.
    /// </summary>
    public void GetTaskButton()
    {
        mSec = 0f;
    }

    /// <summary>
    /// A talk the server sends for an NPC too far away: keeps the NPC and the text for the
    /// dialog.
    /// </summary>
    public void GetTalkData(string talkKey, string talkStr, uint npcid)
    {
        mCurNpcID = (int)npcid;
        mDialogHtml = talkStr;
    }

    /// <summary>
    /// A talk of an item in use: keeps the item and seed that "event:itemtalk_" links answer, and
    /// the text for the dialog.
    /// </summary>
    public void ShowItemTask(string msg, int itemID, int seed)
    {
        mCurItemID = itemID;
        mCurItemSeed = seed;
        mDialogHtml = msg;
    }

    /// <summary>
    /// Tip of a reward item of the dialog, known by its shown name. No table gives an item by
    /// its name, so only a numeric name (an item id) shows a tip.
    /// </summary>
    public void ShowItemTips(string name)
    {
        int itemID;
        if (int.TryParse(name, out itemID))
        {
            Global.ShowItemTips(itemID);
        }
    }

    /// <summary>
    /// The NPC's voice when the character reaches it. No caller tells which clip an NPC has,
    /// so nothing is played.
    /// </summary>
    public void PlayNpcSound(string npcName, Vector3 pos)
    {
    }

    /// <summary>
    /// The flying effect of a transfer. Which effect it is is not told by any caller, so nothing
    /// is shown.
    /// </summary>
    public void PlayFlyEffect()
    {
    }

    // ---- pick up --------------------------------------------------------------------------

    /// <summary>
    /// Whether an item lies within reach of the character. isListPickup is false from the one
    /// caller; what the list pick-up changes is not told.
    /// </summary>
    public bool CanPickUpItem(bool isListPickup = false)
    {
        if (DisplayMap.mTarget == null)
        {
            return false;
        }
        return FindItemNear(DisplayMap.mTarget.GetTransformX(), DisplayMap.mTarget.GetTransformZ()) != null;
    }

    /// <summary>
    /// Picks up the item lying nearest to (x, y), if one is within reach.
    /// </summary>
    public void TryPickupItem(float x, float y)
    {
        InterGhost item = FindItemNear(x, y);
        if (item != null && Global.mInterClient != null)
        {
            Global.mInterClient.PickUp(item.mID, item.mX, item.mY);
        }
    }

    private InterGhost FindItemNear(float x, float y)
    {
        if (Global.mInterClient == null || Global.mInterClient.mMap == null || Global.mInterClient.mMap.mGhosts == null)
        {
            return null;
        }
        InterGhost best = null;
        float bestDist = PICKUP_RANGE * PICKUP_RANGE;
        foreach (InterGhost ghost in Global.mInterClient.mMap.mGhosts.Values)
        {
            if (ghost == null || ghost.mType != InterGhost.GHOST_TYPE_MAP_ITEM)
            {
                continue;
            }
            float dx = ghost.mX - x;
            float dy = ghost.mY - y;
            float dist = dx * dx + dy * dy;
            if (dist <= bestDist)
            {
                best = ghost;
                bestDist = dist;
            }
        }
        return best;
    }

    /// <summary>
    /// The link inside "[url=LINK]...": LINK, or null when the text holds none.
    /// </summary>
    private static string GetUrl(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return null;
        }
        int start = text.IndexOf("[url=");
        if (start < 0)
        {
            return null;
        }
        start += "[url=".Length;
        int end = text.IndexOf(']', start);
        if (end < 0)
        {
            return null;
        }
        return text.Substring(start, end - start);
    }
}
