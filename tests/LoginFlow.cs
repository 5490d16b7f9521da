using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The README's login flow from the first scene, driven as the player's typed input drives it.</summary>
static class LoginFlow
{
    /// <summary>Waits for the active object at that path (names from the root down).</summary>
    internal static GameObject Find(string path)
    {
        Assert.True(PlayerLoopStandIn.RunUntil(() => GameObject.Find(path) != null, 3000, 2), "no active " + path);
        return GameObject.Find(path);
    }

    /// <summary>The press and release a mouse click gives an object (found by its path once it is active).</summary>
    internal static void Click(string path)
    {
        GameObject go = Find(path);
        go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
        go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
        go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// A copy of the shipped streaming assets whose init URL names this port (the test's own HTTP server, or a
    /// free port where none listens), so that servers running on the shipped settings' port change no result.
    /// </summary>
    internal static string ShippedStreamingAssets(int httpPort)
    {
        string streaming = Path.Combine(Path.GetTempPath(), "streaming-" + Guid.NewGuid().ToString("N"));
        StartTests.CopyFolder(Path.Combine(StartTests.ProgramData(), "StreamingAssets"), streaming);
        string settings = Path.Combine(streaming, "channelassets", "assetsconfig.json");
        File.WriteAllText(settings, File.ReadAllText(settings).Replace("127.0.0.1:18080", "127.0.0.1:" + httpPort));
        return streaming;
    }

    /// <summary>
    /// On a copy of the shipped data whose init URL names this test's HTTP server: the server list's stand-in
    /// server, Enter (sign-in and verify, the verify tip's OK), Enter again, a role "Hero" created, the game
    /// entered. rolePanel runs on the role panel before the name is typed.
    /// </summary>
    internal static void EnterGame(int httpPort, Action rolePanel = null)
    {
        string streaming = ShippedStreamingAssets(httpPort);
        Environment.SetEnvironmentVariable("UNITY_RESOURCES", Path.Combine(StartTests.ProgramData(), "Resources"));
        Environment.SetEnvironmentVariable("UNITY_STREAMING_ASSETS", streaming);
        Environment.SetEnvironmentVariable("UNITY_PLAYER_DATA", streaming + "-player");
        PlayerLoopStandIn.LoadFirstScene(typeof(FirstScene));

        Click("UI/Camera/Login/login/Btn_Change_Server");
        Click("UI/Camera/Windows/serverlistpanel/leftGrid/1-100");
        Click("UI/Camera/Windows/serverlistpanel/rightGrid/recommedItemPrefab(Clone)");
        PlayerLoopStandIn.RunFrames(30);
        Click("UI/Camera/Login/login/mStartFunction");
        Click("UI/Camera/longstandingWindow/CommonTipsPanel/mObj_go/rButton_tf");
        GameSdkManager sdk = GameSdkManager._instance;
        Assert.True(PlayerLoopStandIn.RunUntil(() => sdk.LoginVerifySucceed && !sdk.LoginVerifying, 3000, 2));
        Click("UI/Camera/Login/login/mStartFunction");
        // The role panel picks its job once the dependencies it preloads are in.
        Assert.True(PlayerLoopStandIn.RunUntil(() => DisplayMap.CrtDependency, 3000, 2));
        rolePanel?.Invoke();
        UIInput name = Find("UI/Camera/Login/characterpanel/inputName").GetComponent<UIInput>();
        name.value = "Hero";
        name.Submit();
        Click("UI/Camera/Login/characterpanel/create_go");
        Assert.True(PlayerLoopStandIn.RunUntil(() => UIMsgReceive.InGameScene, 3000, 2));
    }
}
