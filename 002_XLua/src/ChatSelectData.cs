/*
 * Stores the player's per-channel chat choices in PlayerPrefs as 1 or 0 and shows each as a
 * checkmark object in one of three lists. Awake seeds any missing keys, registers the Lua-side
 * logic object and broadcasts this instance. Start hooks the mask click and paints every checkmark
 * from the stored values. Clicks only toggle checkmarks; SaveData, reached from the mask click,
 * copies each checkmark's activeSelf back into its key and then closes the panel. Each list index
 * must match the key order used in both ShowPanelInfo and SaveData.
 */
using UnityEngine;
using System.Collections.Generic;
using AllaNor;

public class ChatSelectData : MonoBehaviour
{
    /// <summary>
    /// Used as the panel key passed to UIManager.Close when the mask is clicked.
    /// </summary>
    public const string panelName = "chatselectpanel";

    /// <summary>
    /// These six keys map in order to allGouObjs_1 indices 0 to 5 and are seeded to 0, so they
    /// start unchecked.
    /// </summary>
    public const string little_chat_worldYunYin = "little_chat_worldYunYin";
    public const string little_chat_mengguoYunYin = "little_chat_mengguoYunYin";
    public const string little_chat_guojiaYunYin = "little_chat_guojiaYunYin";
    public const string little_chat_bangpaiYunYin = "little_chat_bangpaiYunYin";
    public const string little_chat_duiwuYunYin = "little_chat_duiwuYunYin";
    public const string little_chat_fujinYunYin = "little_chat_fujinYunYin";

    //主界面聊天显示可点击状态
    public const string little_chat_world = "little_chat_world";
    /// <summary>
    /// Together with little_chat_world above, these eight keys map in order to allGouObjs_2 indices
    /// 0 to 7 and are seeded to 1, so they start checked.
    /// </summary>
    public const string little_chat_mengguo = "little_chat_mengguo";
    public const string little_chat_guojia = "little_chat_guojia";
    public const string little_chat_guild = "little_chat_guild";
    public const string little_chat_team = "little_chat_team";
    public const string little_chat_near = "little_chat_near";
    public const string little_chat_zhubo = "little_chat_zhubo";//消息里走的主播频道类型是COLOR
    public const string little_chat_system = "little_chat_system";


    /// <summary>
    /// PlayerPrefs stores values under the string, not the constant name, so changing a string
    /// value loses what players saved under the old one; these two keys map to allGouObjs_3 indices
    /// 0 and 1.
    /// </summary>
    public const string little_chat_other1 = "k7_little_chat_other1";
    public const string little_chat_other2 = "little_chat_other2";
    /// <summary>
    /// Shown or hidden in ShowPanelInfo from the ANCHOR_ON_OFF global config.
    /// </summary>
    public GameObject content3_go;

    /// <summary>
    /// 蒙版
    /// </summary>
    public GameObject mask_go;
    /// <summary>
    /// 主播控件对象 默认一直关闭
    /// </summary>
    public GameObject ZhuBo_go;
    /// <summary>
    /// 第二种情况的对号对象列表
    /// </summary>
    public List<GameObject> allGouObjs_1;
    /// <summary>
    /// ShowPanelInfo and SaveData index allGouObjs_2 up to 7 and allGouObjs_3 up to 1, so these
    /// lists need at least 8 and 2 entries.
    /// </summary>
    public List<GameObject> allGouObjs_2;
    public List<GameObject> allGouObjs_3;
    //初始化界面UI监听
    void AddUIListeners()
    {
        // The mask click is the path that writes the checkmarks to PlayerPrefs and closes the
        // panel.
        UIEventListener.Get(mask_go).onClick = MaskClick;
    }

    void AddListeners()
    {

    }

    void RemoveListeners()
    {
    }

    // Use this for initialization
    void Awake()
    {
        // Runs first so every key exists before anything reads it; otherwise GetInt would return 0
        // for the display keys, whose default is meant to be 1.
        InitInfo();
        HotInterface.InitObject("LogicLibrary.ChatSelectLogic");
        MsgDispatch.SendMsg("ChatSelectData_Awake", this);
        // ZhuBo_go's visibility is decided once, on Awake, by the global check for type 7.
        ZhuBo_go.SetActive(Global.ChatPanelTypeIsShow(7));
    }

