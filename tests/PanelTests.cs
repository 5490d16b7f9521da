using System;
using System.IO;
using System.Runtime.CompilerServices;
using AllaNor;
using UnityEngine;
using Xunit;

/// <summary>Panels open by name from their shipped bundles, and their prefab-wired buttons reach the logic.</summary>
[Collection("ConfigTables")]
public class PanelTests
{
    static string ShippedPlatformFolder([CallerFilePath] string thisFile = "")
    {
        foreach (string start in new[] { Path.GetDirectoryName(thisFile), AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
        {
            for (string dir = start; !string.IsNullOrEmpty(dir); dir = Path.GetDirectoryName(dir))
            {
                string folder = Path.Combine(dir, "002_XLua", "StreamingAssets", "pc");
                if (File.Exists(Path.Combine(folder, "ab", "serverlistpanel.assetbundle")))
                    return folder.Replace('\\', '/');
            }
        }
        throw new InvalidOperationException("no StreamingAssets folder holds the panel bundles");
    }

    [Fact]
    public void TheServerListPanelOpensFromItsBundleAndItsCloseButtonClosesIt()
    {
        PlayerLoopStandIn.Reset();
        Loader.Instance.Init(Path.Combine(Path.GetTempPath(), "panel-tests"));
        GameConfigManager.STREAM_PLATFORM_PATH_D = "file:///" + ShippedPlatformFolder() + "/";
        AssetsManager._instance.ClearServerUnpackAssetsDic();
        AssetsManager._instance.AddStreamingAssetsUnpackAssetsDic(new[] { new UnpackAssetsData { p = "ab/serverlistpanel.assetbundle" } });
        Transform windows = new GameObject("Windows").transform;

        UIManager.GetInstance().Open("serverlistpanel", null, 0, windows);

        Assert.True(PlayerLoopStandIn.RunUntil(() => windows.Find("serverlistpanel") != null, 500, 2));
        GameObject panel = windows.Find("serverlistpanel").gameObject;
        SelectListPanelData view = panel.GetComponent<SelectListPanelData>();
        Assert.NotNull(view);
        Assert.Empty(PlayerLoopStandIn.ScriptExceptions);

        // The close button is wired on the prefab (UIButtonMessage → SelectListPanelData.Close), which
        // closes the panel by the name it was opened under.
        panel.transform.Find("Btn_Close").gameObject.SendMessage("OnClick");
        PlayerLoopStandIn.RunFrames(2);
        Assert.Null(windows.Find("serverlistpanel"));
        Assert.Equal("", UIManager.GetInstance().GetPanelName(panel));
    }
}
