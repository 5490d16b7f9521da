/*
 * Drives one NPC marker on a map. InitData reads a string-keyed dictionary and sets the name text,
 * an optional country icon, the stored position and def ID, and a marker sprite chosen by kind. It
 * also stops any running countdown and hides the refresh badge, so a reused marker starts clean.
 * SetRefreshTime then shows a pending or refreshed badge. It also runs a coroutine that counts
 * mCountTime down into refreshTime_lbl and switches the badge to refreshed at zero.
 */
using System.Collections;
using System.Collections.Generic;
using XLua;
using UnityEngine;
using UnityEngine.SceneManagement;
using AllaNor;

[Hotfix]
public class NpcNameView : MonoBehaviour
{
    public
    UISprite countryIcon_spr;
    public
    UILabel name_lbl;
    public string mNpcName = "";
    public
#pragma warning restore 109
    UISprite mPoint;
    public
#pragma warning restore 109
    int mType;
    public
#pragma warning restore 109
    float mX;
    public
#pragma warning restore 109
    float mY;
    public
#pragma warning restore 109
    int mDefID;
    public
#pragma warning restore 109
    UILabel refreshTime_lbl;
    public
#pragma warning restore 109
    UISprite state_spr;
    public
#pragma warning restore 109
    UILabel state_lbl;
    public
#pragma warning restore 109
    GameObject select_go;
    private int mCountTime;
#pragma warning restore 109
    private Coroutine mCountTimeCor = null;


    void AddUIListeners()
    {
    }

    void AddListeners()
    {
    
        {
        }
    }

    void RemoveListeners()
    {
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void InitData(object param)
    {

        if (null != mCountTimeCor)
        {

            StopCoroutine(mCountTimeCor);

        }
        refreshTime_lbl.text = "";

        // param must be a Dictionary<string, object>, or this cast throws. A missing key leaves
        // its local at the default, but mX and mY keep their previous values.
        System.Collections.Generic.Dictionary<string, object> data = (System.Collections.Generic.Dictionary<string, object>)param;
        int type = 0;
        int level = 0;
        string name = "";
        mDefID = 0;
        if (data.ContainsKey("type"))
        {
            type = AFUtil.ParseInt(data["type"].ToString());
        }

        if (data.ContainsKey("level"))
        {
            level = AFUtil.ParseInt(data["level"].ToString());
        }

        if (data.ContainsKey("name"))
        {
            name = data["name"].ToString();
        }

        if (data.ContainsKey("posx"))
        {
            mX = AFUtil.ParseFloat(data["posx"].ToString());
        }

        if (data.ContainsKey("posy"))
        {
            mY = AFUtil.ParseFloat(data["posy"].ToString());
        }

        if (data.ContainsKey("defID"))
        {
            mDefID = AFUtil.ParseInt(data["defID"].ToString());
        }

        if (data.ContainsKey("country"))
        {
            // country is unboxed rather than parsed, so it must arrive as a boxed int. A positive
            // value shows the icon and moves the name 40 units right. Zero, a negative value or a
            // missing key hides the icon and puts the name back at 0.
            int country = (int)data["country"];
            if (country > 0)
            {
                countryIcon_spr.gameObject.AFShow();
                countryIcon_spr.spriteName = GetCountrySpriteNameInCountry(country);

                name_lbl.transform.AFSetX(40);
            }
            else
            {
                countryIcon_spr.gameObject.AFHide();

                name_lbl.transform.AFSetX(0);
            }
        }
        else
        {
            countryIcon_spr.gameObject.AFHide();
            name_lbl.transform.AFSetX(0);
        }

        mNpcName = name;
        name_lbl.text = "";

        // Only kinds 0 and 2 get a level prefix, and only for a nonzero level. For example, type 0
        // with level 5 gives the level string, a space, then the name.
        if (type == 0 || type == 2)
        {
            if (level == 0)
            {
                name_lbl.text = "";
            }
            else
            {
                name_lbl.text = Global.GetTotalLevelString(level) + " ";
            }
        }
        name_lbl.text = name_lbl.text + name;

        SetRefreshState(-1);


        switch (type)
        {
            case 0:
                // monsterType 1, 2 and 3 all use the boss marker, and any other or missing value
                // uses the ordinary one. A type outside 0 to 2 keeps the previous sprite.
                if (data.ContainsKey("monsterType") && AFUtil.ParseInt(data["monsterType"].ToString()) == 3)
                {
                    mPoint.spriteName = "img_dituboss";

                }
                else if (data.ContainsKey("monsterType") && AFUtil.ParseInt(data["monsterType"].ToString()) == 2)
                {
                    mPoint.spriteName = "img_dituboss";

                }
                else if (data.ContainsKey("monsterType") && AFUtil.ParseInt(data["monsterType"].ToString()) == 1)
                {
                    mPoint.spriteName = "img_dituboss";

                }
                else
                {
                    mPoint.spriteName = "img_ditugw";
                }
                break;

            case 1:
                mPoint.spriteName = "img_ditunpc";
                break;
            case 2:
                mPoint.spriteName = "img_ditucsd";
                break;
        }
        mPoint.MakePixelPerfect();

    }

    private string GetCountrySpriteNameInCountry(int country)
    {

        // Countries other than 1 to 3 give an empty sprite name, yet InitData still shows the icon
        // for any positive country.
        string str = "";
        switch (country)
        {
            case 1:
                str = "img_dt_xian";
                break;
            case 2:
                str = "img_dt_mo";
                break;
            case 3:
                str = "img_dt_yao";
                break;
        }
        return str;
    }

    System.Collections.IEnumerator StartCountTime()
    {

        // The countdown steps by 60 real seconds while more than a minute remains, then by 1. For
        // example, 125 shows 125, 65, 5, 4, 3, 2, 1. Real-time waits are not affected by the time
        // scale.
        while (mCountTime > 0)
        {

            string str = StringHelper.BuildString("[",
                ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.red_light_4,false), "]");
            refreshTime_lbl.text = StringHelper.BuildString(str, GetTimeDesp(mCountTime));
            if (mCountTime > 60)
            {
                yield return new WaitForSecondsRealtime(60);
                mCountTime -= 60;
            }
            else
            {
                yield return new WaitForSecondsRealtime(1);
                mCountTime -= 1;
            }

        }

        // Reached only if the countdown is not stopped first.
        SetRefreshState(1);

    }