    // Start is called before the first frame update
    void Start()
    {
        AddUIListeners();
        // Listeners and checkmarks are set in Start, after Awake has seeded the keys.
        ShowPanelInfo();
    }

    void InitInfo()
    {
        // Each HasKey guard writes only on first run, so existing choices are never overwritten.
        if (!PlayerPrefs.HasKey(little_chat_worldYunYin))
        {
            PlayerPrefs.SetInt(little_chat_worldYunYin, 0);
        }
        if (!PlayerPrefs.HasKey(little_chat_mengguoYunYin))
        {
            PlayerPrefs.SetInt(little_chat_mengguoYunYin, 0);
        }
        if (!PlayerPrefs.HasKey(little_chat_guojiaYunYin))
        {
            PlayerPrefs.SetInt(little_chat_guojiaYunYin, 0);
        }
        if (!PlayerPrefs.HasKey(little_chat_bangpaiYunYin))
        {
            PlayerPrefs.SetInt(little_chat_bangpaiYunYin, 0);
        }
        if (!PlayerPrefs.HasKey(little_chat_duiwuYunYin))
        {
            PlayerPrefs.SetInt(little_chat_duiwuYunYin, 0);
        }
        if (!PlayerPrefs.HasKey(little_chat_fujinYunYin))
        {
            PlayerPrefs.SetInt(little_chat_fujinYunYin, 0);
        }

        if (!PlayerPrefs.HasKey(little_chat_world))
        {
            PlayerPrefs.SetInt(little_chat_world, 1);
        }
        if (!PlayerPrefs.HasKey(little_chat_mengguo))
        {
            PlayerPrefs.SetInt(little_chat_mengguo, 1);
        }
        if (!PlayerPrefs.HasKey(little_chat_guojia))
        {
            PlayerPrefs.SetInt(little_chat_guojia, 1);
        }

        if (!PlayerPrefs.HasKey(little_chat_guild))
        {
            PlayerPrefs.SetInt(little_chat_guild, 1);
        }
        if (!PlayerPrefs.HasKey(little_chat_team))
        {
            PlayerPrefs.SetInt(little_chat_team, 1);
        }
        if (!PlayerPrefs.HasKey(little_chat_near))
        {
            PlayerPrefs.SetInt(little_chat_near, 1);
        }
        if (!PlayerPrefs.HasKey(little_chat_zhubo))
        {
            PlayerPrefs.SetInt(little_chat_zhubo, 1);
        }
        if (!PlayerPrefs.HasKey(little_chat_system))
        {
            PlayerPrefs.SetInt(little_chat_system, 1);
        }
        if (!PlayerPrefs.HasKey(little_chat_other1))
        {
            PlayerPrefs.SetInt(little_chat_other1, 0);
        }
        if (!PlayerPrefs.HasKey(little_chat_other2))
        {
            PlayerPrefs.SetInt(little_chat_other2, 0);
        }
    }

    public void Show()
    {

    }

