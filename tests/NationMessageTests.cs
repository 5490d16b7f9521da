/*
 * Two checks on nation messages. The first feeds a hand-built message body to the nation panel
 * data's award reader and catches what it dispatches. The second fills a nation city panel's
 * private state by reflection and pages it. Both put back the listener, table rows and global
 * client they change, since these are process-wide and other tests in the run share them.
 */
using System;
using System.IO;
using DataLibrary;
using UnityEngine;
using Xunit;

public class NationMessageTests
{
    [Fact]
    public void BlockbusterAwardResultIsReadFromItsStreamAndHandedOn()
    {
        PlayerLoopStandIn.Reset();
        // Set only by the listener, so a null at the assertions means the reader dispatched
        // nothing under that message.
        Country.s_c_get_heavyweight_result got = null;
        Action<object> listener = p => got = (Country.s_c_get_heavyweight_result)p;
        AllaNor.MsgDispatch.AddListener(NationSystemPanelViewData.Nation_BlockbusterGetSucc, listener);
        try
        {
            // As InterClient hands on MSG_S_C_GET_BLOCKBUSTER_AWARD: field 1 (nCanGetTimes) = 3.
            ModelManager.Instance.Get<NationSystemPanelViewData>().Result_GetBlockbusterAward(new MemoryStream(new byte[] { 0x08, 0x03 }));
        }
        finally
        {
            // Removed in finally so that a throwing reader leaves no stale listener to catch later
            // tests' dispatches.
            AllaNor.MsgDispatch.RemoveListener(NationSystemPanelViewData.Nation_BlockbusterGetSucc, listener);
        }
        Assert.NotNull(got);
        Assert.Equal(3, got.nCanGetTimes);
    }

    /// <summary>
    /// Paging the nation city panel from nation 1 to nation 2 names nation 1's king city occupant as the opposing one.
    /// </summary>
    [Fact]
    public void PagingTheNationCitiesNamesTheOccupantsOfTheShownNation()
    {
        PlayerLoopStandIn.Reset();
        InterClient savedClient = Global.mInterClient;
        // A bare client whose hero is of nation 1, so the panel takes nation 1 as its own side.
        Global.mInterClient = new InterClient();
        Global.mInterClient.mMainCharacter = new InterMsg.InterCharacter { mNation = 1 };
        // A king city row for nation 1 and a tip template of "{0}", so the occupant label ends up
        // as the guild name alone.
        JsonDB.GuildDomainWarCfgDBDict["king1"] = new GuildDomainWarCfgDB { _sDomainId = "king1", _country = 1, _isKingCity = 1 };
        JsonDB.words_configDBDict["occupy_tip"] = new words_configDB { _content = "{0}" };
        try
        {
            GameObject go = new GameObject("nationcitypanel");
            go.SetActive(false);
            NationCityPanelView view = go.AddComponent<NationCityPanelView>();
            view.nation_spr = new GameObject("nation_spr").AddComponent<UISprite>();
            view.enemyNation_spr = new GameObject("enemyNation_spr").AddComponent<UISprite>();
            view.tip_spr = new GameObject("tip_spr").AddComponent<UISprite>();
            view.myOccupy_lbl = new GameObject("myOccupy_lbl").AddComponent<UILabel>();
            view.enemyOccupy_lbl = new GameObject("enemyOccupy_lbl").AddComponent<UILabel>();
            // Preset to another text, so a label the click leaves untouched fails the "first"
            // check.
            view.enemyOccupy_lbl.text = "second";
            GuildDomainWar.S_C_DomainPanelData info = new GuildDomainWar.S_C_DomainPanelData();
            info.domainList.Add(new GuildDomainWar.DomainPanelNode { sDomainId = "king1", sGuildName = "first" });
            System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            typeof(NationCityPanelView).GetField("Info", flags).SetValue(view, info);
            // With idList {1, 2} and NationType 1, the right click moves to nation 2, and nation
            // 1's king city occupant "first" becomes the opposing one.
            typeof(NationCityPanelView).GetField("idList", flags).SetValue(view, new System.Collections.Generic.List<int> { 1, 2 });
            typeof(NationCityPanelView).GetField("NationType", flags).SetValue(view, 1);

            view.RightClick(null);
            Assert.Equal("first", view.enemyOccupy_lbl.text);
            UnityEngine.Object.DestroyImmediate(go);
        }
        finally
        {
            JsonDB.GuildDomainWarCfgDBDict.Remove("king1");
            JsonDB.words_configDBDict.Remove("occupy_tip");
            Global.mInterClient = savedClient;
        }
    }
}
