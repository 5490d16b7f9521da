/*
 * Slot view for one bead position of a god beast: SetPosInfo stores the position data and database
 * key and redraws the slot for its state, locked (0), empty and activatable (1) or filled (2).
 * Clicking the background broadcasts this view to listeners unless the slot is locked, in which
 * case a tip is shown instead. For a filled slot the attribute text and icon come from the
 * godBeastDB row for the key and the bead's quality.
 */
using System;
using UnityEngine;
using AllaNor;
using DataLibrary;
using DG.Tweening;


public class godBeadItemView : MonoBehaviour
{
    private int pos;
    private int id;
    private GodBeast.PosInfo Info;
    private godBeastDB DB;

    public GameObject lock_go;
    public UISprite refreshEff_spr;
    public UILabel name_lbl;
    public UISprite icon_spr;

    public GameObject bg_go;
    public GameObject add_go;

    /// <summary>
    /// Same parsing as the bead item: the '|' entry at quality-1 is split on ';' and field 3 is the
    /// value, so Info must already be set.
    /// </summary>
    private void SetAttri(godBeastDB db)
    {
        if (db == null)
            return;

        var strs = db._quality_param.Split('|');

        var str = strs[Info.quality-1].Split(';');

        int attrID = db._attr_id;
        int attrValue = Convert.ToInt32(str[3]);

        var attriName = Global.GetDBAttriTypeName(attrID);
        var strAttriValue = Global.GetAttributeNum(attrID, attrValue);

        name_lbl.text = StringHelper.BuildString(attriName, "+", attrValue);

        var godbeast_typedb = JsonDB.Get_godBeast_typeDB(db._type);
        if (godbeast_typedb != null)
            icon_spr.spriteName = StringHelper.BuildString(godbeast_typedb._btnPic, Info.quality);
    }

    public void SetPosInfo(GodBeast.PosInfo info,int key)
    {       
        id = key;

        pos = info.pos;
        Info = info;

        // Reset to a blank slot first, so a state outside 0 to 2 leaves the icon hidden and the
        // label empty.
        add_go.SetActive(false);        
        icon_spr.gameObject.SetActive(false);
        name_lbl.text = "";

        bg_go.GetComponent<UISprite>().color = AFUtil.BuildColor(255f, 255f, 255f,1f);

        switch(info.state)
        {
            case 0:
                icon_spr.gameObject.SetActive(false);
                lock_go.gameObject.SetActive(true);
                icon_spr.SetDimensions(28, 16);
                bg_go.GetComponent<UISprite>().color = AFUtil.BuildColor(255f, 255f, 255f, 255f);
                break;

            case 1:
                add_go.SetActive(true);
                bg_go.SetActive(true);
                bg_go.GetComponent<UISprite>().color = AFUtil.BuildColor(255f, 255f, 255f, 255f);
                lock_go.gameObject.SetActive(false);
                break;

            case 2:            
                lock_go.gameObject.SetActive(false);
                icon_spr.gameObject.SetActive(true);
                icon_spr.SetDimensions(54, 54);

                // The key doubles as the godBeastDB id; DB is only reassigned for filled slots and
                // otherwise keeps its last value.
                DB = JsonDB.Get_godBeastDB(key);
                SetAttri(DB);                
                break;
        }

    }

    public void ShowRefreshEff()
    {
        GameObjectExpand.AFHideShow(refreshEff_spr.gameObject);
    }

    public GodBeast.PosInfo GetPosInfo()
    {
        return Info;
    }

    public int GetPos()
    {
        return pos;
    }

    void AddUIListeners()
    {
        UIEventListener.Get(bg_go).onClick = OnClickItem;
    }

    void AddListeners()
    {

    }

    void RemoveListeners()
    {

    }

    void Awake()
    {
        AddUIListeners();
        AddListeners();        

        Global.LoadEffect("shengshou_shuanxin_effect", refreshEff_spr);
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    private void OnClickItem(GameObject go)
    {
        // Locked slots only show a tip and make no sound.
        if(Info.state == 0)
        {
            Global.Alert(Global.GetTip("R_GB_T"));
            return;
        }

        MsgDispatch.SendMsg("Beast_ClickBeadItem", this);
        PlaySound();

    }

    public void AddClick(GameObject go) //激活珠子
    {
        // Asks the model to activate the bead at this slot's stored position, so SetPosInfo must
        // have run first.
        ModelManager.Instance.Get<GodBeastSystemViewData>().Send_ActiveBeast(pos);
        PlaySound();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

}