    private void ShowPanelInfo()
    {
        //监听聊天
        allGouObjs_1[0].SetActive(PlayerPrefs.GetInt(little_chat_worldYunYin) == 1);
        allGouObjs_1[1].SetActive(PlayerPrefs.GetInt(little_chat_mengguoYunYin) == 1);
        allGouObjs_1[2].SetActive(PlayerPrefs.GetInt(little_chat_guojiaYunYin) == 1);
        allGouObjs_1[3].SetActive(PlayerPrefs.GetInt(little_chat_bangpaiYunYin) == 1);
        allGouObjs_1[4].SetActive(PlayerPrefs.GetInt(little_chat_duiwuYunYin) == 1);
        allGouObjs_1[5].SetActive(PlayerPrefs.GetInt(little_chat_fujinYunYin) == 1);

        allGouObjs_2[0].SetActive(PlayerPrefs.GetInt(little_chat_world) == 1);
        allGouObjs_2[1].SetActive(PlayerPrefs.GetInt(little_chat_mengguo) == 1);
        allGouObjs_2[2].SetActive(PlayerPrefs.GetInt(little_chat_guojia) == 1);
        allGouObjs_2[3].SetActive(PlayerPrefs.GetInt(little_chat_guild) == 1);
        allGouObjs_2[4].SetActive(PlayerPrefs.GetInt(little_chat_team) == 1);
        allGouObjs_2[5].SetActive(PlayerPrefs.GetInt(little_chat_near) == 1);
        allGouObjs_2[6].SetActive(PlayerPrefs.GetInt(little_chat_zhubo) == 1);
        allGouObjs_2[7].SetActive(PlayerPrefs.GetInt(little_chat_system) == 1);


        // The value is read as entries split on '|', each with fields split on ';'.
        string str = Global.GetGlobalConfig("ANCHOR_ON_OFF");
        if (!string.IsNullOrEmpty(str))
        {
            string[] strs = str.Split('|');
            for (int i = 0; i < strs.Length; i++)
            {
                string[] open_str = strs[i].Split(';');

                // Entries with fewer than three fields, or whose first field is not "1", are
                // skipped, and the first matching entry decides. For "0;a;1|1;b;0", the first
                // entry is skipped and the second hides the section. If no entry matches,
                // allGouObjs_3[0] keeps whatever state it already had.
                if (open_str.Length > 2 && open_str[0].Equals("1"))
                {
                    if (open_str[2].Equals("0"))
                    {
                        allGouObjs_3[0].SetActive(false);   //如果配置里关闭了主播频道 那就让ui也关闭
                        GameObjectExpand.AFHide(content3_go);
                        // The stored value is forced to 0 and the checkmark is off, so the next
                        // SaveData also writes 0.
                        PlayerPrefs.SetInt(little_chat_other1, 0);
                        break; //不显示则跳出
                    }
                    else 
                    {
                        GameObjectExpand.AFShow(content3_go);
                    }
                    // Reached only when the third field is not "0"; the section is shown and the
                    // checkmark follows the player's saved value.
                    allGouObjs_3[0].SetActive(PlayerPrefs.GetInt(little_chat_other1) == 1);   //如果配置里开启了主播频道 那ui就继续判断玩家自己保存数据 显示或者不显示 
                    break;
                }
            }
        }
        else
        {
            // With no config value, the section's visibility is left alone and only the saved
            // value is applied.
            allGouObjs_3[0].SetActive(PlayerPrefs.GetInt(little_chat_other1) == 1);
        }

        allGouObjs_3[1].SetActive(PlayerPrefs.GetInt(little_chat_other2) == 1);

    }

    void ObjContentShow()
    {
    }

    void ObjContentHide()
    {
    }

    /// <summary>
    /// 确定
    /// </summary>
    public void OnOk()
    {
        Save();
        Close();
    }

    /// <summary>
    /// 取消
    /// </summary>
    public void OnCancel()
    {
        Close();
    }

    public void OnCheck(string msg)
    {
    
    }

    /// <summary>
    /// Acts as a single choice: every other checkmark in group one is hidden and the chosen one is
    /// toggled, so at most one stays checked, and clicking the checked one leaves none. Text that
    /// is not a number is ignored.
    /// </summary>
    public void OnNewCheck_1(string indexInfo)
    {
        int index;
        if (int.TryParse(indexInfo, out index))
        {
            //通知其它对象关闭协议显示
            for (int i = 0; i < allGouObjs_1.Count; i++)
            {
                if (i != index)
                {
                    GameObjectExpand.AFHide(allGouObjs_1[i]);
                }
            }
            if (index < allGouObjs_1.Count)
            {
                //改变对象选中情况
                allGouObjs_1[index].SetActive(!allGouObjs_1[index].activeSelf);
            }
        }
    }

    /// <summary>
    /// Multiple choice: only the chosen checkmark flips. Input that is not a number, or an index at
    /// or past Count, does nothing.
    /// </summary>
    public void OnNewCheck_2(string indexInfo)
    {
        int index;
        if (int.TryParse(indexInfo, out index))
        {
            if (index < allGouObjs_2.Count)
            {
                allGouObjs_2[index].SetActive(!allGouObjs_2[index].activeSelf);
            }
        }
    }

