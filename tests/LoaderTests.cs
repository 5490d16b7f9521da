/*
 * The shared Loader accepts only its first Init and keeps that folder, with a trailing slash, as
 * its SavePath. A Load call returns null and queues the request. The callback runs on a later
 * frame with the file's bytes and the LoadInfo's Param. A load made before any Init never calls
 * back.
 */
using System.IO;
using AllaNor;
using UnityEngine;
using Xunit;

public class LoaderTests
{
    [Fact]
    public void LoadsALocalFileThroughItsQueueAndRefusesASecondInit()
    {
        PlayerLoopStandIn.Reset();
        string dir = Path.Combine(Path.GetTempPath(), "loader-test-" + System.Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        byte[] content = { 1, 2, 3, 250, 7 };
        string file = Path.Combine(dir, "data.bytes");
        File.WriteAllBytes(file, content);

        Loader loader = Loader.Instance;
        Assert.True(loader.Init(dir + "/cache"));
        // The second Init returns false, and SavePath below still names the first folder.
        Assert.False(loader.Init(dir + "/other"));
        Assert.Equal(dir + "/cache/", loader.SavePath);

        byte[] received = null;
        object receivedParam = null;
        LoadInfo info = new LoadInfo("file://" + file, WWWEnum.BYTES, 0);
        info.Param = "p";
        info.Callback = (result, param) => { received = (byte[])result; receivedParam = param; };
        // Load returns null and the callback has not run yet: the bytes arrive only as frames run.
        Assert.Null(loader.Load(info));
        Assert.Null(received);

        Assert.True(PlayerLoopStandIn.RunUntil(() => received != null, 500, 2));
        Assert.Equal(content, received);
        Assert.Equal("p", receivedParam);
    }

    [Fact]
    public void LoadBeforeInitIsRefused()
    {
        PlayerLoopStandIn.Reset();
        bool called = false;
        LoadInfo info = new LoadInfo("file:///nowhere", WWWEnum.BYTES, 0);
        info.Callback = (result, param) => called = true;
        // With no Init, Load still returns null, and five frames later the callback has not been
        // called.
        Assert.Null(Loader.Instance.Load(info));
        PlayerLoopStandIn.RunFrames(5);
        Assert.False(called);
    }
}
