using System;
using System.IO;
using AllaNor;
using UnityEngine;
using Xunit;

public class ChatTests
{
    /// <summary>Waits for the active object at that path (names from the root down).</summary>
    static GameObject Find(string path)
    {
        Assert.True(PlayerLoopStandIn.RunUntil(() => GameObject.Find(path) != null, 1000, 5), "no active " + path);
        return GameObject.Find(path);
    }

    /// <summary>The NGUI click a press on the object at that path gives.</summary>
    static void Click(string path)
    {
        GameObject go = Find(path);
        go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
        go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
        go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// From the first scene on the stand-in servers, the login flow (server list, sign-in and verify, a new
    /// role "Hero", the game entered), then the little chat's chat button opens the chat window on the world
    /// channel; a line typed into its input and sent reaches the game server (619) and comes back as the
    /// sender's own line: in the window's list with the role's name, and in the little chat. Sending the
    /// emptied input then sends nothing.
    /// </summary>
    [Fact]
    public void ALineSentFromTheChatWindowComesBackInItsListAndTheLittleChat()
    {
        PlayerLoopStandIn.Reset();
        string data = Path.Combine(GameServerTests.RepoDir(), "002_XLua");
        // The program's streaming assets, with the channel setting's init URL at this test's HTTP server.
        string streaming = Path.Combine(Path.GetTempPath(), "chat-test-" + Guid.NewGuid().ToString("N"));
        StartTests.CopyFolder(Path.Combine(data, "StreamingAssets"), streaming);
        GameServerTests.StandInServers servers = new GameServerTests.StandInServers(streaming);
        string settings = Path.Combine(streaming, "channelassets", "assetsconfig.json");
        File.WriteAllText(settings, File.ReadAllText(settings).Replace("127.0.0.1:18080", "127.0.0.1:" + servers.HttpPort));
        Environment.SetEnvironmentVariable("UNITY_RESOURCES", Path.Combine(data, "Resources"));
        Environment.SetEnvironmentVariable("UNITY_STREAMING_ASSETS", streaming);
        Environment.SetEnvironmentVariable("UNITY_PLAYER_DATA", streaming + "-player");
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(TextWriter.Synchronized(log));
        try
        {
            PlayerLoopStandIn.LoadFirstScene(typeof(FirstScene));
            Click("UI/Camera/Login/login/Btn_Change_Server");
            Click("UI/Camera/Windows/serverlistpanel/leftGrid/1-100");
            Click("UI/Camera/Windows/serverlistpanel/rightGrid/recommedItemPrefab(Clone)");
            Click("UI/Camera/Login/login/mStartFunction");
            Click("UI/Camera/longstandingWindow/CommonTipsPanel/mObj_go/rButton_tf");
            GameSdkManager sdk = GameSdkManager._instance;
            Assert.True(PlayerLoopStandIn.RunUntil(() => sdk.LoginVerifySucceed && !sdk.LoginVerifying, 1000, 5));
            Click("UI/Camera/Login/login/mStartFunction");
            // The role panel picks its default job and gender in its first frames.
            Find("UI/Camera/Login/characterpanel/inputName");
            PlayerLoopStandIn.RunFrames(30);
            Find("UI/Camera/Login/characterpanel/inputName").GetComponent<UIInput>().value = "Hero";
            Click("UI/Camera/Login/characterpanel/create_go");
            Assert.True(PlayerLoopStandIn.RunUntil(() => LittleChatPanelData.Instance != null && UIMsgReceive.InGameScene, 2000, 5));

            Click("UI/Camera/outputPanel/MainPanel/bottomPanel/littleChatPrefab(Clone)/ChatButton");
            ChatPanelData chat = Find("UI/Camera/Windows/chatpanel").GetComponent<ChatPanelData>();
            Transform littleChat = LittleChatPanelData.Instance.transform;
            Assert.False(littleChat.gameObject.activeSelf);
            Find("UI/Camera/Windows/chatpanel/bgAndContent/mDownPanel/mKeyBoardType/mInputMsg").GetComponent<UIInput>().value = "Hello world";
            Click("UI/Camera/Windows/chatpanel/bgAndContent/mDownPanel/mKeyBoardType/Btn_SendMsgButton");
            Assert.True(PlayerLoopStandIn.RunUntil(() => chat.mMsgItemParent.childCount == 1, 500, 5));
            Assert.Contains("request 619 world chat from Hero: Hello world", log.ToString());
            Transform line = chat.mMsgItemParent.GetChild(0);
            Assert.Equal("Hero", line.Find("mContent/mNameLabel").GetComponent<UILabel>().text);
            Assert.Contains("Hello world", line.Find("mContent/mMsg").GetComponent<UILabel>().text);
            Assert.Equal("", chat.mInputMsg.value);
            UILabel horn = littleChat.GetComponentInChildren<ChatHornItemData>(true).mMsgLab;
            Assert.Contains("Hero", horn.text);
            Assert.Contains("Hello world", horn.text);

            // The emptied input sent again: the program's check stops it, nothing reaches the server.
            Click("UI/Camera/Windows/chatpanel/bgAndContent/mDownPanel/mKeyBoardType/Btn_SendMsgButton");
            Assert.False(PlayerLoopStandIn.RunUntil(() => log.ToString().Split("request 619").Length > 2, 60, 5));
            Assert.Equal(1, chat.mMsgItemParent.childCount);
        }
        finally
        {
            Console.SetOut(console);
            servers.Dispose();
        }
    }
}