    private string GetTimeDesp(int time)
    {

        string str = "";
        int hourTime = 3600;//1小时
        int minuteTime = 60;//1分

        // Hours appear above 3600. Minutes of the remainder appear above 60, otherwise seconds, so
        // seconds are dropped once over a minute. For example, 3725 gives "1", a tip text, "2", a
        // tip text, and 45 gives "45" and a tip text.
        if (time > hourTime)
        {

            str = str + (int)(time / hourTime) + Global.GetTip("P_S_10283");

        }
        if (time > minuteTime)
        {

            str = str + (int)((time % hourTime) / minuteTime) + Global.GetTip("N_N_D_11578");

        }
        else
        {

            str = str + (int)(time % hourTime % 60) + Global.GetTip("N_N_D_11579");

        }

        return str;
    }


    public void SetRefreshTime(object param)
    {

        // param must be a boxed int. A positive count shows the pending badge, otherwise the
        // refreshed one.
        mCountTime = (int)param;

        if (mCountTime > 0)
        {

            SetRefreshState(0);

        }
        else
        {

            SetRefreshState(1);
        }

        // Stops any earlier countdown on this marker before starting a new one.
        if (null != mCountTimeCor)
        {

            StopCoroutine(mCountTimeCor);

        }
        // The coroutine starts even for zero or less. Its loop is then skipped and the refreshed
        // state is set again straight away.
        mCountTimeCor = StartCoroutine(StartCountTime());



    }

    /// <summary>
    ///0暂未   1已刷新   -1不显示 
    /// </summary>
    /// <param name="state"></param>
    private void SetRefreshState(int state)
    {


        // Hiding the badge first means -1 or any unlisted state leaves it hidden, with an empty
        // sprite and text.
        state_spr.gameObject.SetActive(false);

        switch (state)
        {
            case 0:
                state_spr.gameObject.SetActive(true);
                state_spr.spriteName = "img_hsebiao2";
                state_lbl.text = Global.GetTip("N_N_D_11580");
                state_lbl.effectColor = new Color(209 / 255f, 118 / 255f, 0 / 255f);

                break;
            case 1:
                state_spr.gameObject.SetActive(true);
                state_spr.spriteName = "img_lvsebiao2";
                state_lbl.text = Global.GetTip("N_N_D_11581");
                state_lbl.effectColor = ColorFormatHelper.NewGetPanelColor(NewPanelColor.green_lihgt_6);

                break;
            default:
                state_spr.spriteName = "";
                state_lbl.text = "";
                break;
        }
    }

    /// <summary>
    /// 引导到npc或者皇上身边
    /// </summary>
    public void ItemClick()
    {

        MsgDispatch.SendMsg("npcMap_GotoFindTarget", this.gameObject);

    }

    public void SetSelectState(bool select)
    {

        select_go.SetActive(select);

    }
}
