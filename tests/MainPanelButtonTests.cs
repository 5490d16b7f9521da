using System;
using AllaNor;
using UnityEngine;
using Xunit;

/// <summary>The main panel's floating alert and its system buttons, on the first map with the shipped tables.</summary>
[Collection("ConfigTables")]
public class MainPanelButtonTests : IDisposable
{
    // MapTests puts back the settings that its EnterFirstMap changes.
    readonly MapTests map = new MapTests();

    public void Dispose()
    {
        map.Dispose();
    }

    /// <summary>The first map entered (MapTests), the start settled, with the shipped bundles the clicks open.</summary>
    void EnterFirstMap()
    {
        AssetsManager.FinishUpdateProcess = false;
        map.EnterFirstMap(out _);
        // The start, once its update check ends (it stops short when its dependency list is not read yet),
        // opens its login panel 0.4 s later, closing every window: that passes first.
        PlayerLoopStandIn.RunUntil(() => AssetsManager.FinishUpdateProcess, 300, 5);
        PlayerLoopStandIn.RunFrames(30);
        AssetsManager._instance.AddStreamingAssetsUnpackAssetsDic(new[]
        {
            new UnpackAssetsData { p = "ab/tasktipspanel.assetbundle" },
            new UnpackAssetsData { p = "ab/friendpanel.assetbundle" },
        });
    }

    static TaskTips OpenedTips()
    {
        Assert.True(PlayerLoopStandIn.RunUntil(() => UIMsgReceive.instance.Windows.GetComponentInChildren<TaskTips>() != null, 1000, 5));
        return UIMsgReceive.instance.Windows.GetComponentInChildren<TaskTips>();
    }

    [Fact]
    public void AnAlertOpensTheTipsWindowWithItsTextAndTheWindowClosesItself()
    {
        EnterFirstMap();

        Global.Alert("The bridge is out");

        TaskTips tips = OpenedTips();
        Assert.Contains("The bridge is out", tips.TaskLabel.text);
        // The window fades in, then closes itself 2.5 s later.
        Assert.True(PlayerLoopStandIn.RunUntil(() => UIMsgReceive.instance.Windows.GetComponentInChildren<TaskTips>() == null, 300));
        Assert.Empty(PlayerLoopStandIn.ScriptExceptions);
    }

    [Fact]
    public void AButtonOfAClosedSystemShowsTheLevelItOpensAtAndOneTheServerOpenedOpensItsWindow()
    {
        EnterFirstMap();
        // The job the character load (11) gives the role created at the start.
        Global.mInterClient.mMainCharacter.mJob = 100;
        GameObject down = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Panels/MainPanel/downControllerPrefab"), UIMsgReceive.instance.outputPanel);
        PlayerLoopStandIn.RunFrames(2);
        // What InterClient reads from the server's message 222: friends (1055) open.
        Global.mInterClient.serverSystemOpenDic[1055] = 1;
        MsgDispatch.SendMsg(InterMsg.InterProtocol.cNotifyWindowIcon, null);

        // Pets (1087) the server left out: its system_open row opens it at level 20.
        down.transform.Find("Btn_OnPet").gameObject.SendMessage("OnClick");
        Assert.Contains("20 is the level this opens at", OpenedTips().TaskLabel.text);

        down.transform.Find("Btn_OnFriend").gameObject.SendMessage("OnClick");
        Assert.True(PlayerLoopStandIn.RunUntil(() => UnityEngine.Object.FindObjectOfType<FriendPanelView>() != null, 1000, 5));
        Assert.Equal("1296", AfWindowMgrView.Instance.curWindow.curMainMenuUid);
        Assert.Empty(PlayerLoopStandIn.ScriptExceptions);
    }
}
