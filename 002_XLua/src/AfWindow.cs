using fastJSON;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using LitJson;

// afwindow
public class AfWindow : MonoBehaviour {
    public Vector2 size;

    public AfMenuControllerView afMenuBg;
    public AfSubMenu afSubMenu;

    public AfMenuContentView afContent;

    public GameObject whole;

    public static Dictionary<string, Menu> cacheMenuDic = new Dictionary<string, Menu>();

    /// <summary>
    /// 当前展示的菜单信息
    /// </summary>
    public Menu curMenu;

    /// <summary>
    /// 当前选中的一级菜单
    /// 当前选中的菜单可能为null
    /// </summary>
    public AfMenuItem curMenuItem;

    /// <summary>
    /// 当前选中的一级菜单名字
    /// </summary>
    public string curMainMenu = string.Empty;

    /// <summary>
    /// 当前主菜单ID
    /// </summary>
    public string curMainMenuUid = string.Empty;

    /// <summary>
    /// 当前选中的二级菜单
    /// 可能为null-------
    /// </summary>
    public string curSubMenu = string.Empty;

    FullShieldWindowMsg curShowMsg;

    private void DeleteCurrentGameObject()
    {        
        if (AfWindowMgrView.Instance.curWindow != null)
        {
               UIManager.GetInstance().RemoveCacheUIPanel(AfWindowMgrView.Instance.curWindow.gameObject);
        }
        AfWindowMgrView.Instance.RemoveAfWindowLists(gameObject);
        UIPanel[] panels = gameObject.GetComponentsInChildren<UIPanel>(true);
        for (int i = 0; i < panels.Length; i++)
        {
            string name = UIManager.GetInstance().GetPanelName(panels[i].gameObject);
            if (!string.IsNullOrEmpty(name))
                UIManager.GetInstance().Close(name);
        }
        GameObject.Destroy(gameObject);
    }

    public void CloseWithoutRollback()
    {
        DeleteCurrentGameObject();
    }

    public void Close(bool callBackFun = true) {
        DeleteCurrentGameObject();
        if (!ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().isGuiding) {
            CallGCCollect();
        }
        ModelManager.Instance.Get<LogicLibrary.GuideManagerLogic>().CheckNeedEndGuide();
        MsgDispatch.SendMsg("PubHelp_CloseHelp", null, true);
        MsgDispatch.SendMsg (100182, null, false);
    }

    static FullShieldWindowMsg CheckMenuAndJsonFile (FullShieldWindowMsg msg, out Menu curMenuInfo) {
        Menu cur = null;
        if (GameConfigManager.IS_AF_DEMO ()) {
            LoggerHelper.Debug ("CheckMenuAndJsonFile--------------------------->" + msg.menuUid + "     " + msg.option.jsonFileName);
        }
        Menu menuInfo;
        if (string.IsNullOrEmpty(msg.assetKey)) {
            msg.assetKey = "menu_nolist";
        }
        if (!cacheMenuDic.TryGetValue(msg.assetKey,out menuInfo)) {
            LoggerHelper.Error("找不到界面数据--->" + msg.assetKey +"     " + msg.menuUid);

            curMenuInfo = null;
            return null;
        }

        cur = menuInfo;
        msg.option.jsonFileName = msg.assetKey;

        if (string.IsNullOrEmpty (msg.menu))
        {
            msg.menu = cur.menus[0].Name;
        }
        if (string.IsNullOrEmpty (msg.menuUid)) {
            msg.menuUid = cur.menus[0].UID;
        }
        msg.option.showMainList = !cur.nolist;

        curMenuInfo = cur;

        return msg;

    }

