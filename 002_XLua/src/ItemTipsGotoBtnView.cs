/*
 * Turns a jump-button string into a target panel id, an optional parameter and an optional shop
 * purchase key, shows that panel's icon and name from the system-open table, and acts on it when
 * the background is clicked. InitData must run first: it parses the string into btnName, panelUid,
 * param and buyDate. BgClick then reads those fields and either asks the shop for remaining
 * purchase counts or opens the panel. Every click ends by sending ItemTipsViewData_CloseTips,
 * which ItemTipsPanelView handles by hiding all of its tips.
 */
using shopsystem;
using UnityEngine;
using AllaNor;


[XLua.Hotfix]
public partial class ItemTipsGotoBtnView : MonoBehaviour
{

    public UITexture icon_tex;                          // 图标
    public UnityEngine.GameObject bg_go;                // 背景
    public UISprite icon_spr;                           // 小图标
    public UILabel name_lbl;                            // 名字

    /// <summary>
    /// Raw string kept from InitData; BgClick checks it for '#' and ';' to choose which OpenPanel
    /// overload to call.
    /// </summary>
    private string btnName = "";                          //按钮名称
    private int itemID;
    /// <summary>
    /// Id in the system-open table; it also picks BgClick's branch, where 1047 and 1026 are handled
    /// on their own.
    /// </summary>
    private int panelUid;//使用字段
    private string param = "";//参数
    /// <summary>
    /// Purchase key in the form itemid_shopid, taken from the text after ';'. When it is non-empty
    /// and the panel is open, BgClick sends a shop request instead of opening a panel.
    /// </summary>
    private string buyDate = "";
    private void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    // ==================================================================
    // 初始化
    private void AddUIListeners()
    {
        UIEventListener.Get(bg_go).onClick = BgClick;
    }

    // ==================================================================
    // 监听事件
    private void AddListeners()
    {

    }

    // ==================================================================
    // 移除监听
    private void RemoveListeners()
    {

    }

