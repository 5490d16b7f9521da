using System;
using System.IO;
using AllaNor;
using UnityEngine;
using Xunit;

// The two sides of a message meet on MsgDispatch only when both use one number.
public class MessageIdTests
{
    // The interface root as the scene holds it: UIMsgReceive registers its listeners in Awake.
    static UIMsgReceive MakeUIMsgReceive()
    {
        GameObject root = new GameObject("AF_Recieve");
        root.SetActive(false);
        UIMsgReceive ui = root.AddComponent<UIMsgReceive>();
        ui.mShakeAnimClip = new AnimationClip();
        ui.Login = new GameObject("Login").transform;
        ui.Windows = new GameObject("Windows");
        root.SetActive(true);
        return ui;
    }

    [Fact]
    public void WithNoRoleTheMovieEndOpensTheCharacterPanel()
    {
        PlayerLoopStandIn.Reset();
        MakeUIMsgReceive();
        GameObject loginGo = new GameObject("login");
        loginGo.SetActive(false);
        LoginController login = loginGo.AddComponent<LoginController>();
        login.progressUIPanel = new GameObject("progress").AddComponent<ProgressUIPanel>();
        login.progressUIPanel._instance = new GameObject("bar");
        login.progressUIPanel._instance.SetActive(false);

        StringWriter log = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(log);
        try
        {
            // The creation progress after the opening movie, as PLAY_MOVIE_OVER and the empty
            // slot of SelectRolePanelView start it.
            login.PlayProgress(1).MoveNext();
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Contains("PanelPath==ab/characterpanel.assetbundle", log.ToString());
    }

    [Fact]
    public void CharacterLoadReachesCNotifyCharacterLoad()
    {
        PlayerLoopStandIn.Reset();
        MakeUIMsgReceive();
        GameObject net = new GameObject("net");
        InterClient client = net.AddComponent<InterClient>();
        client.SetSocket(net.AddComponent<AFSocket>());
        client.fdispatchmsg += MsgDispatch.SendMsg;
        Global.mInterClient = client;
        client.ChatShowDic[1] = "old";
        client.mRedPointDic[1] = 1;

        // InterClient hands the server's character load on under its number, 11.
        client.dispatchMsg(InterMsg.InterProtocol.cNotifyCharacterLoad, null);

        Assert.Empty(client.mRedPointDic);
        Assert.Empty(client.ChatShowDic);
    }
}