    public static FullShieldWindowMsg CheckValid(FullShieldWindowMsg msg, out Menu menuInfo) {
        if (msg == null) {
            LoggerHelper.Error("CheckValid fun ---> msg is null!");
        }
        msg = CheckMenuAndJsonFile(msg, out menuInfo);
        if (msg == null) {
            return null;
        }

        var curMenuItem = menuInfo.Get(msg.menuUid);
        if (curMenuItem == null) {
            LoggerHelper.Debug("子菜单===值有误==="+ msg.menuUid);
            return null;
        }

        if (!curMenuItem.HasSub()) {
            msg.submenu = null;
            LoggerHelper.Warning("CheckValid fun ---> msg.submenu is null!", null, true);
        } else if (!curMenuItem.ContainSub(msg.submenu)) {
            msg.submenu = curMenuItem.SubMenus[0].Name;
        }
        return msg;
    }

    void SendMsgCloseUnnecessary() {
        MsgDispatch.SendMsg ("MRCZ_Close_Click", null, true);
        MsgDispatch.SendMsg ("SCHL_Close_Click", null, true);
        MsgDispatch.SendMsg ("FanLi_Close_Click", null, true);
        MsgDispatch.SendMsg ("JiJin_Close_Click", null, true);
        MsgDispatch.SendMsg ("YueKa_Close_Click", null, true);
        MsgDispatch.SendMsg ("HongBao_Close_Click", null, true);
        MsgDispatch.SendMsg ("QiTianLe_Close_Click", null, true);
        MsgDispatch.SendMsg ("ZaiXianJiangLi_Close_Click", null, true);

        UIManager.GetInstance ().Close ("guildwarresult");
    }

    // 显示界面
    public void Show (FullShieldWindowMsg msgValid, Menu menuInfo) {
        SendMsgCloseUnnecessary ();
        string fullPath = string.Empty;
        var curMenuItem = menuInfo.Get (msgValid.menuUid);
        if (curMenuItem == null) {
            LoggerHelper.Debug("菜单栏=="+msgValid.menuUid);
        }

        curShowMsg = msgValid;
        curMainMenu = msgValid.menu;
        curMainMenuUid = msgValid.menuUid;
        curMenu = menuInfo;
        this.curMenuItem = curMenuItem;
        curSubMenu = msgValid.submenu;

        AFWindowType afType = AFWindowType.None;

        if (msgValid.option.jsonFileName.Equals ("menu_activity") ||
            msgValid.option.jsonFileName.Equals ("menu_recharge") ||
            msgValid.menuUid == "1119")
        {
            afType = AFWindowType.Activites;
        }
        else if (msgValid.option.jsonFileName.Equals("menu_nolist"))
        {
            afType = AFWindowType.NoList;
        }
        else
        {
            afType = AFWindowType.Others;
        }

        if (msgValid.option.showMainList) {
            afMenuBg.Show (menuInfo, curMenuItem, afType);

        }else {
            afMenuBg.ShowBg (msgValid);
        }
        afMenuBg.ShowHuoBi (curMenuItem);

        //子菜单
        if (msgValid.submenu == null) {
            afSubMenu.Close ();
            fullPath = curMenuItem.Path;
        } else {

            if (curMenuItem.Style == "fullshield") {
                afSubMenu.Show (GetNames (curMenuItem.SubMenus), msgValid.submenu, afType);
            } else if (curMenuItem.Style != null && curMenuItem.Style.Contains ("little")) {
                afSubMenu.LittleWindowShow (GetNames (curMenuItem.SubMenus), msgValid.submenu);
            } else {
                afSubMenu.Show (GetNames (curMenuItem.SubMenus), msgValid.submenu, afType);
            }

            afSubMenu.SetCurMenu (msgValid.menu, msgValid.menuUid);
            fullPath = curMenuItem.GetSubPath (msgValid.submenu);
        }

        afContent.SetWhichMenu (msgValid);

        whole.transform.localScale = whole.transform.localScale * msgValid.option.scale;
        afContent.ShowPanel (fullPath, msgValid.param);

        if (int.Parse(curMainMenuUid) == 1182 || int.Parse(curMainMenuUid) == 1183) {
            this.afMenuBg.transform.GetChild(1).gameObject.AFHide();
        }
        else {
            this.afMenuBg.transform.GetChild(1).gameObject.AFShow();
        }
    }

