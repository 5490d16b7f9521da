/*
 * Keeps a stack of open menu windows as two parallel lists, one of window objects and one of menu
 * titles, with curWindow pointing at the top entry. Show checks a message, filters its menu, and
 * closes the current window when the title repeats. It then removes any earlier window with the
 * same title, creates the full-shield prefab and wires its child views. Finally it pushes the new
 * window and hides the ones beneath it. RemoveAfWindowLists pops an entry and brings back the new
 * top, while CloseAllAfWindow empties both lists. Awake must run first, since it sets Instance and
 * the starting scale.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class AfWindowMgrView : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake, so it is null until this component has awoken.
    /// </summary>
    public static AfWindowMgrView Instance;
    //全屏遮罩的预设
    public GameObject fullShieldPref;
    //半屏（原窗口样式）遮罩的预设
    public GameObject halfShieldPref;
    public AfWindow curWindow;
    /// <summary>
    /// The window under the one on top of AfWindowLists, null when fewer than two are open.
    /// </summary>
    public GameObject lastWindow
    {
        // With windows A, B, C in the list, this returns B.
        get { return AfWindowLists.Count > 1 ? AfWindowLists[AfWindowLists.Count - 2] : null; }
    }
    /// <summary>
    /// Applied to each new window in Show and to curWindow in SetScaleSize, except for the menus
    /// named by the A_W_M_11230 and K_W_2 tips.
    /// </summary>
    float scaleSize = 1;
    /// <summary>
    /// When false, Show returns before creating a window, unless the message's menu is the
    /// A_W_M_11230 tip.
    /// </summary>
    private bool openAbility = true;
    /// <summary>
    /// 当前打开了全屏遮罩的窗口
    /// </summary>
    private bool isFullshield;
    /// <summary>
    /// 全屏遮罩的GO
    /// </summary>
    private GameObject fullShieldGo;
    private Texture fullShieldBgTex;
    public Texture FullShieldBgTex
    {
        get
        {
            // The field is filled only by LoadCompleted, so a read may still return null, and each
            // read while it is null starts another load.
            if (fullShieldBgTex == null)
            {
                LoadFullShieldBgTex();
            }
            return fullShieldBgTex;
        }
    }
    void Awake()
    {
        Instance = this;
        this.SetScaleSize(DisplayMap.UICameraSize);
    }
    void LoadFullShieldBgTex()
    {
        Global.netload.LoadTexture(AssetsManager.data_CommonTexPath + "img_yjjmdi", LoadCompleted);
    }
    void LoadCompleted(object retVal, object param)
    {
        // After a failed load the field stays null, so the next FullShieldBgTex read tries again.
        if (retVal == null)
        {
            LoggerHelper.Error("找不到图片资源：img_yjjmdi");
            return;
        }
        fullShieldBgTex = retVal as Texture;
    }
    public void SetOpenAbility(bool openAbility)
    {
        this.openAbility = openAbility;
    }
    public void SetScaleSize(float size)
    {
        scaleSize = size;
        // Windows of these two menus keep their own scale, but the stored size still applies to
        // later windows.
        if (curWindow != null)
        {
            if (curWindow.curMainMenu == Global.GetTip("A_W_M_11230"))
            {
                return;
            }
            if (curWindow.curMainMenu == Global.GetTip("K_W_2"))
            {
                return;
            }
            curWindow.transform.localScale = scaleSize * Vector3.one;
        }
    }
    //判断菜单是否处于打开状态
    public bool isOpen(string menuUid)
    {
        if (curWindow == null)
        {
            return false;
        }
        // Only the main menu uid is compared; the sub menu is ignored.
        if (curWindow.curMainMenuUid != menuUid)
        {
            return false;
        }
        return true;
    }
    //判断菜单是否处于打开状态
    public bool isOpen(string menuUid, string submenu)
    {
        if (curWindow == null)
        {
            return false;
        }
        if (curWindow.curMainMenuUid != menuUid)
        {
            return false;
        }
        // A null or empty current sub menu never matches, even when submenu is empty too.
        if (!string.IsNullOrEmpty(curWindow.curSubMenu))
        {
            if (curWindow.curSubMenu == submenu)
                return true;
        }
        return false;
    }
    public bool FullshieldShowing()
    {
        if (curWindow == null)
        {
            return false;
        }
        // Returns false whenever no window is current, whatever the flag holds.
        return isFullshield;
    }
    public Transform GetSubBtnTransform(string btnName)
    {
        if (curWindow != null)
        {
            return curWindow.GetSubBtnTransform(btnName);
        }
        return null;
    }

    public Transform GetCloseTransform()
    {
        if (curWindow != null)
        {
            return curWindow.GetCloseTransform();
        }
        return null;
    }

    /// <summary>
    /// Title of the top window, or empty when nothing is open; Show compares against it to decide
    /// on clearing the cache and replacing the current window.
    /// </summary>
    string LastTitle = "";

    public void ChangeTransparent(float value)
    {
        // Clamps to the range 0 to 1, so 1.4 becomes 1 and -0.2 becomes 0.
        if (value < 0)
        {
            value = 0;
        }
        else if (value > 1)
        {
            value = 1;
        }
        if (curWindow != null)
        {
            curWindow.SetTransparent(value);
        }
    }
    public void Show(FullShieldWindowMsg msg)
    {
        Menu extend_menu = null;
        // CheckValid also hands back the menu through extend_menu; a null result stops Show.
        FullShieldWindowMsg shieldMsg = AfWindow.CheckValid(msg, out extend_menu);
        if (shieldMsg == null)
        {
            return;
        }
        extend_menu = MenuFilter(extend_menu, shieldMsg.option.jsonFileName);

        if (extend_menu.nolist && string.IsNullOrEmpty(extend_menu.title))
        {
            extend_menu.title = shieldMsg.menu;
        }

        // On the first Show, LastTitle takes the new title, so the cache clear below is skipped.
        if (string.IsNullOrEmpty(LastTitle))
        {
            LastTitle = extend_menu.title;
        }

        if (extend_menu.title != LastTitle)
        {
            AfWindowCacheMgr.GetInstance().ClearCache();
        }

        //判断
        if (!extend_menu.Contain(shieldMsg.menuUid))
        {
            LoggerHelper.Debug("error, 菜单未允许打开，找不到界面:" + shieldMsg.menuUid);
            return;
        }

        // With the same title as the top window, the current window is closed so the new one
        // replaces it rather than stacking. This runs before the openAbility check, so when
        // opening is disabled the current window still closes.
        if (extend_menu.title == LastTitle)
        {
            CloseWithoutRollback();
        }
        if (!shieldMsg.menu.Equals(Global.GetTip("A_W_M_11230")))
        {
            if (openAbility == false)
            {
                return;
            }
        }
        //关闭相同窗口
        if (AfWindowTitleLists.Contains(extend_menu.title))
        {
            // A window with this title deeper in the stack is destroyed and removed at the same
            // index from both lists, so each title appears at most once.
            int index = AfWindowTitleLists.IndexOf(extend_menu.title);
            Destroy(AfWindowLists[index]);
            AfWindowLists.RemoveAt(index);
            AfWindowTitleLists.RemoveAt(index);
        }

        //这里可以根据配置文件中的Style数据，来查看是“页签样式”，“子菜单”，or“全屏面板”
        AfMenuItem item = extend_menu.Get(shieldMsg.menuUid);
        // A missing style defaults to fullshield; any style not containing fullshield is logged
        // and rejected before LastTitle changes.
        if (string.IsNullOrEmpty(item.Style))
        {
            item.Style = "fullshield";
        }
        if (item.Style.Contains("fullshield"))
        {
            //打开了全屏遮罩
            isFullshield = true;
            //全屏面板样式的UI
            GameObject obj = GameObject.Instantiate(fullShieldPref) as GameObject;
            // The window is parented under this manager and reset to its origin and unit scale;
            // the scale is overwritten below for most menus.
            obj.transform.parent = this.transform;
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;
            curWindow = obj.AddComponent<AfWindow>();
            // The child references must be wired before curWindow.Show runs at the end.
            InitFullShiled(curWindow);
        }
        else
        {
            LoggerHelper.Debug("error, 不支持的菜单样式:" + item.Style);
            return;
        }

        LastTitle = extend_menu.title;

        //特殊处理
        if (shieldMsg.menu != Global.GetTip("A_W_M_11230") && shieldMsg.menu != Global.GetTip("K_W_2"))
        {
            //一些全屏遮罩界面会特殊处理，
            curWindow.transform.localScale = scaleSize * Vector3.one;
        }

        // These menu uids also send message 115 to the "slave" Lua handler when the interop client
        // exists.
        if (shieldMsg.menuUid == "1088" ||
            shieldMsg.menuUid == "1089" ||
            shieldMsg.menuUid == "1090" ||
            shieldMsg.menuUid == "1091" ||
            shieldMsg.menuUid == "1239")
        {
            if (Global.mInterClient != null)
            {
                Global.mInterClient.LuaMsg("slave", 115, "");
            }
        }

        // Pushing the window before SetOtherPanelHide makes it the last entry, so it stays active
        // while every earlier one is hidden.
        AddAfWindowLists(curWindow.gameObject, extend_menu.title);
        SetOtherPanelHide();
        curWindow.Show(shieldMsg, extend_menu);
    }
    private void InitFullShiled(AfWindow afWindow)
    {
        // Expects a Whole child holding AfMenuContent, AfMenuBg and AfSubMenu; if one is missing,
        // FindChild returns null and the next access throws.
        afWindow.whole = FindChild(afWindow.gameObject, "Whole");
        afWindow.afContent = FindChild(afWindow.whole, "AfMenuContent").GetComponent<AfMenuContentView>();
        afWindow.afMenuBg = FindChild(afWindow.whole, "AfMenuBg").GetComponent<AfMenuControllerView>();
        afWindow.afSubMenu = FindChild(afWindow.whole, "AfSubMenu").GetComponent<AfSubMenu>();
        afWindow.afMenuBg.afFullShield = afWindow;
        afWindow.afSubMenu.afFullShiled = afWindow;
    }

    public void UpdateActivitCount()
    {
        if (curWindow != null)
        {
            curWindow.UpdateTipCount();
        }
    }
    public void CloseWithoutRollback()
    {
        if (curWindow != null)
        {
            curWindow.CloseWithoutRollback();
            // Drops the reference after asking the window to close.
            curWindow = null;
        }
    }
    public void Close()
    {
        if (curWindow != null)
        {
            // Unlike CloseWithoutRollback, curWindow is kept here, and the window cache is
            // cleared.
            curWindow.Close(false);
            AfWindowCacheMgr.GetInstance().ClearCache();
        }
    }
    private void SetOtherPanelHide()
    {
        // Stops one short of the end, so the top window stays active.
        for (int i = 0; i < AfWindowLists.Count - 1; i++)
        {
            if (AfWindowLists[i] != null)
            {
                AfWindowLists[i].SetActive(false);
            }
        }
    }
    /// <summary>
    /// Parallel lists: index i of one belongs with index i of the other, so entries are added and
    /// removed in pairs.
    /// </summary>
    public List<GameObject> AfWindowLists = new List<GameObject>();
    public List<String> AfWindowTitleLists = new List<String>();
    public void AddAfWindowLists(GameObject obj, string titleName)
    {
        AfWindowLists.Add(obj);
        AfWindowTitleLists.Add(titleName);
    }

    public void RemoveAfWindowLists(GameObject obj)
    {
        if (obj == null)
            return;
        // The title is removed at the object's index before the object itself, keeping the lists
        // aligned.
        int index = AfWindowLists.IndexOf(obj);
        if (AfWindowTitleLists.Count > index)
        {
            AfWindowTitleLists.RemoveAt(index);
        }
        
        AfWindowLists.Remove(obj);
        curWindow = null;
        LastTitle = "";
        // The new top becomes curWindow, and it and its content panel are activated again, undoing
        // SetOtherPanelHide.
        if (AfWindowLists.Count > 0)
        {
            curWindow = AfWindowLists[AfWindowLists.Count - 1].GetComponent<AfWindow>();
            LastTitle = AfWindowTitleLists[AfWindowTitleLists.Count - 1];
            curWindow.gameObject.SetActive(true);
            curWindow.afContent.ReActivePanel();
            // When the restored title contains the configured EVERYDAY_PANEL value, the
            // activitywindow Lua handler gets message 100 twice, first with "200" and then with
            // "300".
            if (JsonDB.Get_global_configDB("EVERYDAY_PANEL") != null && LastTitle.Contains(JsonDB.Get_global_configDB("EVERYDAY_PANEL")._var))
            {
                Global.mInterClient.LuaMsg("activitywindow", 100, "200");
                Global.mInterClient.LuaMsg("activitywindow", 100, "300");
            }
        }
    }

    //退出游戏时，清空所有界面
    public void CloseAllAfWindow()
    {
        for (int i = 0; i < AfWindowLists.Count; i++)
        {
            Destroy(AfWindowLists[i]);
            // Unity's Destroy takes effect at the end of the frame, so the entry is still non-null
            // here and its panel is removed from the UI cache.
            if (AfWindowLists[i] != null)
            {
                AfWindow af = AfWindowLists[i].GetComponent<AfWindow>();
                if (af != null)
                {
                    UIManager.GetInstance().RemoveCacheUIPanel(af.gameObject);
                }
            }
        }
        // Resets all stack state, so the next Show behaves as on first use.
        curWindow = null;
        LastTitle = "";
        AfWindowLists.Clear();
        AfWindowTitleLists.Clear();
    }
    
    public static GameObject FindChild(GameObject obj, string name)
    {
        // Transform.Find looks only below obj, by child name or slash path.
        Transform child = obj.transform.Find(name);
        if (child != null)
        {
            return child.gameObject;
        }
        return null;
    }

    public static Menu MenuFilter(Menu menu, string jsonFile)
    {
        // For these two json files the items are copied into a new array in the same order; other
        // files pass through unchanged.
        if (jsonFile == "menu_activity")
        {
            List<AfMenuItem> item = new List<AfMenuItem>();
            for (int i = 0; i < menu.menus.Length; i++)
            {
                item.Add(menu.menus[i]);
            }

            menu.menus = item.ToArray();
        }

        if (jsonFile == "menu_3dmmo_setting")
        {
            List<AfMenuItem> item = new List<AfMenuItem>();
            for (int i = 0; i < menu.menus.Length; i++)
            {
                item.Add(menu.menus[i]);
            }

            menu.menus = item.ToArray();
        }

        return menu;
    }
}
