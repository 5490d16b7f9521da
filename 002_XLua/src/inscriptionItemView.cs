/*
 * Drives one inscription slot on a light weapon. SetInfo compares the character level with the
 * slot's unlock level. For an equipped slot it fills the name, attributes and icon, then loads the
 * slot's candidate types and runs CheckHave. CheckHave scans the bag for candidates, keeps the
 * highest held type id in betterType and sets the better and can-upgrade markers. It reruns on
 * message 1000003 and on clicks. The icon and add clicks broadcast "LightW_SelectPos" with this
 * view, and the better button sends a set-inscription request with betterType.
 */
using UnityEngine;

using System.Collections.Generic;

using AllaNor;

using DataLibrary;
using UnityEngine.Events;
using XLua;

public class inscriptionItemView : MonoBehaviour
{

    private int pos;
    public GameObject canUp_go;
    public UITexture icon_tex;
    public Transform name_tf;
    public GameObject add_go;
    public GameObject lock_go;
    public UILabel lock_lbl;
    public GameObject info_go;
    public GameObject better_go;
    public UISprite icon_spr;
    public UILabel attri_lbl;
    public UILabel name_lbl;
    private List<int> canInlayList = new List<int>();
    private List<int> haveList = new List<int>();
    private LightWeaponSystem.inspriptionInfo Info;
    private int nID;
    private int betterType;
    private bool isActive;
    private bool isLock;

    /// <summary>
    /// posLock._key is the slot position and _value is the level it needs. With lv 30 and _value 40
    /// the slot is locked and the tip shows 40. A null posInfo means the slot is empty.
    /// </summary>
    public void SetInfo(int lv, DBVector2 posLock, LightWeaponSystem.inspriptionInfo posInfo = null)
    {
        betterType = 0;
        pos = posLock._key;
        isLock = lv < posLock._value;
        isActive = true;
        Info = posInfo;
        if (isLock)
        {
            lock_lbl.text = Global.GetTip("LW_LOCKTip", posLock._value);
        }
        else if (!isActive)
        {
            lock_lbl.text = Global.GetTip("R_P_10");
        }
        else if (posInfo!=null)
        {
            betterType = posInfo.nItemId;
            SetUI(posInfo);
            SetIcon(posInfo.nItemId);
        }
        // CheckHave needs the slot's candidate list; it seeds betterType from the equipped item
        // itself on every run.
        canInlayList = LightWeaponSystemViewData.GetPosInscript(pos);
        CheckHave();
        lock_go.SetActive(isLock||!isActive);
        info_go.SetActive(posInfo!=null&&!isLock);
        // The add button appears only on an unlocked empty slot when no candidate is in the bag.
        // Once one is held, CheckHave shows the better marker instead.
        add_go.SetActive(!isLock&&posInfo==null&&isActive&&haveList.Count==0);
        if (posLock._key == 7)
        {
            add_go.transform.AFSetScaleAll(1.5f);
            icon_spr.transform.AFSetScaleAll(1);
        }
    }
    
    public void CheckCanUp()
    {
        
    }

    /// <summary>
    /// After a bag change the markers are recomputed. If this slot is the selected one, it
    /// re-broadcasts itself so the selection view refreshes its list.
    /// </summary>
    void Process_Item_Change(object param)
    {

        CheckHave();
        if(LightWeaponSystemViewData.selectPos == pos)
        {
            MsgDispatch.SendMsg("LightW_UpdateInsctiptItem", this);
        }
    }

    public int GetnID()
    {
        return nID;
    }

    public int GetPos()
    {
        return pos;
    }

    private void CheckHave()
    {
        bool ip = false;
        // betterType starts at the equipped id, or 0, and rises to the largest held candidate id.
        // With 1003 equipped and 1002 and 1005 in the bag, it ends at 1005.
        betterType = (Info != null && !isLock && isActive) ? Info.nItemId : 0;
        haveList.Clear();
        for(int i=0;i<canInlayList.Count;i++)
        {
            int typeID = canInlayList[i];
            if(InterMsg.InterItemDef.GetItemNumInBag(typeID)>0)
            {
                haveList.Add(typeID);
                if(betterType<typeID)
                    betterType= typeID;
            }
        }
        bool b = false;
        if(Info!=null)
        {
            lightWeaponInscriptionDB db = JsonDB.Get_lightWeaponInscriptionDB(Info.nItemId);
            if(db!=null)
            {
                // Can-upgrade shows when the bag holds at least _need_num - 1 copies of the
                // equipped type. For example, _need_num 3 needs 2 copies.
                ip=InterMsg.InterItemDef.GetItemNumInBag(Info.nItemId)>=db._need_num-1;
            }
            // An equipped slot shows the better marker only if a higher held id was found. An
            // empty slot shows it when any candidate is held and the slot is usable.
            b = betterType > 0 && (Info.nItemId != betterType);
        }
        else 
            b = haveList.Count > 0 && isActive && !isLock;

        better_go.SetActive(b);
        canUp_go.SetActive(ip);
    }

