using System;
using System.IO;
using System.Net.Http;
using System.Runtime.CompilerServices;
using AllaNor;
using GameServers;
using UnityEngine;
using Xunit;

[Collection("ConfigTables")]
public class MapTests : IDisposable
{
    readonly string resourcesBefore = Environment.GetEnvironmentVariable("UNITY_RESOURCES");
    readonly string streamingBefore = Environment.GetEnvironmentVariable("UNITY_STREAMING_ASSETS");
    readonly string playerDataBefore = Environment.GetEnvironmentVariable("UNITY_PLAYER_DATA");
    HttpServer http;

    public void Dispose()
    {
        http?.Stop();
        PlayerLoopStandIn.FixedFrameTime = 0f;
        Environment.SetEnvironmentVariable("UNITY_RESOURCES", resourcesBefore);
        Environment.SetEnvironmentVariable("UNITY_STREAMING_ASSETS", streamingBefore);
        Environment.SetEnvironmentVariable("UNITY_PLAYER_DATA", playerDataBefore);
    }

    /// <summary>The folder of the program's shipped data (002_XLua).</summary>
    static string ProgramData([CallerFilePath] string thisFile = "")
    {
        for (string dir = Path.GetDirectoryName(thisFile); !string.IsNullOrEmpty(dir); dir = Path.GetDirectoryName(dir))
        {
            string folder = Path.Combine(dir, "002_XLua");
            if (File.Exists(Path.Combine(folder, "StreamingAssets", "pc", "ab", "map1001.assetbundle")))
                return folder;
        }
        throw new InvalidOperationException("no 002_XLua folder holds the first map");
    }

    /// <summary>
    /// Starts the first scene on the shipped data, loads the config tables as the update's end does, and
    /// enters the first map through GameMsgReceive as message 1071 gives it; the map item root. The map's
    /// nav data is not in the package: the stand-in's update server lists it, so entering the map
    /// downloads it into the cache, where the nav mesh is read from.
    /// </summary>
    internal Transform EnterFirstMap(out CameraController cameraController)
    {
        PlayerLoopStandIn.Reset();
        PlayerLoopStandIn.FixedFrameTime = 1f / 30f;
        Environment.SetEnvironmentVariable("UNITY_RESOURCES", Path.Combine(ProgramData(), "Resources"));
        // No server answers the start's init URL: the map is entered as the server's messages give it below.
        Environment.SetEnvironmentVariable("UNITY_STREAMING_ASSETS", LoginFlow.ShippedStreamingAssets(GameServerTests.FreePort()));
        // A new player folder: no asset cache list of an earlier run points the map's files elsewhere.
        Environment.SetEnvironmentVariable("UNITY_PLAYER_DATA", Path.Combine(Path.GetTempPath(), "map-test-" + Guid.NewGuid().ToString("N")));
        PlayerLoopStandIn.LoadFirstScene(typeof(FirstScene));
        Assert.True(PlayerLoopStandIn.RunUntil(() => Global.mGameMsgReceive != null && UIMsgReceive.instance != null, 100));

        int port = GameServerTests.FreePort();
        http = new HttpServer(port, 0, Path.Combine(ProgramData(), "StreamingAssets"),
            Path.Combine(Path.GetDirectoryName(ProgramData()), "stubs", "GameServers", "update"), "20261201000000", null);
        http.Start();
        config.assetsURL = "http://127.0.0.1:" + port + "/update/";
        GameConfigManager.SetServerPath();
        string updateList = new HttpClient().GetStringAsync(config.assetsURL + "unpackServer.json").Result;
        AssetsManager._instance.ClearServerUnpackAssetsDic();
        AssetsManager._instance.AddServerUnpackAssetsDic(Array.FindAll(new JsonParse().Parse<UnpackAssetsData[]>(updateList),
            data => data.p == "data/vdm/1001.bin"));
        AssetsManager._instance.AddStreamingAssetsUnpackAssetsDic(new[]
        {
            new UnpackAssetsData { p = "json/jsondb.assetbundle" },
            new UnpackAssetsData { p = "ab/map1001.assetbundle" },
        });
        AssetsManager.FinishParseJsonDB = false;
        GameHttpManager._instance.LoadJsonsDB();
        Assert.True(PlayerLoopStandIn.RunUntil(() => AssetsManager.FinishParseJsonDB, 1000, 2));

        GameObject clientGo = new GameObject("InterClient");
        clientGo.SetActive(false);
        Global.mInterClient = clientGo.AddComponent<InterClient>();

        // What InterClient reads from the server's message 1071 for the first map.
        InterMsg.InterMap map = Global.mInterClient.mMap;
        map.mMap_ID = "1001";
        map.mLine = 1;
        map.mMapFile = "1001";
        map.mName = "Green Valley";
        Global.mInterClient.mMainCharacter.mX = 60f;
        Global.mInterClient.mMainCharacter.mY = 40f;
        // The walking speed the character data gives: 5 units a second.
        Global.mInterClient.mMainCharacter.mWalkSpeed = 88;
        MsgDispatch.SendMsg(InterMsg.InterProtocol.cNotifyMapEnter, map);

        Transform mapItem = CameraManager.MainCamera.GetComponent<DisplayGround>().mMapItem;
        cameraController = CameraController._instance;
        Assert.True(PlayerLoopStandIn.RunUntil(() => mapItem.childCount > 0, 1500, 5));
        PlayerLoopStandIn.RunFrames(2);
        return mapItem;
    }

