using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using AllaNor;
using GameServers;
using InterMsg;
using UnityEngine;
using Xunit;

public class GameServerTests
{
    internal static string RepoDir([CallerFilePath] string thisFile = "")
    {
        return Path.GetDirectoryName(Path.GetDirectoryName(thisFile));
    }

    internal static int FreePort()
    {
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    /// <summary>
    /// The stand-in servers on free ports, the HTTP one listing the given streaming assets and this tree's
    /// update files; Dispose stops them and puts back the player settings (UNITY_*) a test changed.
    /// </summary>
    internal sealed class StandInServers : IDisposable
    {
        static readonly string[] s_Settings = { "UNITY_PLAYER_DATA", "UNITY_STREAMING_ASSETS", "UNITY_RESOURCES" };
        readonly string[] m_Saved = Array.ConvertAll(s_Settings, Environment.GetEnvironmentVariable);
        readonly HttpServer m_Http;
        public readonly GameServer Game = new GameServer(0);
        public readonly int HttpPort = FreePort();

        public StandInServers(string streaming)
        {
            Game.Start();
            m_Http = new HttpServer(HttpPort, Game.Port, streaming, Path.Combine(RepoDir(), "stubs", "GameServers", "update"),
                "20261201000000", Game);
            m_Http.Start();
        }

        public void Dispose()
        {
            m_Http.Stop();
            Game.Stop();
            for (int i = 0; i < s_Settings.Length; i++)
                Environment.SetEnvironmentVariable(s_Settings[i], m_Saved[i]);
        }
    }

    /// <summary>
    /// The update check against the HTTP stand-in: the local lists and channel settings are read, the init
    /// answer is parsed, the update list names the hot-fix patch with an MD5 the shipped list lacks, so it is
    /// downloaded into the cache, and LoadPatch hands it to NewLuaManager.
    /// </summary>
    [Fact]
    public void UpdateCheckDownloadsThePatchIntoTheCacheAndRunsIt()
    {
        PlayerLoopStandIn.Reset();
        string repo = RepoDir();
        string playerData = Path.Combine(Path.GetTempPath(), "game-server-update-" + Guid.NewGuid().ToString("N"));
        StandInServers servers = new StandInServers(Path.Combine(repo, "002_XLua", "StreamingAssets"));
        GameServer game = servers.Game;
        int httpPort = servers.HttpPort;
        Environment.SetEnvironmentVariable("UNITY_PLAYER_DATA", playerData);
        Environment.SetEnvironmentVariable("UNITY_STREAMING_ASSETS", LoginFlow.ShippedStreamingAssets(httpPort));
        Environment.SetEnvironmentVariable("UNITY_RESOURCES", Path.Combine(repo, "002_XLua", "Resources"));
        TextWriter console = Console.Out;
        StringWriter captured = new StringWriter();
        TextWriter synchronizedCapture = TextWriter.Synchronized(captured);
        // What the servers (on their own threads) and the program have written so far.
        Func<string> written = () => { lock (synchronizedCapture) return captured.ToString(); };
        try
        {
            new GameObject("GameConfigManager").AddComponent<GameConfigManager>();
            new GameObject("AssetsCacheManager").AddComponent<AssetsCacheManager>();
            bool initDone = false;
            GameHttpManager._instance.Init(() => initDone = true);
            Assert.True(PlayerLoopStandIn.RunUntil(() => initDone, 500, 2));
            Assert.Equal("20261101000000", config.assetsVersion);
            Assert.Equal("pc", Zenvetec.ChannelAgent.GetChannelID());
            Assert.False(GameConfigManager.IS_AF_DEMO());
            Assert.Equal("OK", AssetsManager._instance.GetPreLoadConfigConfig("Sure"));

            Console.SetOut(synchronizedCapture);
            GameHttpManager._instance.Get_Http_InitInfo();
            string cached = Path.Combine(playerData, "Data", "cache", "patch", "patch_p1.lua.txt");
            bool applied = PlayerLoopStandIn.RunUntil(() => written().Contains("patch_p1: hot-fix patch applied"), 1000, 5);
            Console.SetOut(console);
            Assert.True(applied, written());

            Assert.Equal("127.0.0.1", GameHttpManager.ServerInfoList[0].server_list[0].ip);
            Assert.Equal(game.Port, GameHttpManager.ServerInfoList[0].server_list[0].port);
            Assert.Equal(File.ReadAllText(Path.Combine(repo, "stubs", "GameServers", "update", "patch", "patch_p1.lua.txt")), File.ReadAllText(cached));
            Assert.Equal("20261201000000", config.assetsVersion);
            // The shipped table bundle matches the server's list, so it is read from the package, not downloaded.
            Assert.False(File.Exists(Path.Combine(playerData, "Data", "cache", "json", "jsondb.assetbundle")));
        }
        finally
        {
            Console.SetOut(console);
            servers.Dispose();
        }
    }

    /// <summary>
    /// A download of the patch cut short (its bytes do not match the update list's MD5) is not saved into
    /// the cache.
    /// </summary>
    [Fact]
    public void UpdateDownloadWhoseBytesDoNotMatchTheListMd5IsNotSaved()
    {
        PlayerLoopStandIn.Reset();
        string repo = RepoDir();
        string playerData = Path.Combine(Path.GetTempPath(), "game-server-md5-" + Guid.NewGuid().ToString("N"));
        StandInServers servers = new StandInServers(Path.Combine(repo, "002_XLua", "StreamingAssets"));
        Environment.SetEnvironmentVariable("UNITY_PLAYER_DATA", playerData);
        Environment.SetEnvironmentVariable("UNITY_STREAMING_ASSETS", LoginFlow.ShippedStreamingAssets(servers.HttpPort));
        Environment.SetEnvironmentVariable("UNITY_RESOURCES", Path.Combine(repo, "002_XLua", "Resources"));
        try
        {
            new GameObject("GameConfigManager").AddComponent<GameConfigManager>();
            new GameObject("AssetsCacheManager").AddComponent<AssetsCacheManager>();
            bool initDone = false;
            GameHttpManager._instance.Init(() => initDone = true);
            Assert.True(PlayerLoopStandIn.RunUntil(() => initDone, 500, 2));

            byte[] bytes = File.ReadAllBytes(Path.Combine(repo, "stubs", "GameServers", "update", "patch", "patch_p1.lua.txt"));
            UnpackAssetsData item = new UnpackAssetsData { n = "patch_p1.lua.txt", p = "patch/patch_p1.lua.txt", f = 1, s = bytes.Length,
                m = Convert.ToHexStringLower(System.Security.Cryptography.MD5.HashData(bytes)) };
            typeof(GameHttpManager).GetMethod("NetAssetsLoadDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(GameHttpManager._instance, new object[] { bytes[..(bytes.Length / 2)], item });
            Assert.False(File.Exists(item.GetCachePath()));
        }
        finally
        {
            servers.Dispose();
        }
    }

    /// <summary>
    /// The login path through LoginController, AFSocket and InterClient against the stand-in servers: the
    /// channel's sign-in, login verify over HTTP, connect, authenticate (2), list (4, none at first), create,
    /// list again (4, the new role), enter (10, then 11 and 1071).
    /// </summary>
    [Fact]
    public void LoginPathConnectsAuthenticatesListsCreatesAndEnters()
    {
        PlayerLoopStandIn.Reset();
        StandInServers servers = new StandInServers(Path.Combine(RepoDir(), "002_XLua", "StreamingAssets"));
        GameServer game = servers.Game;
        int httpPort = servers.HttpPort;
        GameObject receive = null;
        try
        {
            Loader.Instance.Init(Path.Combine(Path.GetTempPath(), "game-server-test-" + Guid.NewGuid().ToString("N")) + "/cache");
            GameObject uiRoot = new GameObject("UI Root");
            uiRoot.SetActive(false);
            UIMsgReceive ui = uiRoot.AddComponent<UIMsgReceive>();
            ui._ChatMessage = uiRoot.AddComponent<ChatMessage>();
            typeof(UIMsgReceive).GetProperty("instance").SetValue(null, ui);
            Global.uiMsgReceive = ui;
            UIMsgReceive.InGameScene = false;

            // What the init answer and the login panel's server choice hand over.
            config.serverVerify = "http://127.0.0.1:" + httpPort + "/verify";
            config.serverThisID = GameServer.ServerId;
            Global.server = config.serverVerify;
            Global.serverIP = "127.0.0.1";
            Global.serverPort = game.Port;

            receive = new GameObject("AF_Recieve");
            new GameObject("Login").AddComponent<LoginController>();

            List<int> heard = new List<int>();
            Dictionary<int, object> last = new Dictionary<int, object>();
            foreach (int id in new[] { InterProtocol.cResAuthenticate, InterProtocol.cResListCharacter, InterProtocol.cResCreateCharacter,
                InterProtocol.cResEnterGame, InterProtocol.cNotifyCharacterLoad, InterProtocol.cNotifyMapEnter })
            {
                MsgDispatch.AddListener(id, p => { heard.Add(id); last[id] = p; });
            }

            // The channel SDK reports a sign-in to the SDK manager; the program verifies it over HTTP.
            GameSdkManager sdk = GameSdkManager._instance;
            Zenvetec.ChannelAgentEvent.LoginEvent("{\"uid\":\"tester\"}");
            Assert.True(sdk.mLoginSucceed);
            Assert.True(PlayerLoopStandIn.RunUntil(() => sdk.LoginVerifySucceed, 500, 5));

            MsgDispatch.SendMsg(EMsgType.EMSG_START_CONNECT_GAMESERVER, null);
            // checkLogin (2) asks for the list; a new user has no role.
            Assert.True(PlayerLoopStandIn.RunUntil(() => heard.Contains(InterProtocol.cResListCharacter), 500, 5));
            Assert.Equal(new[] { InterProtocol.cResAuthenticate, InterProtocol.cResListCharacter }, heard);
            Assert.Equal(AuthenticateResult.cResAuthenticateResultSucc, last[InterProtocol.cResAuthenticate]);
            Assert.Equal(0, last[InterProtocol.cResListCharacter]);

            Global.mInterClient.CreateCharacter("Hero", 1, 1, 0, "", 1);
            Assert.True(PlayerLoopStandIn.RunUntil(() => heard.Contains(InterProtocol.cResCreateCharacter), 500, 5));
            Assert.Equal(100, ((Dictionary<string, object>)last[InterProtocol.cResCreateCharacter])["result"]);

            // Listed again, the role is entered: Process_LIST_CHARACTER keeps its name and id for the enter request.
            Global.mInterClient.ListCharacter(0);
            Assert.True(PlayerLoopStandIn.RunUntil(() => heard.FindAll(i => i == InterProtocol.cResListCharacter).Count == 2, 500, 5));
            Assert.Equal(1, last[InterProtocol.cResListCharacter]);
            MsgDispatch.SendMsg(EMsgType.EMSG_REQ_USER_ENTERGAME_OK, null);
            Assert.True(PlayerLoopStandIn.RunUntil(() => heard.Contains(InterProtocol.cNotifyMapEnter), 500, 5));

            Assert.Equal(100, last[InterProtocol.cResEnterGame]);
            Assert.True(UIMsgReceive.InGameScene);
            Assert.Equal("Hero", Global.mInterClient.mMainCharacter.mName);
            Assert.Equal(GameServer.MapId, Global.mInterClient.mMap.mMap_ID);
            Assert.True(game.HasRoles(sdk.login_user.user_id));
        }
        finally
        {
            if (receive != null)
                UnityEngine.Object.DestroyImmediate(receive);
            servers.Dispose();
        }
    }

    /// <summary>
    /// AFSocket's reassembly of frames that TCP splits: a read that ends two bytes into the next frame's
    /// header keeps those two bytes, and the next read completes that frame without decoding the first again.
    /// </summary>
    [Fact]
    public void AFrameSplitInsideTheNextHeaderIsDecodedOnce()
    {
        PlayerLoopStandIn.Reset();
        GameObject uiRoot = new GameObject("UI Root");
        uiRoot.SetActive(false);
        typeof(UIMsgReceive).GetProperty("instance").SetValue(null, uiRoot.AddComponent<UIMsgReceive>());
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            AFSocket socket = new GameObject("net").AddComponent<AFSocket>();
            socket.OnStartConnect_Click("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            using (TcpClient peer = listener.AcceptTcpClient())
            {
                // Two frames of an 8-byte body each: the header holds the frame length (12) under the mask.
                uint header = 12u ^ 0xc5f8b67f;
                byte[] frame = { (byte)(header >> 24), (byte)header, (byte)(header >> 8), (byte)(header >> 16), 0, 0, 0, 0, 0, 0, 0, 0 };
                NetworkStream stream = peer.GetStream();
                stream.Write(frame, 0, frame.Length);
                stream.Write(frame, 0, 2);
                Assert.True(PlayerLoopStandIn.RunUntil(() => socket.msgBuffer != null && socket.msgBuffer.Count == 1, 500, 5));
                stream.Write(frame, 2, frame.Length - 2);
                Assert.True(PlayerLoopStandIn.RunUntil(() => socket.msgBuffer.Count > 1, 500, 5));
                PlayerLoopStandIn.RunFrames(5);
                Assert.Equal(2, socket.msgBuffer.Count);
            }
        }
        finally
        {
            listener.Stop();
        }
    }
}
