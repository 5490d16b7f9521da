/*
 * Shows one candidate inscription in a selection list. SetInfo stores the item type and sets the
 * add and "better" markers. It then builds or reuses the shared item icon under item_tf and fills
 * the name and attribute labels from the item and inscription tables. Tapping the background
 * broadcasts "LightW_SelectInscriptItem" with the stored type and plays the open/close sound, so
 * SetInfo must run first or the message carries 0.
 */
using System;
using UnityEngine;

using AllaNor;

using DataLibrary;

public class inlayInscriptItemView : MonoBehaviour {

    private int mType;
    private bool isNone;
    public GameObject better_go;
    public UISprite bg_spr;
    public UILabel have_lbl;
    public UILabel attri_lbl;
    public UILabel name_lbl;
    public GameObject add_go;
    public Transform item_tf;

    /// <summary>
    /// mType is stored before CreateItem and SetUI because both read it. isBetter defaults to
    /// false, so a caller that omits it hides the better marker.
    /// </summary>
    public void SetInfo(int Type,bool None,bool isBetter=false)
    {
        mType = Type;
        isNone = None;
        add_go.SetActive(None);
        CreateItem();
        better_go.SetActive(isBetter);
        SetUI();
    }

    private void SetUI()
    {
        itemdefDB db = JsonDB.Get_itemdefDB(mType);
        if (db!=null)
        {
            string qualityColor = ColorFormatHelper.GetHexColorByQuality(db._quality);
            name_lbl.text = qualityColor + db._name;
            lightWeaponInscriptionDB inscriptionDB = JsonDB.Get_lightWeaponInscriptionDB(mType);
            // When the inscription record is missing, attri_lbl keeps whatever text it had from an
            // earlier SetInfo.
            string attri="";
            if (inscriptionDB !=null)
            {
                for (int i=0;i<inscriptionDB._attr.Length;i++)
                {
                    int type = inscriptionDB._attr[i]._key;
                    int value = inscriptionDB._attr[i]._value;
                    string typeName= Global.GetDBAttriTypeName(type);
                    string numStr=Global.GetAttributeNum(type, value,false, 2);
                    string content = typeName + "+" + numStr;
                    // Entries are joined with newlines, so two attributes give
                    // "name1+value1\nname2+value2" and the first entry has no leading break.
                    if(i==0)
                    {
                        attri = content;
                    }
                    else
                    {
                        attri += "\n" + content;
                    }
                }
                attri_lbl.text = attri;
            }
            

        }
    }

    private void CreateItem()
    {
        UtilItemParam _param = new UtilItemParam();
        _param.mParent = item_tf;
        _param.mTypeID = mType;
        // The bag count decides the number display: a count shows only when more than one copy is
        // held, so a single copy shows none.
        int num = InterMsg.InterItemDef.GetItemNumInBag(mType);
        _param.freshNum = true;
        _param.CanClick = true;
        _param.ShowQualityBg = true;   
        _param.ShowNumInBag =  num>1;
        _param.mAlwaysShowNum = num >1;
        // A pooled row reuses its existing PubItemView child, so repeated SetInfo calls do not
        // stack icons. The first call asks the global UI receiver to create one under item_tf.
        if (item_tf.childCount > 0)
        {
            item_tf.GetChild(0).GetComponent<PubItemView>().Create(_param);
        }
        else
        {
            Global.uiMsgReceive.CreatPubItem(_param);
        }
    }

    #region 界面事件
    private void OnClickItem(GameObject gameObject)
    {

        MsgDispatch.SendMsg("LightW_SelectInscriptItem", mType);
        PlaySound();
    }

    #endregion

    #region 订阅事件

    private void AddUIListeners()
    {
        UIEventListener.Get(add_go).onClick = AddClick;
    }

    void AddListeners()
    {

    }

    void RemoveListeners()
    {
    }

    void Awake()
    {
        ///界面监听
        AddUIListeners();

        /// 事件监听
        AddListeners();
        UIEventListener.Get(bg_spr.gameObject).onClick = OnClickItem;
    }

    void OnDestroy()
    {
        /// 事件监听
        RemoveListeners();
    }
    #endregion
    public void AddClick(GameObject go)
    {
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
