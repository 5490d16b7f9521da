using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The windows the drawer and the main panel open by uid, after entering the game with the stand-in servers.</summary>
public class DrawerWindowTests
{
    const string Frame = "UI/Camera/Windows/FullShield(Clone)";

    /// <summary>
    /// From the entered main panel, each uid through SystemOpenUtil.OpenPanel, as its button calls it, opens
    /// its menu window with its view in the menu's content, and the menu's close_go closes it.
    /// </summary>
    [Fact]
    public void EachUidOpensItsWindowWithItsViewAndCloseGoClosesIt()
    {
        PlayerLoopStandIn.Reset();
        GameServerTests.StandInServers servers = new GameServerTests.StandInServers(Path.Combine(StartTests.ProgramData(), "StreamingAssets"));
        servers.Game.OpenSystems = new[] { 1034, 1041, 1042, 1045, 1036 };
        try
        {
            LoginFlow.EnterGame(servers.HttpPort);
            // Message 222 opens the systems.
            Assert.True(PlayerLoopStandIn.RunUntil(() => SystemOpenUtil.CheckUIDOpen("1034"), 3000, 2));
            foreach ((int uid, string panel, System.Func<GameObject, Component> view) in new (int, string, System.Func<GameObject, Component>)[]
            {
                (1034, "attributepanel", g => g.GetComponent<AttributeData>()),
                (1041, "equipbagsystempanel", g => g.GetComponent<EquipBagSystemView>()),
                (1042, "equipbagsystempanel", g => g.GetComponent<EquipBagSystemView>()),
                (1045, "equipbagsystempanel", g => g.GetComponent<EquipBagSystemView>()),
                (1036, "skillpanel3d", g => g.GetComponent<SkillPanel3DData>()),
            })
            {
                SystemOpenUtil.OpenPanel(uid);
                Assert.NotNull(view(LoginFlow.Find(Frame + "/Whole/AfMenuContent/" + panel + "(Clone)")));
                PlayerLoopStandIn.RunFrames(5);

                LoginFlow.Click(Frame + "/Whole/AfMenuBg/BGParent/Type_0Pref(Clone)/close_go");
                PlayerLoopStandIn.RunFrames(2);
                Assert.Null(GameObject.Find(Frame));
                Assert.Empty(PlayerLoopStandIn.ScriptExceptions);
            }
        }
        finally
        {
            servers.Dispose();
        }
    }
}
