/*
 * Shows one BecomeStrongInfoSubclassDB entry. SetDBKey looks the record up by key, and Fresh fills
 * the icon, name and description. Fresh then either clears the open-condition text or, when the
 * target panel is not open, shows why and greys the goto button. GotoClick opens the record's
 * panel, and ClearInfo drops the record and blanks the labels.
 */
using AllaNor;
using UnityEngine;
using LogicLibrary;

public class ChangeStrongerSubItemData : MonoBehaviour
{
    //图标
    public UITexture icon_tex;

    //名称文本
    public UILabel name_lbl;

    //描述文本
    public UILabel des_lbl;

    //跳转按钮
    public UIButton goto_btn;

    //跳转按钮图片(置灰处理)
    public UISprite goto_spr;

    public GameObject btnRedPoint_go;

    //开启等级/开启条件
    public UILabel openLvl_lbl;

    #region 数据变量

    BecomeStrongInfoSubclassDB mDataInfo;
    public BecomeStrongInfoSubclassDB mDB
    {
        get
        {
            return mDataInfo;
        }
        // Only this class assigns the record, through SetDBKey and ClearInfo.
        private set
        {
            mDataInfo = value;
        }
    }

    #endregion

    #region 协议调用

    public void GotoClick()
    {
        if (mDB != null)
        {
            SystemOpenUtil.OpenPanel(mDB._panel_id);
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    #endregion

    #region 生命周期

    private void Awake()
    {
        UITextureManager.Instance.ClearTexture(icon_tex);
        Reset();
    }

    #endregion

    #region 功能函数

    private void Reset()
    {
        name_lbl.text = "";
        des_lbl.text = "";
        btnRedPoint_go.AFHide();
        openLvl_lbl.text = "";
    }

    public void SetDBKey(int key)
    {
        // If the lookup returns null, Fresh changes nothing, so the previous icon and text stay
        // unless ClearInfo ran first.
        mDB = JsonDB.Get_BecomeStrongInfoSubclassDB(key);
       
        
        Fresh();
    }

    public void ClearInfo()
    {
        mDB = null;
        Reset();
    }
    
    private void Fresh()
    {
        if(mDB != null)
        {
            UITextureParam param = new UITextureParam(icon_tex.gameObject);
            param.texturePath =AssetsManager.data_GoodIconPath + mDB._icon;
           
            param.texture = icon_tex;
            param.isMakePixelPerfect = false;
            bool needLoad = true;
            var scp=icon_tex.GetComponent<UITextureController>();
            // Skips reloading when the icon's controller already holds the same path.
            if (scp != null && param.texturePath == scp.texturePath)
            {
                needLoad = false;
            }
            if (needLoad == true)
            {
                UITextureManager.Instance.LoadTexture(param, true);
            }
            name_lbl.text = mDB._name;
            des_lbl.text = mDB._des;
            if (SystemOpenUtil.CheckUIDOpen(mDB._panel_id.ToString()))
            {
                openLvl_lbl.text = "";
                Global.SetGreyRecursively(goto_btn.gameObject, false);
            }
            else
            {
                var db = JsonDB.Get_system_openDB(mDB._panel_id);
                if (db != null)
                {
                    // A system_open record with _t_type 2 shows a fixed tip, and any other type
                    // shows the required level formatted by Global.GetTotalLevelString. Without a
                    // record the text is left unchanged, but the button is still greyed.
                    if (db._t_type == 2)
                        openLvl_lbl.text = Global.GetTip("TIP_CHANGESTRONG_OPENTIPS");
                    else
                        openLvl_lbl.text = Global.GetTip("TIP_CHANGESTRONG_LEVELTIP", Global.GetTotalLevelString(SystemOpenUtil.GetUIDOPenLevel(mDB._panel_id)));
                }

                Global.SetGreyRecursively(goto_btn.gameObject, true);
            }
        }

    }

    #endregion
}
