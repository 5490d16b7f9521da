/*
 * Fills one row of a list from a BecomeStrong_infoDB record, plus a live value that sets its
 * progress bar. SetDB stores the record and redraws the icon, the texts and either a progress bar
 * or a row of stars. It then fills the cached sub-rows from the record's child list or, if that
 * list is empty, sets up a go-to button gated by the system-open check. SetInfo must come after
 * SetDB, since FreshProInfo draws nothing while either value is null. ClearInfo and Reset return
 * the row to its blank state so it can be reused.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using LogicLibrary;
public class ChangeStrongerItemData : MonoBehaviour
{
    #region 外部参数
    public UILabel openlvl_lbl;
    public UITexture icon_tex;
    public UILabel name_lbl;
    public UILabel des_lbl;
    public UILabel state_lbl;
    public GameObject pro_go;
    public UISprite pro_spr;
    public GameObject star_go;
    public UIButton goto_btn;
    public UISprite goto_spr;
    public GameObject btnRedPoint_go;
    public UILabel pro_lbl;
    public List<GameObject> list_Stars = new List<GameObject>();
    #endregion


    /// <summary>
    /// Both properties have private setters, so only SetDB, SetInfo and ClearInfo replace the
    /// record and the value.
    /// </summary>
    private BecomeStrong_infoDB _db;
    public BecomeStrong_infoDB mDB
    {
        private set
        {
            _db = value;
        }

        get { return _db; }
    }
    private ChangeStronger.ChangeStrongerInfo _info;
    public ChangeStronger.ChangeStrongerInfo mInfo
    {
        private set
        {
            _info = value;
        }

        get { return _info; }
    }

    private LogicLibrary.ChangeStrongerLogic mLogic;
    private List<ChangeStrongerSubItemData> cachedSubItems = new List<ChangeStrongerSubItemData>();
    private Quaternion ArrowCloseAngle = Quaternion.Euler(new Vector3(0, 0, 90));
    private Quaternion ArrowOpenAngle = Quaternion.Euler(new Vector3(0, 0, -90));
    /// <summary>
    /// Replaced by the id passed to each SetDB call.
    /// </summary>
    public int UID = 1095;

    private void Awake()
    {
        mLogic = ModelManager.Instance.Get<LogicLibrary.ChangeStrongerLogic>();
        UITextureManager.Instance.ClearTexture(icon_tex);
        Reset();
    }
    private void Reset()
    {
        // Hides the bar, the stars, the button and the red point, empties the fill and clears all
        // labels, so a reused row shows nothing stale.
        GameObjectExpand.AFHide(pro_go);
        pro_spr.fillAmount = 0;
        GameObjectExpand.AFHide(star_go);
        for (int i = 0; i < list_Stars.Count; i++)
        {
            GameObjectExpand.AFHide(list_Stars[i]);
        }

        GameObjectExpand.AFHide(goto_btn.gameObject);
        
        GameObjectExpand.AFHide(btnRedPoint_go);
        name_lbl.text = "";
        des_lbl.text = "";
        state_lbl.text = "";
        openlvl_lbl.text = "";
    }

    public void ClearInfo()
    {
        mDB = null;
        mInfo = null;
        Reset();
    }

    public void SetDB(BecomeStrong_infoDB db, int _uid)
    {
        UID = _uid;
        mDB = db;
        Fresh();
    }

    public void SetInfo(ChangeStronger.ChangeStrongerInfo info)
    {
        mInfo = info;
        FreshProInfo();
    }
    private void Fresh()
    {
        if (mDB != null)
        {
            UITextureParam pram = new UITextureParam(icon_tex.gameObject);
            pram.texturePath = AssetsManager.data_GoodIconPath + mDB._icon;
            pram.texture = icon_tex;
            pram.isMakePixelPerfect = false;
            bool needLoad = true;
            // Skips reloading when the icon already shows the same texture path, which avoids a
            // reload when a row is refreshed with the same record.
            UITextureController oldTextureController = icon_tex.GetComponent<UITextureController>();
            if (oldTextureController != null)
            {
                if (pram.texturePath == oldTextureController.texturePath)
                {
                    needLoad = false;
                }
            }
            if (needLoad)
            {
                UITextureManager.Instance.LoadTexture(pram);
            }
            name_lbl.text = mDB._name;
            des_lbl.text = mDB._des;
            // Showtype 1 shows the progress bar; any other value shows stars. With _star = 3 and
            // five star objects, the first three are shown and the last two are hidden.
            if (mDB._showtype == 1)
            {
                GameObjectExpand.AFShow(pro_go);
                GameObjectExpand.AFHide(star_go);
            }
            else
            {
                GameObjectExpand.AFShow(star_go);
                GameObjectExpand.AFHide(pro_go);
                for (int i = 0; i < list_Stars.Count; i++)
                {
                    if (i < mDB._star)
                    {
                        GameObjectExpand.AFShow(list_Stars[i]);
                    }
                    else
                    {
                        GameObjectExpand.AFHide(list_Stars[i]);
                    }
                }
            }

            if (!string.IsNullOrEmpty(mDB._child_config))
            {
                // A non-empty string always splits into at least one entry, so "12;15" gives two
                // sub-rows with keys 12 and 15. Cached sub-rows past that count are hidden in the
                // loop below.
                string[] child_strs = mDB._child_config.Split(';');
                if (child_strs.Length >0)
                {
                    GameObjectExpand.AFHide(goto_btn.gameObject);
                    for (int i = 0; i < child_strs.Length; i++)
                    {
                        ChangeStrongerSubItemData subItem = null;
                        if (cachedSubItems.Count > i)
                        {
                            subItem = cachedSubItems[i];
                            GameObjectExpand.AFShow(subItem.gameObject);
                            subItem.ClearInfo();
                        }

                        subItem.SetDBKey(child_strs[i].AFToInt());
                    }

                    if (cachedSubItems.Count > child_strs.Length)
                    {
                        for (int i = child_strs.Length; i < cachedSubItems.Count; i++)
                        {
                            GameObjectExpand.AFHide(cachedSubItems[i].gameObject);
                        }
                    }
                }
            }
            else
            {
                GameObjectExpand.AFShow(goto_btn.gameObject);
                // When the target panel is open, the level label is cleared and the button is
                // shown in full colour. Otherwise the button is hidden and greyed, and a level
                // hint is shown only if a system-open record exists for the panel.
                if (SystemOpenUtil.CheckUIDOpen(mDB._panel_id.ToString()))
                {
                    openlvl_lbl.text = "";
                    Global.SetGreyRecursively(goto_btn.gameObject, false);
                    GameObjectExpand.AFShow(goto_btn.gameObject);
                }
                else
                {
                    GameObjectExpand.AFHide(goto_btn.gameObject);
                    if (JsonDB.Get_system_openDB(mDB._panel_id) != null)
                    {
                        openlvl_lbl.text = Global.GetTip("TIP_CHANGESTRONG_LEVELTIP", new object[] { Global.GetTotalLevelString(SystemOpenUtil.GetUIDOPenLevel(mDB._panel_id), true) });
                    }
                    Global.SetGreyRecursively(goto_btn.gameObject, true);
                }
            }
        }
    }
    private void FreshProInfo()
    {
        if (mDB != null && mInfo != null)
        {
            int max_power = mLogic.GetMaxPower(mDB);
            // Progress is the value over the record's maximum power. For 30 over 120 the fill is
            // 0.25, the label reads "25%" and the state text is looked up for 25. Math.Round
            // rounds a half to the even number, so 12.5 gives "12%". The state uses truncation, so
            // a fill of 0.999 shows "100%" but looks up the state for 99.
            float fill_amount = (float)mInfo.nValue / (float)max_power;
            pro_spr.fillAmount = fill_amount;
            pro_lbl.text = ((int)Math.Round(fill_amount * 100)).ToString() + "%";
            state_lbl.text = mLogic.GetStateStr((int)(fill_amount*100));
        }
    }

    public void ArrowClick()
    {
        
    }
    public void GotoClick()
    {
        // Nothing happens until a record has been set; after that the click opens the record's
        // panel id.
        if (mDB != null)
        {
            SystemOpenUtil.OpenPanel(mDB._panel_id);
        }
    }
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

}