    // ==================================================================
    // 背景的点击事件
    public void BgClick(GameObject go)
    {
        Global.OpenCloseSound();
        // Both a purchase key and an open panel are needed; if the panel is not open, the click
        // falls through to the panel branches. For buyDate "3001_7" the request carries itemid
        // 3001 and shopid 7.
        if(!string.IsNullOrEmpty(buyDate) && SystemOpenUtil.CheckUIDOpen(panelUid.ToString()))
        {
            string[] date = buyDate.Split('_');
            int itemid = date[0].AFToInt();
            int shopid = date[1].AFToInt();
            C_S_GoodsRemainBuyTimes schprivilege = new C_S_GoodsRemainBuyTimes();
            schprivilege.shopid = shopid;
            schprivilege.itemid = itemid;
            Global.SendLuaMsg("shop", 104, schprivilege);
        }
        else if (panelUid > 0)
        {
            if(panelUid==1047)//合成
            {
                UIManager.GetInstance().Open("itemcomposepanel", param.AFToInt());
            }
            else
            {
                // Other UI is closed first only when no BonfireOnePanelView exists and
                // DisplayMap.mTarget is set; otherwise the target panel opens over what is already
                // shown.
                if (FindObjectOfType<BonfireOnePanelView>() == null && DisplayMap.mTarget != null)//營火2儀式的，營火1永遠都有
                {
                    UIManager.GetInstance().CloseAll();
                }
                // '#' is checked before ';', so a string that holds both, such as "20;3001_7#x",
                // opens with param "x" rather than with the purchase key.
                if (btnName.Contains("#"))
                {
                    if (panelUid == 1026)//方碑升级
                    {
                        SystemOpenUtil.OpenPanel(1227);
                    }
                    else
                    {
                        SystemOpenUtil.OpenPanel(panelUid, param);
                    }
                }
                else if (btnName.Contains(";"))
                {
                    SystemOpenUtil.OpenPanel(panelUid, buyDate);
                }
                else
                {
                    SystemOpenUtil.OpenPanel(panelUid);
                }
            }

        }
        else
        {
            // A panel id of zero or below only closes all UI.
            UIManager.GetInstance().CloseAll();
        }

        MsgDispatch.SendMsg("ItemTipsViewData_CloseTips");
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    // ==================================================================
    // 初始化
    public void InitData(string btn_name, int target_id = 0)
    {
        // buyDate and btnName are cleared here, but panelUid and param keep their previous values
        // when btn_name is empty.
        buyDate = "";
        btnName = "";
        if (string.IsNullOrEmpty(btn_name))
        {
            return;
        }
        btnName = btn_name;
        // Accepted forms are "uid", "uid#param", "uid;buy" and "uid;buy#param"; for example,
        // "20;3001_7#x" gives panelUid 20, buyDate "3001_7" and param "x".
        if (btnName.Contains(";"))//可能传的是物品购买跳转
        {
            string[] splitstr = btnName.Split(';');
            panelUid = splitstr[0].AFToInt();
            if (btnName.Contains("#"))
            {
                buyDate = splitstr[1].Split('#')[0];
                param = splitstr[1].Split('#')[1];
            }
            else
            {
                buyDate = splitstr[1];
            }
        }
        else if (btnName.Contains("#"))
        {
            string[] data = btnName.Split('#');
            panelUid = data[0].AFToInt();
            param = data[1];
        }
        else
        {
            panelUid = btnName.AFToInt();
        }


        // ID 判断开启等级
        var temp_system_open = JsonDB.Get_system_openDB(panelUid);
        // An unknown id leaves the icon, name and itemID from any earlier call in place.
        if (temp_system_open == null)
        {
            LoggerHelper.Debug("功能开启表没有id为：" + panelUid);
            return;
        }


        // 图标
        string icon_name = temp_system_open._goto_IconName;
        SetIconShow(icon_name);
        itemID = temp_system_open._t_type;
        // 名称
        string show_name = "";
        // For id 1300 the text after '#' is a chapter id, so "1300#5" shows chapter 5's name. A
        // missing chapter, or an id not above zero, falls back to the system name.
        if (panelUid == 1300)//是否章节副本，是的话，名称是副本名称
        {
            int chapID = -1;
            if (btnName.Contains("#"))
            {
                chapID = AFUtil.ParseInt(btnName.Split('#')[1], -1);
            }

            if (chapID > 0)
            {
                var chap = JsonDB.Get_checkpoints_copyDB(chapID);
                if (chap != null)
                {
                    show_name = chap._chapter_name;
                }
                else
                {
                    show_name = temp_system_open._t_system_name;
                }
            }
            else
            {
                show_name = temp_system_open._t_system_name;
            }
        }
        else
        {
            //id 1047 参数是target_id
            if (panelUid == 1047)
            {
                // For 1047, target_id replaces any '#' parameter, and BgClick passes it as an int
                // to itemcomposepanel.
                param = target_id.ToString();
            }
            show_name = temp_system_open._t_system_name;
        }
        name_lbl.text = show_name;
    }

    private void SetIconShow(string iconName)
    {
        // The atlas sprite is preferred, and only names missing from the atlas load a texture from
        // the goods icon path. The other widget is hidden, so just one of the two shows.
        if (icon_spr.atlas != null && icon_spr.atlas.GetSprite(iconName) != null)
        {
            icon_spr.spriteName = iconName;

            icon_spr.gameObject.AFShow();
            icon_tex.gameObject.AFHide();
        }
        else
        {
            icon_spr.spriteName = "";

            icon_tex.gameObject.AFShow();
            // 贴图
            UITextureParam param = new UITextureParam(icon_tex.gameObject);
            param.texturePath = AssetsManager.data_GoodIconPath + iconName;
            param.texture = icon_tex;
            UITextureManager.Instance.LoadTexture(param);
        }
    }

    private int GetBuyLimit(string buydate)
    {
        // Uses the same itemid_shopid form as buyDate. It scans every shop_item entry and returns
        // the first match's max buy count, or 99 when nothing matches.
        string[] data = buydate.Split('_');
        int itemid = data[0].AFToInt();
        int shopid = data[1].AFToInt();
        foreach (shop_itemDB item in JsonDB.shop_itemDBDict.Values)
        {
            if (item._itemid == itemid && item._shopid == shopid)
            {
                return item._maxbuycount;
            }
        }
        return 99;
    }
}
