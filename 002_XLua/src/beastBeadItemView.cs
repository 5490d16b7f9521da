/*
 * Item view for one quality slot of a bead: SetIcon assigns its 1-based quality and icon, then
 * SetInfo uses that quality to show the attribute bonus from a godBeastDB row. SetIcon must run
 * before SetInfo, since SetInfo indexes by the stored quality.
 */
using System;
using UnityEngine;
using AllaNor;
using DataLibrary;

public class beastBeadItemView : MonoBehaviour
{
    private GodBeast.PosInfo Info;

    public UISprite refreshEff_spr;
    public UISprite icon_spr;
    public UILabel name_lbl;

    private int Quality;

    public int GetQuality()
    {
        return Quality;
    }

    public void SetIcon(string str, int _Quality)
    {
        Quality = _Quality;
        // The sprite name is the prefix followed by the quality number, so prefix "x" with quality
        // 3 gives "x3".
        icon_spr.spriteName = StringHelper.BuildString(str, Quality);
    }

    public void SetInfo(godBeastDB db)
    {
        if (db == null)
            return;

        var strs = db._quality_param.Split('|');

        // Quality 2 selects the second '|' entry; with Quality still 0 the index is -1 and this
        // throws.
        var str = strs[Quality-1].Split(';');

        int attrID = db._attr_id;
        // Field 3 of the ';' entry holds the bonus value.
        int attrValue = Convert.ToInt32(str[3]);

        var attriName = Global.GetDBAttriTypeName(attrID);
        var strAttriValue = Global.GetAttributeNum(attrID, attrValue);

        name_lbl.text = StringHelper.BuildString(attriName, "+", strAttriValue);

        var godbeast_typedb = JsonDB.Get_godBeast_typeDB(db._type);
        if (godbeast_typedb != null)
            icon_spr.spriteName = StringHelper.BuildString(godbeast_typedb._btnPic, Quality);

    }

    public void ShowRefreshEff()
    {
        GameObjectExpand.AFHideShow(refreshEff_spr.gameObject);
    }

    void AddUIListeners()
    {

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

        // The refresh effect starts hidden; ShowRefreshEff toggles it later.
        GameObjectExpand.AFHide(refreshEff_spr.gameObject);
        Global.LoadEffect("shengshou_shuanxin_effect", refreshEff_spr);
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
