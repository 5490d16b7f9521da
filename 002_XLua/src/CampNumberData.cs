/*
 * Fills a camp member row from an InterMsg.InterCampMunber: it caches the name and game ID, shows
 * the shortened name and the level, and picks a head sprite by job. ChangeMyName later replaces
 * only the cached and shown name.
 */
using UnityEngine;
using System.Collections.Generic;
using AllaNor;

public class CampNumberData : MonoBehaviour
{
    public UILabel mName = null;
    public UISprite mTouXiang = null;
    public UILabel mLevel = null;

    [HideInInspector]
    public string strName;
    [HideInInspector]
    public int iGameID;

    private Dictionary<int, string> headDic = new Dictionary<int, string>() { { 100, "txc100" }, { 101, "txc101" }, { 102, "txc102" }, { 103, "txc103" } };
    public void SetData(InterMsg.InterCampMunber campData)
    {
        strName = campData.mName;
        iGameID = campData.iGameID;
        mName.text = StringHelper.GetShortName(strName);

        mLevel.text = campData.level.ToString();

        // Jobs outside 100 to 103 keep the previous sprite name, which MakePixelPerfect then
        // resizes anyway.
        if (headDic.ContainsKey(campData.mjob))
        {
            mTouXiang.spriteName = headDic[campData.mjob];
        }
        mTouXiang.MakePixelPerfect();
    }

    public void ChangeMyName(string mname)
    {
        strName = mname;
        mName.text = StringHelper.GetShortName(strName);
    }
}