    [Fact]
    public void MapEnterPlacesTheHeroOnTheShippedMapAndAGotoLinkWalksItWithTheCamera()
    {
        CameraController cameraController;
        Transform mapItem = EnterFirstMap(out cameraController);

        Player3DMain hero = DisplayMap.mTarget;
        Assert.NotNull(hero);
        Assert.Equal("map1001(Clone)", mapItem.GetChild(0).name);
        Assert.True(GarteRel.NetLoaderMapData.mapdata);
        Assert.Equal(new Vector3(60f, 0f, 40f), hero.transform.position);
        Assert.Same(hero.CameraTarget, cameraController.cameraTarget);
        Assert.Same(hero.transform, hero.CameraTarget.parent);
        Vector3 cameraBefore = cameraController.transform.position;
        float distanceBefore = Vector3.Distance(cameraBefore, hero.CameraTarget.position);

        // The link a task or chat line carries for "go to this spot on this map": the hero walks
        // the nav path there, and the camera keeps its distance behind it.
        DisplayMap.DoGotoCommand("event:local_gotopos_100_40_".Split('_'));
        Assert.True(PlayerLoopStandIn.RunUntil(() => hero.transform.position.x > 70f, 300));
        Assert.Equal(40f, hero.transform.position.z, 2);
        Assert.True(PlayerLoopStandIn.RunUntil(() => Vector3.Distance(hero.transform.position, new Vector3(100f, 0f, 40f)) < 0.01f, 600));
        PlayerLoopStandIn.RunFrames(2);
        Vector3 moved = cameraController.transform.position - cameraBefore;
        Assert.Equal(40f, moved.x, 2);
        Assert.Equal(distanceBefore, Vector3.Distance(cameraController.transform.position, hero.CameraTarget.position), 1);
    }

    [Fact]
    public void AJoystickDragWalksTheHeroTheWayTheStickIsPushedAndTheCameraFollows()
    {
        CameraController cameraController;
        EnterFirstMap(out cameraController);
        Player3DMain hero = DisplayMap.mTarget;
        // The UI camera's size the login sets; a level-1 hero (no mount tip over the stick); the main
        // panel's joystick, as the main panel adds it.
        Global.SetUICameraSize(1f);
        Global.mInterClient.mMainCharacter.mLevel = 1;
        GameObject joystickGo = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Panels/MainPanel/joystickOffsetPrefab"), UIMsgReceive.instance.outputPanel);
        UIJoystickView joystick = joystickGo.GetComponentInChildren<UIJoystickView>(true);
        PlayerLoopStandIn.RunFrames(2);
        Vector3 heroBefore = hero.transform.position;
        Vector3 cameraBefore = cameraController.transform.position;

        // The mouse pressed on the stick and moved 60 pixels to the right, held there.
        Vector3 stick = UICamera.currentCamera.WorldToScreenPoint(joystick.transform.position);
        UICamera.lastEventPosition = new Vector2(stick.x + 60f, stick.y);
        joystick.gameObject.SendMessage("OnPress", true);
        joystick.gameObject.SendMessage("OnDrag", new Vector2(60f, 0f));
        Assert.True(PlayerLoopStandIn.RunUntil(() => hero.transform.position.x > heroBefore.x + 2f, 300));
        joystick.gameObject.SendMessage("OnPress", false);
        PlayerLoopStandIn.RunFrames(10);
        Vector3 heroStopped = hero.transform.position;
        PlayerLoopStandIn.RunFrames(10);

        // Let go, the hero stops where it is; it walked straight along x, and the camera with it.
        Assert.Equal(heroStopped, hero.transform.position);
        Assert.Equal(heroBefore.z, hero.transform.position.z, 2);
        Assert.Equal(hero.transform.position.x - heroBefore.x, cameraController.transform.position.x - cameraBefore.x, 1);
    }
}
