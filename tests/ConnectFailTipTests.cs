using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The login's connect-fail tip from the README's start.</summary>
public class ConnectFailTipTests
{
    /// <summary>
    /// On the login panel, signed in and verified, Start pressed with no server chosen: the login answers
    /// with its connect-fail tip (100134), shown on the login with the tip's text. The stand-in's server list
    /// always gives the login a server to take, so the test clears the chosen server as the login's opening
    /// does (NewLoginLogic.Start) before it takes one.
    /// </summary>
    [Fact]
    public void StartWithNoServerChosenShowsTheConnectFailTip()
    {
        PlayerLoopStandIn.Reset();
        GameServerTests.StandInServers servers = new GameServerTests.StandInServers(Path.Combine(StartTests.ProgramData(), "StreamingAssets"));
        try
        {
            string streaming = LoginFlow.ShippedStreamingAssets(servers.HttpPort);
            Environment.SetEnvironmentVariable("UNITY_RESOURCES", Path.Combine(StartTests.ProgramData(), "Resources"));
            Environment.SetEnvironmentVariable("UNITY_STREAMING_ASSETS", streaming);
            Environment.SetEnvironmentVariable("UNITY_PLAYER_DATA", streaming + "-player");
            PlayerLoopStandIn.LoadFirstScene(typeof(FirstScene));

            // The first press signs the device's account in and verifies it.
            LoginFlow.Click("UI/Camera/Login/login/mStartFunction");
            GameSdkManager sdk = GameSdkManager._instance;
            Assert.True(PlayerLoopStandIn.RunUntil(() => sdk.LoginVerifySucceed && !sdk.LoginVerifying, 3000, 2));
            Global.server = "";
            LoginFlow.Click("UI/Camera/Login/login/mStartFunction");

            ConnectFailTips tip = LoginFlow.Find("UI/Camera/Login/ConnectFailTipPanel(Clone)").GetComponent<ConnectFailTips>();
            Assert.Equal(Global.GetTip("N_L_L_10834"), tip.mTipLabel.text);
            Assert.NotEqual("", tip.mTipLabel.text);
            Assert.Empty(PlayerLoopStandIn.ScriptExceptions);
        }
        finally
        {
            servers.Dispose();
        }
    }
}
