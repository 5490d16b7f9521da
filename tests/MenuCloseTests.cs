using System.IO;
using UnityEngine;
using Xunit;

/// <summary>A menu opened from the main panel after entering the game with the stand-in servers.</summary>
public class MenuCloseTests
{
    /// <summary>
    /// The friend button opens the menu frame (afmenu) with the friend menu; the frame's close button closes
    /// the window the window manager opened: the frame is gone and the manager's lists are empty.
    /// </summary>
    [Fact]
    public void TheFriendMenuClosesWithItsCloseButton()
    {
        PlayerLoopStandIn.Reset();
        GameServerTests.StandInServers servers = new GameServerTests.StandInServers(Path.Combine(StartTests.ProgramData(), "StreamingAssets"));
        try
        {
            LoginFlow.EnterGame(servers.HttpPort);
            LoginFlow.Click("UI/Camera/outputPanel/MainPanel/bottomRightPanel/downControllerPrefab(Clone)/Btn_OnFriend");
            Assert.True(PlayerLoopStandIn.RunUntil(() => Object.FindObjectOfType<FriendPanelView>() != null, 1000, 2));
            Assert.Single(AfWindowMgrView.Instance.AfWindowLists);

            LoginFlow.Click("UI/Camera/Windows/FullShield(Clone)/Whole/AfMenuBg/BGParent/Type_0Pref(Clone)/close_go");
            PlayerLoopStandIn.RunFrames(2);

            Assert.Null(GameObject.Find("UI/Camera/Windows/FullShield(Clone)"));
            Assert.Empty(AfWindowMgrView.Instance.AfWindowLists);
            Assert.Empty(AfWindowMgrView.Instance.AfWindowTitleLists);
            Assert.Null(AfWindowMgrView.Instance.curWindow);
            Assert.Empty(PlayerLoopStandIn.ScriptExceptions);
        }
        finally
        {
            servers.Dispose();
        }
    }
}