    public void UpdateTipCount()
    {
        if(curShowMsg.option.jsonFileName == "menu_activity")
        {
            afMenuBg.UpdateActivityMenuCount();
        }
    }


    void Show (FullShieldWindowMsg msg = null) {
        AfWindowMgrView.Instance.Show(msg);
    }

    void SwitchMenu (string menuName, string menuUid) {
        FullShieldWindowMsg msg;
        if (menuUid == "1093" || menuUid == "1095") {
            msg = new FullShieldWindowMsg (curShowMsg.assetKey, menuName, menuUid, menuUid, 1000, "");
        }
        else if (menuUid == "129501" || menuUid == "129502" || menuUid == "12952")
        {
            msg = new FullShieldWindowMsg (curShowMsg.assetKey, menuName, menuUid, menuUid, 1000, "");
        }
        else if (menuUid == "123302")
        {
            msg = new FullShieldWindowMsg (curShowMsg.assetKey, menuName, menuUid, menuUid, 1000, "");
        }
        else
        {
            msg = new FullShieldWindowMsg (curShowMsg.assetKey, menuName, menuUid, null, 1000, "");
        }

        Show(msg);
    }

    // 点击二级菜单
    public void ClickSub (string menu, string menuUid, string submenu) {
        FullShieldWindowMsg msg = new FullShieldWindowMsg(curShowMsg.assetKey, menu, menuUid, null, 1000,submenu);

        Show(msg);

    }

    public void ClickMenuItem (string name, string uid) {
        SwitchMenu (name, uid);
    }

    [ContextMenu ("Reshape")]
    void Reshape () {
        RealReshape ();
    }

    public void RealReshape () {
        var loc = whole.transform.localPosition;

        loc.y = 51 - (720 - size.y)/2;
        whole.transform.localPosition = loc;

        afMenuBg.Reshape ();

        loc = afSubMenu.transform.localPosition;
        loc.x = size.x / 2 * -1;
        afSubMenu.transform.localPosition = loc;
    }

    void CallGCCollect () {

    }

    string[] GetNames (AfMenuItem[] item) {
        var names = new string[item.Length];
        for (int i = 0; i < names.Length; i++) {
            names[i] = item[i].Name;
        }
        return names;
    }

    public Transform GetCloseTransform () {
        return afMenuBg.menuBg.close_go.transform;
    }

    public Transform GetSubBtnTransform (string name) {
        return afSubMenu.GetBtnTransform (name);
    }

    public void SetTransparent (float value) {
        GetComponent<UIPanel> ().alpha = value;
    }

    public static Menu ReadJson (string fileName) {
        Menu item;
        if (cacheMenuDic.TryGetValue (fileName, out item)) {
            return item;
        }
        string temp = null;
        if (!DisplayGround.afwindowPanelJsonDic.TryGetValue (fileName, out temp)) {

#if UNITY_EDITOR
            var obj = Resources.Load<TextAsset> ("AfMenu/" + fileName);
#else
            var obj = Resources.Load ("AfMenu/" + fileName, typeof (TextAsset)) as TextAsset;
#endif
            temp = obj.text;
        }

        item = CreateMenuNew (temp);

        cacheMenuDic.Add (fileName, item);

        return item;
    }

    static Menu CreateMenuNew (string jsonStr) {

        var data = fastJSON.JSON.Parse (jsonStr) as Dictionary<string, object>;

        if (data == null)
        {
            return null;
        }

        Menu menu = new Menu ();
        menu.title = AFJsonUtil.GetStringSafe (data, Menu.KEY_TITLE);
        menu.titleDisplayName = AFJsonUtil.GetStringSafe (data, Menu.KEY_TITLE_DISPLAY_NAME);
        menu.nolist = (bool)data[Menu.KEY_NOLIST];
        if (data.ContainsKey (Menu.KEY_PANELTYPE))
        {
            menu.panelType = System.Convert.ToInt32(data[Menu.KEY_PANELTYPE]);
        }
        else
        {
        	menu.panelType = 0;
        }
        
        object menusObj;
        data.TryGetValue (Menu.KEY_MENUS, out menusObj);
        ProcessMenuItem (ref menu.menus, menusObj, menu);

        return menu;
    }

