using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The drawer's systems with a window of their own (divine weapons, divine beasts, wings, formation, advance, immortal
/// veins, guild, fashion, marriage, mount), opened after entering the game with the stand-in servers.
/// </summary>
public class DrawerSystemWindowTests
{
    const string Close = "UI/Camera/Windows/FullShield(Clone)/Whole/AfMenuBg/BGParent/Type_0Pref(Clone)/close_go";

    /// <summary>
    /// Each system, opened from the entered main panel by its uid through SystemOpenUtil.OpenPanel as the drawer's
    /// button opens it, shows its window with its view; a menu closes with the menu frame's close_go, the divine
    /// beast window (no menu) with its own close_go.
    /// </summary>
    [Fact]
    public void EachDrawerSystemOpensItsWindowAndCloses()
    {
        object[][] systems =
        {
            new object[] { 221701, typeof(ShenBingPanelView) },
            new object[] { 1317, typeof(GodBeastPanelView) },
            new object[] { 1234, typeof(WingPanelView) },
            new object[] { 123402, typeof(WingLianLingMainPanelView) },
            new object[] { 123403, typeof(WingWashSpiritPanelView) },
            new object[] { 1039, typeof(FaZhenSystemPanelView) },
            new object[] { 1146, typeof(TraceSystemPanelView) },
            new object[] { 1240, typeof(VeinPanelView) },
            new object[] { 1058, typeof(GuildPanelView) },
            new object[] { 1035, typeof(FashionSurfacePanelView) },
            new object[] { 103502, typeof(FashionZuoQiPanelView) },
            new object[] { 103503, typeof(FashionChiBangPanelView) },
            new object[] { 103504, typeof(FashionLiaoTianPanelView) },
            new object[] { 103505, typeof(FashionTouXiangPanelView) },
            new object[] { 1167, typeof(MarryCouplePanelDataView) },
            new object[] { 1208, typeof(MarryHallPanelDataView) },
            new object[] { 1209, typeof(MarryWeddingPanelDataView) },
            new object[] { 1235, typeof(MountBasePanelView) },
            new object[] { 123501, typeof(MountAdvancePanelView) },
            new object[] { 123502, typeof(MountSkillPanelView) },
            new object[] { 123503, typeof(MountBloodlinesView) },
            new object[] { 123504, typeof(MountWashPanelView) },
        };
        PlayerLoopStandIn.Reset();
        GameServerTests.StandInServers servers = new GameServerTests.StandInServers(Path.Combine(StartTests.ProgramData(), "StreamingAssets"));
        servers.Game.OpenSystems = servers.Game.OpenSystems.Concat(systems.Select(system => (int)system[0])).Concat(new[] { 222203 }).ToArray();
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        TextWriter captured = TextWriter.Synchronized(log);
        Console.SetOut(captured);
        try
        {
            LoginFlow.EnterGame(servers.HttpPort);
            // Message 222 (the open systems) follows the enter.
            Assert.True(PlayerLoopStandIn.RunUntil(() => SystemOpenUtil.CheckUIDOpen(systems[0][0].ToString()), 3000, 2));
            foreach (object[] system in systems)
            {
                Type view = (Type)system[1];
                SystemOpenUtil.OpenPanel((int)system[0]);
                Assert.True(PlayerLoopStandIn.RunUntil(() => UnityEngine.Object.FindObjectOfType(view) != null, 3000, 2), system[0] + " shows no " + view.Name);
                // The window's opening requests go out in its first frames.
                PlayerLoopStandIn.RunFrames(5);
                if ((int)system[0] == 1317)
                    LoginFlow.Click("UI/Camera/Windows/godbeastpanel/close_go");
                else
                    LoginFlow.Click(Close);
                PlayerLoopStandIn.RunFrames(2);
                Assert.Null(UnityEngine.Object.FindObjectOfType(view));
                Assert.Empty(PlayerLoopStandIn.ScriptExceptions);
            }
            // The custom welfare system's third tab shows the welfare window, as its other tabs do.
            SystemOpenUtil.OpenPanel(222203);
            Assert.True(PlayerLoopStandIn.RunUntil(() => UnityEngine.Object.FindObjectOfType(typeof(CustomBuiltWelfarePanelView)) != null, 3000, 2));
            // A failure in a menu window's Init is caught and logged by the panel loader.
            lock (captured)
                Assert.DoesNotContain("LoadPanelAssetDone e.Message", log.ToString());
        }
        finally
        {
            Console.SetOut(console);
            lock (captured)
                console.Write(log.ToString());
            servers.Dispose();
        }
    }
}
