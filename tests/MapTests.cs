using System;
using System.IO;
using System.Runtime.CompilerServices;
using AllaNor;
using UnityEngine;
using Xunit;

[Collection("ConfigTables")]
public class MapTests : IDisposable
{
    public void Dispose()
    {
        PlayerLoopStandIn.FixedFrameTime = 0f;
    }

    /// <summary>The main code's streaming-assets platform folder, where the map data ships.</summary>
    static string ShippedPlatformFolder([CallerFilePath] string thisFile = "")
    {
        for (string dir = Path.GetDirectoryName(thisFile); !string.IsNullOrEmpty(dir); dir = Path.GetDirectoryName(dir))
        {
            string folder = Path.Combine(dir, "002_XLua", "StreamingAssets", "pc");
            if (File.Exists(Path.Combine(folder, "data/vdm/1001.bin")))
                return folder.Replace('\\', '/');
        }
        throw new InvalidOperationException("no StreamingAssets folder holds the first map");
    }

    static string ShippedResourcesFolder([CallerFilePath] string thisFile = "")
    {
        return Path.Combine(Path.GetDirectoryName(ShippedPlatformFolder(thisFile)), "..", "Resources");
    }

    /// <summary>The shipped package as the player sees it: its files listed, its tables loaded, an empty cache.</summary>
    static void StartWithShippedPackage()
    {
        string cache = Path.Combine(Path.GetTempPath(), "map-tests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(cache);
        Loader.Instance.Init(cache + "/cache/");
        GameConfigManager.APP_PATH_D = cache + "/";
        GameConfigManager.STREAM_PLATFORM_PATH_D = "file:///" + ShippedPlatformFolder() + "/";
        Environment.SetEnvironmentVariable("UNITY_RESOURCES", ShippedResourcesFolder());
        AssetsManager._instance.ClearServerUnpackAssetsDic();
        AssetsManager._instance.AddStreamingAssetsUnpackAssetsDic(new[]
        {
            new UnpackAssetsData { p = "json/jsondb.assetbundle" },
            new UnpackAssetsData { p = "data/vdm/1001.bin" },
            new UnpackAssetsData { p = "ab/map1001.assetbundle" },
        });
        AssetsManager.FinishParseJsonDB = false;
        GameHttpManager._instance.LoadJsonsDB();
        Assert.True(PlayerLoopStandIn.RunUntil(() => AssetsManager.FinishParseJsonDB, 1000, 5));
    }

    /// <summary>Enters the first map through GameMsgReceive as message 1071 gives it; the map item root.</summary>
    static Transform EnterFirstMap(out CameraController cameraController)
    {
        PlayerLoopStandIn.Reset();
        PlayerLoopStandIn.FixedFrameTime = 1f / 30f;
        StartWithShippedPackage();
        if (UIMsgReceive.instance == null)
        {
            // INTERIM: the UI root until its prefab ships.
            GameObject uiRoot = new GameObject("UI Root");
            uiRoot.SetActive(false);
            UIMsgReceive ui = uiRoot.AddComponent<UIMsgReceive>();
            ui.littleMap = uiRoot.AddComponent<LittleMapData>();
            typeof(UIMsgReceive).GetProperty("instance").SetValue(null, ui);
            Global.uiMsgReceive = ui;
        }

        // The scene objects as the game scene holds them.
        GameObject cameraGo = new GameObject("Main Camera");
        cameraGo.tag = "MainCamera";
        cameraGo.AddComponent<Camera>();
        Transform mapItem = new GameObject("MapItem").transform;
        mapItem.parent = cameraGo.transform;
        cameraGo.AddComponent<DisplayGround>().mMapItem = mapItem;
        cameraController = cameraGo.AddComponent<CameraController>();
        GameObject game = new GameObject("Game");
        game.AddComponent<GameMsgReceive>().GameCamera = cameraGo.GetComponent<Camera>();
        game.AddComponent<Model3DLoader>();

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
        MsgDispatch.SendMsg(1071, map);

        Assert.True(PlayerLoopStandIn.RunUntil(() => mapItem.childCount > 0, 500, 2));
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

        // The link a task or chat line carries for "go to this spot on this map": the hero walks
        // the nav path there, and the camera keeps its place behind it.
        DisplayMap.DoGotoCommand("event:local_gotopos_100_40_".Split('_'));
        Assert.True(PlayerLoopStandIn.RunUntil(() => hero.transform.position.x > 70f, 300));
        Assert.Equal(40f, hero.transform.position.z, 2);
        Assert.True(PlayerLoopStandIn.RunUntil(() => Vector3.Distance(hero.transform.position, new Vector3(100f, 0f, 40f)) < 0.01f, 600));
        PlayerLoopStandIn.RunFrames(2);
        Vector3 moved = cameraController.transform.position - cameraBefore;
        Assert.Equal(40f, moved.x, 2);
        Assert.Equal(0f, moved.z, 2);
    }
}
