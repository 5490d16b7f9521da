/*
 * Builds and drives the menu window's background and its currency buttons. initMenu creates a
 * MenuBgView from one of ten prefabs under BGParent, chosen by the menu's panelType. Show then
 * passes the selected item to that background, so menuBg must exist before SetTitle, ShowHuoBi or
 * UpdateActivityMenuCount are used. AddYinliang and AddYuanbao read an item's source list to
 * choose between a "comes from" hint and the item tips. Close hides the window and clears the
 * window cache, the auction panel state and the shared UI effect node.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using InterMsg;
using System;

public class AfMenuControllerView : MonoBehaviour
{
    public Transform BGParent;
    public GameObject Type_0Pref;
    public GameObject Type_1Pref;
    public GameObject Type_2Pref;
    public GameObject Type_3Pref;
    public GameObject Type_4Pref;
    public GameObject Type_5Pref;
    public GameObject Type_6Pref;
    public GameObject Type_7Pref;
    public GameObject Type_8Pref;
    public GameObject Type_9Pref;
    [HideInInspector]
    public AfWindow afFullShield;
    [HideInInspector]
    public AFWindowType type;
    private string MenuName;
    [HideInInspector]
    public MenuBgView menuBg;

    /// <summary>
    /// Each Awake overwrites this field, so it refers to the most recently awakened controller. It
    /// is never cleared here.
    /// </summary>
    public static AfMenuControllerView Instance;

    private void Awake()
    {
        Instance = this;
    }

    void Start()
    {
    }

    public void ShowBg(FullShieldWindowMsg menu)
    {
        // This path always uses Type_0Pref, whatever the menu's panel type.
        menuBg = Global.AddWidget<MenuBgView>(BGParent, Type_0Pref);
        menuBg.SetTitle(menu.menuUid);
    }

    public void Show(Menu menus, AfMenuItem menuSelected ,AFWindowType type = AFWindowType.None)
    {
        // A UI effect node left on the shared receiver is destroyed and cleared before the new
        // background is built. Close does the same.
        if (UIMsgReceive.instance.mUIEffectNode != null)
        {
            UIMsgReceive.instance.mUIEffectNode.DestroyNow();
            UIMsgReceive.instance.mUIEffectNode = null;
        }
        initMenu(menus, (int)type);
        // This relies on initMenu having assigned menuBg. When the menu data is missing, initMenu
        // returns early and menuBg keeps its previous value.
        menuBg.ClickItem(menuSelected);
        this.type = type;
    }


    private void initMenu(Menu menu, int type = 0)
    {
        if (menu == null || menu.menus == null)
        {
            LoggerHelper.Error("No Menu Info");
            return;
        }

        // Values 0 to 9 map directly to Type_0Pref through Type_9Pref. Any other value creates
        // nothing and leaves menuBg as it was, so SetInfo then runs on the earlier background.
        int paneltype = menu.panelType;
        switch (paneltype)
        {
            case 0:
                menuBg = Global.AddWidget<MenuBgView>(BGParent, Type_0Pref);
                break;
            case 1:
                menuBg = Global.AddWidget<MenuBgView>(BGParent, Type_1Pref);
                break;
            case 2:
                menuBg = Global.AddWidget<MenuBgView>(BGParent, Type_2Pref);
                break;
            case 3:
                menuBg = Global.AddWidget<MenuBgView>(BGParent, Type_3Pref);
                break;
            case 4:
                menuBg = Global.AddWidget<MenuBgView>(BGParent, Type_4Pref);
                break;
            case 5:
                menuBg = Global.AddWidget<MenuBgView>(BGParent, Type_5Pref);
                break;
            case 6:
                menuBg = Global.AddWidget<MenuBgView>(BGParent, Type_6Pref);
                break;
            case 7:
                menuBg = Global.AddWidget<MenuBgView>(BGParent, Type_7Pref);
                break;
            case 8:
                menuBg = Global.AddWidget<MenuBgView>(BGParent, Type_8Pref);
                break;
            case 9:
                menuBg = Global.AddWidget<MenuBgView>(BGParent, Type_9Pref);
                break;
            default:
                break;
        }
        // The type argument is the AFWindowType from Show, cast to int.
        menuBg.SetInfo(this, menu, type);
    }

    public void SetTitle(AfMenuItem item)
    {
        menuBg.SetTitle(item);
    }

    private bool CheckTitle(string title)
    {
        foreach (char ch in title.ToCharArray())
        {
            if ((ch >= '0' && ch <= '9') || (ch >= 'A' && ch <= 'Z') || (ch >= 'a' && ch <= 'z'))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    ///刷新活动菜单数量
    /// </summary>
    public void UpdateActivityMenuCount()
    {
        // Every child of itemParent_tf must carry a menuBtnView. A child without one yields null
        // from GetComponent, and the call then throws.
        for (int i = 0; i < menuBg.itemParent_tf.childCount; i++)
        {
            menuBg.itemParent_tf.GetChild(i).GetComponent<menuBtnView>().RefreshCount();
        }
    }

    /// <summary>
    /// The window is hidden and closed and the cache cleared before AFMENU_CLOSE is broadcast.
    /// Listeners receive the AfWindow itself as the payload.
    /// </summary>
    public void Close()
    {
        Global.CloseButtonSound();
        GameObjectExpand.AFHide(gameObject);
        afFullShield.Close(true);
        AfWindowCacheMgr.GetInstance().ClearCache();
        AllaNor.MsgDispatch.SendMsg(LocalMsgType.AFMENU_CLOSE, afFullShield, false);

        // The auction request state is cleared only when the shared client exists.
        if (Global.mInterClient != null)
        {
            Global.mInterClient.mReqAuctionDataPanelState.Clear();
        }

        if (UIMsgReceive.instance.mUIEffectNode != null)
        {
            UIMsgReceive.instance.mUIEffectNode.DestroyNow();
            UIMsgReceive.instance.mUIEffectNode = null;
        }

    }

    public void DestroyPanel(GameObject panel)
    {
        if (panel == null)
        {
            return;
        }
        // The panel is hidden first so it disappears immediately, because Unity's Destroy takes
        // effect only at the end of the frame.
        GameObjectExpand.AFHide(panel);
        Destroy(panel);

    }

    /// <summary>
    /// 重画背景
    /// </summary>
    public void Reshape()
    {
        float width = afFullShield.size.x;
        float height = afFullShield.size.y;
    }

    /// <summary>
    /// 显示货币
    /// </summary>
    /// <param name="afMenuItem"></param>
    public void ShowHuoBi(AfMenuItem afMenuItem)
    {
        menuBg.ShowHuoBi(afMenuItem);
    }

    /// <summary>
    /// 添加银两
    /// </summary>
    public void AddYinliang()
    {

        InterItemDef item = null;

        // Item 19011's _button_name holds source UI ids, either one entry or several joined by
        // '|'. Anything after '#' in an entry is dropped. For example, "12#x|34" gives ids 12 and
        // 34.
        if (InterClient.mItemDesp2.TryGetValue(19011, out item))
        {
            if (item._DB._button_name.Contains("|"))
            {
                string[] UITag_self = item._DB._button_name.Split('|');

                for (int i = 0; i < UITag_self.Length; i++)
                {
                    int uid = 0;
                    //如果是外部跳转则UIID"#"后面为需要外部参数
                    if (UITag_self[i].Contains("#"))
                    {
                        UITag_self[i] = UITag_self[i].Split('#')[0];
                    }

                    // An entry that is not an integer logs an error and ends the method, even when
                    // later entries are valid. No tips are shown in that case.
                    if (int.TryParse(UITag_self[i], out uid))
                    {
                        // The first entry whose panel is already in the current menu shows the
                        // "comes from" hint, with the system name and item name, and returns.
                        if (afFullShield.curMenu.Contain(SystemOpenUtil.GetAfWindowPanelId(uid)))
                        {
                            var data = JsonDB.Get_system_openDB(uid);
                            if (data != null)
                            {
                                Global.Alert(Global.GetTip("AfMenuController_come_from_tips", data._t_system_name, item._DB._name), false);
                                return;
                            }
                            else
                            {
                                LoggerHelper.Error($"功能开启表无uid：{uid}");
                                return;
                            }
                        }
                    }
                    else
                    {
                        LoggerHelper.Error("19011物品来源格式错误");
                        return;
                    }
                }
            }
            else
            {
                int uid = 0;
                string source = item._DB._button_name;
                //如果是外部跳转则UIID"#"后面为需要外部参数
                if (source.Contains("#"))
                {
                    // The cut value is kept in a local copy; the shared item definition is left as is.
                    source = source.Split('#')[0];
                }
                if (int.TryParse(source, out uid))
                {
                    if (afFullShield.curMenu.Contain(SystemOpenUtil.GetAfWindowPanelId(uid)))
                    {
                        var data = JsonDB.Get_system_openDB(uid);
                        if (data != null)
                        {
                            Global.Alert(Global.GetTip("AfMenuController_come_from_tips", data._t_system_name, item._DB._name), false);
                            return;
                        }
                        else
                        {
                            LoggerHelper.Error($"功能开启表无uid：{uid}");
                            return;
                        }
                    }
                }
                else
                {
                    LoggerHelper.Error("19011物品来源格式错误");
                    return;
                }
            }
        }
        else
        {
            LoggerHelper.Error("不存在物品id：19011");
            return;
        }


        // This is reached only when no entry's panel is in the current menu. The tips view
        // receives the type id under the key "typeid".
        Dictionary<string, object> dir = new Dictionary<string, object>();
        dir.Add("typeid", 19011);
        AllaNor.MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", dir, true);
    }

    /// <summary>
    /// 添加元宝
    /// </summary>
    public void AddYuanbao()
    {
        InterItemDef item = null;

        // This is the same source check as AddYinliang, applied to item 19009, with one more menu
        // check before the tips are sent.
        if (InterClient.mItemDesp2.TryGetValue(19009, out item))
        {
            if (item._DB._button_name.Contains("|"))
            {
                string[] UITag_self = item._DB._button_name.Split('|');

                for (int i = 0; i < UITag_self.Length; i++)
                {
                    int uid = 0;
                    //如果是外部跳转则UIID"#"后面为需要外部参数
                    if (UITag_self[i].Contains("#"))
                    {
                        UITag_self[i] = UITag_self[i].Split('#')[0];
                    }

                    if (int.TryParse(UITag_self[i], out uid))
                    {
                        if (afFullShield.curMenu.Contain(SystemOpenUtil.GetAfWindowPanelId(uid)))
                        {
                            var data = JsonDB.Get_system_openDB(uid);
                            if (data != null)
                            {
                                Global.Alert(Global.GetTip("AfMenuController_come_from_tips", data._t_system_name, item._DB._name), false);
                                return;
                            }
                            else
                            {
                                LoggerHelper.Error($"功能开启表无uid：{uid}");
                                return;
                            }
                        }
                    }
                    else
                    {
                        LoggerHelper.Error("19009物品来源格式错误");
                        return;
                    }
                }
            }
            else
            {
                int uid = 0;
                string source = item._DB._button_name;
                //如果是外部跳转则UIID"#"后面为需要外部参数
                if (source.Contains("#"))
                {
                    source = source.Split('#')[0];
                }
                if (int.TryParse(source, out uid))
                {
                    if (afFullShield.curMenu.Contain(SystemOpenUtil.GetAfWindowPanelId(uid)))
                    {
                        var data = JsonDB.Get_system_openDB(uid);
                        if (data != null)
                        {
                            Global.Alert(Global.GetTip("AfMenuController_come_from_tips", data._t_system_name, item._DB._name), false);
                            return;
                        }
                        else
                        {
                            LoggerHelper.Error($"功能开启表无uid：{uid}");
                            return;
                        }
                    }
                }
                else
                {
                    LoggerHelper.Error("19009物品来源格式错误");
                    return;
                }
            }
        }
        else
        {
            LoggerHelper.Error("不存在物品id：19009");
            return;
        }



        // When the current menu's Contain reports true for an empty id, the tips are not shown.
        if (afFullShield.curMenu.Contain(""))
        {
            return;
        }

        Dictionary<string, object> dir = new Dictionary<string, object>();
        dir.Add("typeid", 19009);
        AllaNor.MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", dir, true);
    }

    /// <summary>
    /// 添加仙玉
    /// </summary>
    public void AddXianyu()
    {
        // When "1108" is in the current menu, nothing happens. Otherwise panel 122901 is opened.
        if (afFullShield.curMenu.Contain("1108"))
        {
            return;
        }

        SystemOpenUtil.OpenPanel(122901);
    }


    public void ClickSound()
    {
        Global.OpenCloseSound();

    }

}
