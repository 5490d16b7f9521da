/*
 * Carries the data for opening a window: asset key, menu, menu uid, optional submenu, parameter
 * and z depth, plus an optional close callback with its parameter.
 */
using System;
using UnityEngine;
using XLua;

[Hotfix]
public class FullShieldWindowMsg
{
    public string assetKey;
    public string menu;
    public string menuUid;
    public object param;
    public FullShieldOption option;
    public Action<object> closeCallack = null;
    public object callackParam = null;
    public int modelZ = 1000;

    public string submenu;                        // 打开的窗口

    public FullShieldWindowMsg(string assetKey, string menu, string menuUid, object param, int panelZ = 1000, string submenu = "")
    {
        this.assetKey = assetKey;
        this.menu = menu;
        this.submenu = submenu;
        this.menuUid = menuUid;
        this.param = param;
        // Each message gets its own FullShieldOption with an empty jsonFileName.
        this.option = new FullShieldOption();
        this.option.jsonFileName = string.Empty;
        // panelZ is stored in modelZ; when the argument is omitted, both are 1000.
        modelZ = panelZ;
    }

    public FullShieldWindowMsg(string assetKey, string menu, string menuUid, object param, Action<object> CloseCallack, object callackParam, int panelZ = 1000, string submenu = "")
    {
        this.assetKey = assetKey;
        this.menu = menu;
        this.submenu = submenu;
        this.menuUid = menuUid;
        this.param = param;
        this.option = new FullShieldOption();
        this.option.jsonFileName = string.Empty;
        // Only this constructor sets the callback fields; with the other one, both stay null.
        this.closeCallack = CloseCallack;
        this.callackParam = callackParam;
        modelZ = panelZ;
    }
}