    static void ProcessMenuItem (ref AfMenuItem[] parent, object menuListObj,Menu menu = null) {
        if (menuListObj == null) {
            parent = null;
            return;
        }
        List<object> menuList = menuListObj as List<object>;

        if (menuList != null) {

            int length = menuList.Count;

            parent = new AfMenuItem[length];
            for (int i = 0; i < length; i++) {
                Dictionary<string, object> subMenuDict = menuList[i] as Dictionary<string, object>;

                if (subMenuDict != null) {
                    AfMenuItem item = new AfMenuItem ();

                    string name = AFJsonUtil.GetStringSafe (subMenuDict, AfMenuItem.KEY_NAME);
                    string uid = AFJsonUtil.GetStringSafe (subMenuDict, AfMenuItem.KEY_UID);
                    string displayName = AFJsonUtil.GetStringSafe (subMenuDict, AfMenuItem.KEY_DISPLAY_NAME);
                    string path = AFJsonUtil.GetStringSafe (subMenuDict, AfMenuItem.KEY_PATH);
                    string other = AFJsonUtil.GetStringSafe (subMenuDict, AfMenuItem.KEY_OPEN_OTHER);

                    object showCoinBarObj = null;
                    bool showCoinBar = false;
                    if (subMenuDict.TryGetValue (AfMenuItem.KEY_COIN_BAR, out showCoinBarObj))
                    {
                        showCoinBar = (bool)showCoinBarObj;
                    }

                    object showBGObj = null;
                    bool showBG = false;
                    if (subMenuDict.TryGetValue (AfMenuItem.KEY_SHOW_BG, out showBGObj)) {
                        showBG = (bool)showBGObj;
                    }

                    if (subMenuDict.ContainsKey (AfMenuItem.KEY_SUB_MENUS)) {
                        object submenuObj = subMenuDict[AfMenuItem.KEY_SUB_MENUS];
                        ProcessMenuItem (ref item.SubMenus, submenuObj);
                    }
                    string style = AFJsonUtil.GetStringSafe (subMenuDict, AfMenuItem.KEY_STYLE);
                    string size = AFJsonUtil.GetStringSafe (subMenuDict, AfMenuItem.KEY_SIZE);

                    int tipCount = AFJsonUtil.GetIntSafe (subMenuDict, AfMenuItem.KEY_TIP_COUNT);

                    int activityKey = AFJsonUtil.GetIntSafe (subMenuDict, AfMenuItem.KEY_ACTIVITY_KEY);

                    string title = AFJsonUtil.GetStringSafe (subMenuDict, AfMenuItem.KEY_TITLE);
                    string titlteDisplayName = AFJsonUtil.GetStringSafe (subMenuDict, AfMenuItem.KEY_TITLE_DISPLAY_NAME);

                    if (string.IsNullOrEmpty (title) && menu != null) {
                        title = menu.title;
                    }
                    if (string.IsNullOrEmpty (titlteDisplayName) && menu != null) {
                        titlteDisplayName = menu.titleDisplayName;
                    }

                    item.Name = name;
                    item.UID = uid;
                    item.DisplayName = displayName;
                    item.Path = path;
                    item.OpenOther = other;
                    item.Style = style;
                    item.Size = size;
                    item.TipCount = tipCount;
                    item.activityKey = activityKey;

                    item.title = title;
                    item.titleDisplayName = titlteDisplayName;
                    item.ShowCoinBar = showCoinBar;
                    item.ShowBG = showBG;
                    parent[i] = item;
                }

            }

        }
    }

    static string JsonDataGetString (JsonData jsonData, string key) {
        if (((IDictionary)jsonData).Contains (key)) {
            return (string)jsonData[key];
        }

        return null;
    }

}