    /// <summary>
    /// Same toggle rule as group two, applied to the two entries of group three.
    /// </summary>
    public void OnNewCheck_3(string indexInfo)
    {
        int index;
        if (int.TryParse(indexInfo, out index))
        {
            if (index < allGouObjs_3.Count)
            {
                allGouObjs_3[index].SetActive(!allGouObjs_3[index].activeSelf);
            }
        }
    }

    void Save()
    {
    }

    /// <summary>
    /// 关闭界面消息
    /// </summary>
    void Close()
    {
        ObjContentHide();
    }

    /// <summary>
    /// 关闭界面重置状态
    /// </summary>
    void ClosePanel()
    {
        // Saves before closing, so PlayerPrefs hold the checkmark states the player left on
        // screen.
        SaveData();
        UIManager.GetInstance().Close(panelName);
    }

    void OnDisable()
    {
        ObjContentHide();
    }

    /// <summary>
    /// 点击蒙版回调
    /// </summary>
    /// <param name="go"></param>
    public void MaskClick(GameObject go)
    {
        ClosePanel();
    }

    void SaveData()
    {
        //保存音频的
        bool value_world = allGouObjs_1[0].activeSelf;
        bool value_mengguo = allGouObjs_1[1].activeSelf;
        bool value_guojia = allGouObjs_1[2].activeSelf;
        bool value_guild = allGouObjs_1[3].activeSelf;
        bool value_team = allGouObjs_1[4].activeSelf;
        bool value_near = allGouObjs_1[5].activeSelf;
        PlayerPrefs.SetInt(little_chat_worldYunYin, value_world ? 1 : 0);
        PlayerPrefs.SetInt(little_chat_mengguoYunYin, value_mengguo ? 1 : 0);
        PlayerPrefs.SetInt(little_chat_guojiaYunYin, value_guojia ? 1 : 0);
        PlayerPrefs.SetInt(little_chat_bangpaiYunYin, value_guild ? 1 : 0);
        PlayerPrefs.SetInt(little_chat_duiwuYunYin, value_team ? 1 : 0);
        PlayerPrefs.SetInt(little_chat_fujinYunYin, value_near ? 1 : 0);

        // Global.mAutoChatSoundType is refreshed on every save, right after group one's keys are
        // written.
        Global.mAutoChatSoundType = Global.GetAutoPlaySoundChatType();

        //文本显示保存
        bool value_world_ = allGouObjs_2[0].activeSelf;
        bool value_mengguo_ = allGouObjs_2[1].activeSelf;
        bool value_guojia_ = allGouObjs_2[2].activeSelf;
        bool value_guild_ = allGouObjs_2[3].activeSelf;
        bool value_team_ = allGouObjs_2[4].activeSelf;
        bool value_near_ = allGouObjs_2[5].activeSelf;
        bool value_zhubo_ = allGouObjs_2[6].activeSelf;
        bool value_system_ = allGouObjs_2[7].activeSelf;
        PlayerPrefs.SetInt(little_chat_world, value_world_ ? 1 : 0);
        PlayerPrefs.SetInt(little_chat_mengguo, value_mengguo_ ? 1 : 0);
        PlayerPrefs.SetInt(little_chat_guojia, value_guojia_ ? 1 : 0);
        PlayerPrefs.SetInt(little_chat_guild, value_guild_ ? 1 : 0);
        PlayerPrefs.SetInt(little_chat_team, value_team_ ? 1 : 0);
        PlayerPrefs.SetInt(little_chat_near, value_near_ ? 1 : 0);
        PlayerPrefs.SetInt(little_chat_zhubo, value_zhubo_ ? 1 : 0);
        PlayerPrefs.SetInt(little_chat_system, value_system_ ? 1 : 0);

        //第三种情况是预留频道
        bool value_other_1 = allGouObjs_3[0].activeSelf;
        bool value_other_2 = allGouObjs_3[1].activeSelf;
        PlayerPrefs.SetInt(little_chat_other1, value_other_1 ? 1 : 0);
        PlayerPrefs.SetInt(little_chat_other2, value_other_2 ? 1 : 0);
    }

    public void PlaySound()
    {
        // Plays the shared click sound.
        Global.OpenCloseSound();
    }
}
