using System.IO;
using System.Text;
using AllaNor;
using UnityEngine;
using Xunit;

/// <summary>What the program's load calls hand their callers: the object inside a bundle, or a file's bytes.</summary>
[Collection("ConfigTables")]
public class LoaderResultTests
{
    static string NewFolder()
    {
        // A new GUID per call keeps each test's files apart from earlier runs.
        string dir = Path.Combine(Path.GetTempPath(), "loader-result-" + System.Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        // A later Init is refused (LoaderTests), so the cache folder stays whichever folder the
        // first call set.
        Loader.Instance.Init(Path.Combine(Path.GetTempPath(), "loader-result-cache"));
        return dir.Replace('\\', '/');
    }

    [Fact]
    public void APanelLoadHandsOverTheGameObjectInsideItsBundle()
    {
        PlayerLoopStandIn.Reset();
        string dir = NewFolder();
        Directory.CreateDirectory(dir + "/ab");
        File.WriteAllText(dir + "/ab/testpanel.assetbundle",
            "UnityTextBundle\n{\"assets\":[{\"name\":\"assets/ab/testpanel.prefab\",\"type\":\"UnityEngine.GameObject\"}]}");
        // The streaming path is pointed at the temp folder, so the panel load reads the bundle
        // written just above.
        GameConfigManager.STREAM_PLATFORM_PATH_D = "file:///" + dir + "/";
        AssetsManager._instance.ClearServerUnpackAssetsDic();
        AssetsManager._instance.AddStreamingAssetsUnpackAssetsDic(new[] { new UnpackAssetsData { p = "ab/testpanel.assetbundle" } });

        object received = null;
        Global.netload.LoadPanelAsset("ab/testpanel.assetbundle", (result, param) => received = result, "testpanel");

        Assert.True(PlayerLoopStandIn.RunUntil(() => received != null, 500, 2));
        // The callback gets the GameObject inside the bundle, not the bundle itself.
        GameObject prefab = Assert.IsType<GameObject>(received);
        Assert.Equal("testpanel", prefab.name);
    }

    [Fact]
    public void ANetworkDataDownloadHandsOverTheFilesBytes()
    {
        PlayerLoopStandIn.Reset();
        string dir = NewFolder();
        byte[] content = Encoding.UTF8.GetBytes("patch = 1");
        File.WriteAllBytes(dir + "/patch.lua.txt", content);

        object received = null;
        Global.netload.LoadNetworkData("file:///" + dir + "/patch.lua.txt", (result, param) => received = result, null, false);

        Assert.True(PlayerLoopStandIn.RunUntil(() => received != null, 500, 2));
        Assert.Equal(content, Assert.IsType<byte[]>(received));
    }
}
