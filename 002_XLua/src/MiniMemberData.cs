/*
 * Shows one member of a small group list from an InterMsg.InterGroupMember: name, HP bar, level,
 * job and country icons, and a leader marker. Awake hooks the click handlers and message 132, and
 * OnDestroy unhooks that message, so the listener lasts only as long as the object. Message 132
 * makes the main character's own row reload its name from the map's ghost table and redraw.
 * Clicking the row sends type 0, the member and this component to two dispatch messages.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using AllaNor;
using DG.Tweening;

public class MiniMemberData : MonoBehaviour
{
    public UnityEngine.GameObject leader_go;
    public UnityEngine.GameObject send_go;
    public UnityEngine.GameObject content_go;
    public UILabel name_lbl;
    public UISprite jobIcon_spr;
    public UnityEngine.GameObject bg_go;
    public UISprite country_spr;
    public UILabel level_lbl;
    public UISprite hp_spr;
    public UISprite select_spr;

    /// <summary>
    /// SetMemberData stores the index so a redraw after a name change reuses the same one.
    /// </summary>
    public int mIndex;

    private InterMsg.InterGroupMember selfMember;

    private void AddUIListeners()
    {
        UIEventListener.Get(bg_go).onClick = BgClick;
        UIEventListener.Get(send_go).onClick = SendClick;
    }

    private void AddListeners()
    {
        MsgDispatch.AddListener(132, S_C_ChangeName);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(132, S_C_ChangeName);
    }

    public void SendClick(UnityEngine.GameObject go)
    {

    }

    public void BgClick(UnityEngine.GameObject go)
    {

    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    private void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    private void S_C_ChangeName(object param)
    {
        try
        {
            // Only the row whose member roll ID equals the main character's role ID reacts; the
            // payload is cast to uint, so any other payload type throws and is only logged by the
            // catch.
            if (selfMember != null && Global.mInterClient.mMainCharacter.roleID == selfMember.rollid)
            {
                uint id = (uint)param;
                if (Global.mInterClient.mMainCharacter.mID == id)
                {
                    InterMsg.InterGhost mGhost;
                    // The ghost table is keyed by the ID's decimal string; with no entry the row
                    // stays unchanged.
                    if (Global.mInterClient.mMap.mGhosts.TryGetValue(id.ToString(), out mGhost))
                    {
                        selfMember.name = mGhost.mName;
                        SetMemberData(selfMember, mIndex);
                    }
                }
            }
        }
        catch (Exception e)
        {
            LoggerHelper.Error("S_C_ChangeName Error!\n" + e.Message);
        }
    }

    public void SetMemberData(InterMsg.InterGroupMember member, int index)
    {
        selfMember = member;
        mIndex = index;
        // A null member still replaces the cached member and index but leaves every label and
        // sprite as it was.
        if (selfMember != null)
        {
            name_lbl.text = StringHelper.GetShortName(selfMember.name);
            ShowHPBar();
            level_lbl.text = Global.GetTotalLevelString(selfMember.level);
            ShowState(selfMember.status);
            jobIcon_spr.spriteName = StringHelper.GetJobIcon(selfMember.job);
            jobIcon_spr.MakePixelPerfect();
            country_spr.spriteName = CountryIcon(selfMember.country);

            // Member type 1 shows the leader marker, and send_go is hidden on every non-null
            // refresh.
            leader_go.SetActive(member.type == 1);
            send_go.SetActive(false);
        }
    }

    public string CountryIcon(int _num)
    {
        return Global.GetCountryIconName(_num);
    }

    private void ShowHPBar()
    {
        // Stays 0 when maxHp is 0, which avoids dividing by zero; otherwise it is clamped, so
        // curHp 150 of maxHp 100 fills 1 and curHp -5 fills 0.
        float percentage = 0f;
        if (selfMember.maxHp != 0)
        {
            percentage = (float)selfMember.curHp / (float)selfMember.maxHp;
        }
        if (percentage < 0)
        {
            percentage = 0;
        }
        else if (percentage > 1)
        {
            percentage = 1;
        }
        hp_spr.fillAmount = percentage;
    }

    private void ShowState(int state)
    {
    }

    private void GetCampNumber(int page)
    {
        Global.mInterClient.GetCampPage(page);
    }

    public void miniMember_Click()
    {
        if (selfMember != null)
        {
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("type", 0);
            data.Add("info", selfMember);
            data.Add("miniMemberData", this);
            MsgDispatch.SendMsg("TeamMemberOperate_Show", data, false);
            MsgDispatch.SendMsg("miniTeam_Select", selfMember, false);
        }
    }
}
