using System;
using System.IO;
using AllaNor;
using UnityEngine;
using Xunit;

public class ChatTests
{
    /// <summary>
    /// From the first scene on the stand-in servers, the login flow (server list, sign-in and verify, a new
    /// role "Hero", the game entered), then the little chat's chat button opens the chat window on the world
    /// channel; a line typed into its input and sent reaches the game server (619) and comes back as the
    /// world chat reply (620): in the window's list with the role's name, and in the little chat's lines, with
    /// no exception. Sending the emptied input then sends nothing.
    /// </summary>
    [Fact]
    public void ALineSentFromTheChatWindowComesBackInItsListAndTheLittleChat()
    {
        PlayerLoopStandIn.Reset();
        GameServerTests.StandInServers servers = new GameServerTests.StandInServers(Path.Combine(StartTests.ProgramData(), "StreamingAssets"));
        TextWriter console = Console.Error;
        StringWriter errors = new StringWriter();
        try
        {
            LoginFlow.EnterGame(servers.HttpPort);
            Assert.True(PlayerLoopStandIn.RunUntil(() => LittleChatPanelData.Instance != null && UIMsgReceive.InGameScene, 2000, 5));
            Console.SetError(TextWriter.Synchronized(errors));

            LoginFlow.Click("UI/Camera/outputPanel/MainPanel/bottomPanel/littleChatPrefab(Clone)/ChatButton");
            ChatPanelData chat = LoginFlow.Find("UI/Camera/Windows/chatpanel").GetComponent<ChatPanelData>();
            Transform littleChat = LittleChatPanelData.Instance.transform;
            Assert.False(littleChat.gameObject.activeSelf);
            LoginFlow.Find("UI/Camera/Windows/chatpanel/bgAndContent/mDownPanel/mKeyBoardType/mInputMsg").GetComponent<UIInput>().value = "Hello world";
            LoginFlow.Click("UI/Camera/Windows/chatpanel/bgAndContent/mDownPanel/mKeyBoardType/Btn_SendMsgButton");
            Assert.True(PlayerLoopStandIn.RunUntil(() => chat.mMsgItemParent.childCount == 1, 500, 5));
            Transform line = chat.mMsgItemParent.GetChild(0);
            Assert.Equal("Hero", line.Find("mContent/mNameLabel").GetComponent<UILabel>().text);
            Assert.Contains("Hello world", line.Find("mContent/mMsg").GetComponent<UILabel>().text);
            Assert.Equal("", chat.mInputMsg.value);
            ChatText little = Assert.Single(littleChat.GetComponentsInChildren<ChatText>(true), t => t.gameObject.activeSelf);
            Assert.Contains("Hero", little.label.text);
            Assert.Contains("Hello world", little.label.text);

            // The emptied input sent again: the program's check answers with its alert, nothing is sent and nothing comes back.
            LoginFlow.Click("UI/Camera/Windows/chatpanel/bgAndContent/mDownPanel/mKeyBoardType/Btn_SendMsgButton");
            Assert.True(PlayerLoopStandIn.RunUntil(() => UIMsgReceive.instance.Windows.GetComponentInChildren<TaskTips>() != null, 500, 5));
            Assert.Contains("Type something to send", UIMsgReceive.instance.Windows.GetComponentInChildren<TaskTips>().TaskLabel.text);
            Assert.False(PlayerLoopStandIn.RunUntil(() => chat.mMsgItemParent.childCount > 1, 60, 5));
            Assert.Single(littleChat.GetComponentsInChildren<ChatText>(true), t => t.gameObject.activeSelf);
            Assert.DoesNotContain("Exception", errors.ToString());
        }
        finally
        {
            Console.SetError(console);
            servers.Dispose();
        }
    }
}
