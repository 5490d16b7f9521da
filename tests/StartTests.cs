using System;
using System.IO;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

public class StartTests
{
    /// <summary>The folder of the program's shipped data (002_XLua).</summary>
    internal static string ProgramData([CallerFilePath] string thisFile = "")
    {
        // Start points are tried in order: the caller's source folder (from CallerFilePath), the
        // output folder, then the working directory. The first match wins.
        foreach (string start in new[] { Path.GetDirectoryName(thisFile), AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
        {
            // The walk climbs parent by parent and ends when GetDirectoryName returns null at the
            // root. For example, /a/tests tries /a/tests/002_XLua, then /a/002_XLua, then
            // /002_XLua.
            for (string dir = start; !string.IsNullOrEmpty(dir); dir = Path.GetDirectoryName(dir))
            {
                string folder = Path.Combine(dir, "002_XLua");
                // A folder named 002_XLua counts only if it holds this prefab.
                if (File.Exists(Path.Combine(folder, "Resources", "ProjectRoot.prefab")))
                    return folder;
            }
        }
        throw new InvalidOperationException("no 002_XLua folder holds Resources/ProjectRoot.prefab");
    }

    /// <summary>
    /// File.Copy here does not overwrite, so it throws if a file with the same name already exists
    /// in the target.
    /// </summary>
    internal static void CopyFolder(string from, string to)
    {
        Directory.CreateDirectory(to);
        foreach (string file in Directory.GetFiles(from))
            File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
        foreach (string dir in Directory.GetDirectories(from))
            CopyFolder(dir, Path.Combine(to, Path.GetFileName(dir)));
    }

    [Fact]
    public void FirstSceneStartsProjectRootAndTheUpdateCheckReadsTheLocalVersion()
    {
        PlayerLoopStandIn.Reset();
        string data = ProgramData();
        // The program's streaming assets with a local version file, whose content the update check's
        // first read stores; no server answers its init URL.
        string streaming = LoginFlow.ShippedStreamingAssets(GameServerTests.FreePort());
        File.WriteAllText(Path.Combine(streaming, "pc", "version.txt"), "3.2.1");
        string resources = Environment.GetEnvironmentVariable("UNITY_RESOURCES");
        string streamingBefore = Environment.GetEnvironmentVariable("UNITY_STREAMING_ASSETS");
        string playerDataBefore = Environment.GetEnvironmentVariable("UNITY_PLAYER_DATA");
        Environment.SetEnvironmentVariable("UNITY_RESOURCES", Path.Combine(data, "Resources"));
        Environment.SetEnvironmentVariable("UNITY_STREAMING_ASSETS", streaming);
        // A new player folder: no cached version from an earlier run stands before the shipped one.
        Environment.SetEnvironmentVariable("UNITY_PLAYER_DATA", streaming + "-player");
        try
        {
            // Starting from "0" means the wait below passes only after the check stores the file's
            // "3.2.1".
            config.assetsVersion = "0";
            PlayerLoopStandIn.LoadFirstScene(typeof(FirstScene));
            Assert.True(PlayerLoopStandIn.RunUntil(() => config.assetsVersion == "3.2.1", 300, 5));
            Assert.NotNull(ProjectRoot._instance);
            Assert.NotNull(UIMsgReceive.instance);
            Assert.Equal("UI", UIMsgReceive.instance.name);
            Assert.Same(UIMsgReceive.instance.righttopAnchor, Global.mRTAnchor);
            Assert.NotNull(Global.uiMsgReceive.loginController);
        }
        finally
        {
            // This runs even when an assert fails. A saved null removes the variable.
            Environment.SetEnvironmentVariable("UNITY_RESOURCES", resources);
            Environment.SetEnvironmentVariable("UNITY_STREAMING_ASSETS", streamingBefore);
            Environment.SetEnvironmentVariable("UNITY_PLAYER_DATA", playerDataBefore);
        }
    }
}
