using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

public class QuitTests
{
    /// <summary>
    /// The program's quit after the start: OnApplicationQuit reaches AssetsManager before wantsToQuit is
    /// raised, so the first Application.Quit opens the exit tip and is refused; the tip's OK button quits.
    /// </summary>
    [Fact]
    public void QuitOpensTheExitTipAndItsOkButtonEndsThePlayer()
    {
        PlayerLoopStandIn.Reset();
        string data = StartTests.ProgramData();
        string[] names = { "UNITY_PLAYER_DATA", "UNITY_STREAMING_ASSETS", "UNITY_RESOURCES" };
        string[] saved = Array.ConvertAll(names, Environment.GetEnvironmentVariable);
        Environment.SetEnvironmentVariable("UNITY_PLAYER_DATA", Path.Combine(Path.GetTempPath(), "quit-test-" + Guid.NewGuid().ToString("N")));
        Environment.SetEnvironmentVariable("UNITY_STREAMING_ASSETS", LoginFlow.ShippedStreamingAssets(GameServerTests.FreePort()));
        Environment.SetEnvironmentVariable("UNITY_RESOURCES", Path.Combine(data, "Resources"));
        try
        {
            // The program's [RuntimeInitializeOnLoadMethod], as the player runs it: the quit hook.
            typeof(AssetsManager).GetMethod("RunOnStart", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            PlayerLoopStandIn.LoadFirstScene(typeof(FirstScene));
            // The start ends on its network error tip (no servers here).
            CommTipData tips = null;
            Assert.True(PlayerLoopStandIn.RunUntil(() =>
            {
                GameObject panel = GameObject.Find("UI/Camera/longstandingWindow/CommonTipsPanel");
                tips = panel == null ? null : panel.GetComponent<CommTipData>();
                return tips != null && tips.content_lbl.text != "";
            }, 500, 5));

            Application.Quit();
            PlayerLoopStandIn.RunFrames(10);
            Assert.False(PlayerLoopStandIn.QuitRequested);
            Assert.EndsWith(AssetsManager._instance.GetPreLoadConfigConfig("Exit_Game"), tips.content_lbl.text);
            // The exit tip's two buttons bring back the close button that the one-button network tip hid.
            Assert.True(tips.mCloseButton_go.activeSelf);

            // The OK button, clicked as the player's click does.
            LoginFlow.Click("UI/Camera/longstandingWindow/CommonTipsPanel/mObj_go/lButton_tf");
            PlayerLoopStandIn.RunFrame();
            Assert.True(PlayerLoopStandIn.QuitRequested);
        }
        finally
        {
            for (int i = 0; i < names.Length; i++)
                Environment.SetEnvironmentVariable(names[i], saved[i]);
        }
    }
}