    /// <summary>
    /// These return the live fields. CheckHave clears and refills haveList in place, so a caller
    /// holding the list sees later changes.
    /// </summary>
    public List<int> GetPosItem()
    {
        return canInlayList;
    }
    public List<int> GetCheckHave()
    {
        return haveList;
    }

    private void CheckBetter()
    {

    }

    public LightWeaponSystem.inspriptionInfo GetInfo()
    {
        return Info;
    }

    private void SetIcon(int typeId)
    {
       // The sprite is looked up by the type id as a string, and the texture is hidden so only the
       // sprite shows.
       DynamicIconAtlasManager._instance.SetSprite(typeId.ToString(), icon_spr);
        icon_tex.gameObject.AFHide();
        icon_spr.gameObject.AFShow();
    }

    private void OnClickIcon(GameObject go)
    {
        CheckHave();
        MsgDispatch.SendMsg("LightW_SelectPos", this);
        PlaySound();
    }

    private void CreateItem(int typeId)
    {
        UtilItemParam param = new UtilItemParam();
        param.mParent = icon_spr.transform;
        param.mTypeID = typeId;
        param.CanClick = true;
        param.ShowQualityBg = false;
        // The closure captures typeId, so the tip always shows the type this icon was built for.
        param.BgClick = (args) => {
            Global.ShowItemTips(typeId);
        };
        param.ShowQualityBg = false;
        if(icon_spr.transform.childCount>0)
        {
            icon_spr.transform.GetChild(0).GetComponent<PubItemView>().Create(param);
        }
        else
        {
            Global.uiMsgReceive.CreatPubItem(param);
        }
        
    }

    /// <summary>
    ///设置UI
    /// </summary>
    /// <param name="posInfo"></param>
    private void SetUI(LightWeaponSystem.inspriptionInfo posInfo)
    {
        string atttibute = "";
        lightWeaponInscriptionDB db = JsonDB.Get_lightWeaponInscriptionDB(posInfo.nItemId);
        // Lines join with newlines as in the list view. The quality colour tag is prefixed once to
        // the whole block, and the label tint is reset to white so the markup colour is shown
        // unchanged.
        for (int i=0;i<db._attr.Length;i++)
        {
            int type = db._attr[i]._key;
            int value = db._attr[i]._value;
            string typeName = Global.GetDBAttriTypeName(type);
            string numStr = Global.GetAttributeNum(type, value,false, 2);
            string content = typeName + "+" + numStr;
            if(i==0)
                atttibute = content;
            else
                atttibute += "\n" + content;
        }
        itemdefDB itemDB = JsonDB.Get_itemdefDB(posInfo.nItemId);
        if (itemDB!=null)
        {
            string color = ColorFormatHelper.GetHexColorByQuality(itemDB._quality);
            name_lbl.text = color + itemDB._name;



            attri_lbl.text = color+atttibute;
            attri_lbl.color = Color.white;
        }
    }

    #region 界面事件

    private void AddUIListeners()
    {
        UIEventListener.Get(add_go).onClick = AddClick;
        UIEventListener.Get(better_go).onClick = BetterClick;
    }

    void AddListeners()
    {
        // The listener is added in Awake and removed in OnDestroy, so a destroyed slot stops
        // receiving bag-change messages.
        MsgDispatch.AddListener(1000003, Process_Item_Change);
    }

    void RemoveListeners()
    {
        MsgDispatch.RemoveListener(1000003, Process_Item_Change);
    }

    void Awake()
    {
        UIEventListener.Get(icon_spr.gameObject).onClick = OnClickIcon;
        ///界面监听
        AddUIListeners();

        /// 事件监听
        AddListeners();
    }

    void OnDestroy()
    {
        /// 事件监听
        RemoveListeners();
    }
    #endregion

    public void AddClick(GameObject go)
    {
        // haveList is refreshed before broadcasting so a listener reading GetCheckHave sees the
        // current bag. Unlike OnClickIcon, no sound plays.
        CheckHave();
        MsgDispatch.SendMsg("LightW_SelectPos", this);
    }

    public void BetterClick(GameObject go)
    {
        
        ModelManager.Instance.Get<LightWeaponSystemViewData>().Send_SetInscription(1, nID, pos, betterType);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
