using System;
using System.IO;
using System.Runtime.CompilerServices;
using AllaNor;
using UnityEngine;
using Xunit;

/// <summary>Music through the program's AudioManager, with the clips from the shipped audio bundles.</summary>
[Collection("ConfigTables")]
public class AudioTests
{
    /// <summary>The main code's streaming-assets platform folder, where the audio bundles ship.</summary>
    static string ShippedPlatformFolder([CallerFilePath] string thisFile = "")
    {
        foreach (string start in new[] { Path.GetDirectoryName(thisFile), AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
        {
            for (string dir = start; !string.IsNullOrEmpty(dir); dir = Path.GetDirectoryName(dir))
            {
                string folder = Path.Combine(dir, "002_XLua", "StreamingAssets", "pc");
                if (File.Exists(Path.Combine(folder, "ab", "audio_1003.assetbundle")))
                    return folder.Replace('\\', '/');
            }
        }
        throw new InvalidOperationException("no StreamingAssets folder holds ab/audio_1003.assetbundle");
    }

    /// <summary>Points the program's asset list at the shipped audio bundles of these clips.</summary>
    static void ListShippedBundles(params string[] clips)
    {
        Loader.Instance.Init(Path.Combine(Path.GetTempPath(), "audio-tests"));
        GameConfigManager.STREAM_PLATFORM_PATH_D = "file:///" + ShippedPlatformFolder() + "/";
        AssetsManager._instance.ClearServerUnpackAssetsDic();
        foreach (string clip in clips)
            AssetsManager._instance.AddStreamingAssetsUnpackAssetsDic(new[] { new UnpackAssetsData { p = "ab/" + clip + ".assetbundle" } });
    }

    [Fact]
    public void LoginMusicPlaysFromItsBundleAndFadesOutWhenTheMapMusicStarts()
    {
        PlayerLoopStandIn.Reset();
        PlayerLoopStandIn.FixedFrameTime = 0.1f;
        try
        {
            ListShippedBundles("audio_1003", "audio_1001");
            Setting3DStatic.openMusic = true;
            Setting3DStatic.musicValue = 0.5f;
            AudioManager manager = AudioManager._instance;
            AudioSource login = manager.transform.Find("loginSource").GetComponent<AudioSource>();
            AudioSource background = manager.transform.Find("backgroundSource").GetComponent<AudioSource>();

            // The login screen's music, as UIMsgReceive.PlayDengLuSound sends it.
            MsgDispatch.SendMsg(LocalMsgType.PLAY_LOGIN_SOUND, "1003");
            Assert.True(PlayerLoopStandIn.RunUntil(() => login.isPlaying, 500, 2));
            Assert.Equal("audio_1003", login.clip.name);
            Assert.Equal(0.5f, login.volume);

            // Entering the map: its music starts and the map entry slows the login music down
            // through the UI root (GameMsgReceive's 1071 calls it).
            MsgDispatch.SendMsg(LocalMsgType.PLAY_BACKGROUND_SOUND, "1001");
            GameObject uiRoot = new GameObject("UI");
            uiRoot.SetActive(false);
            uiRoot.AddComponent<UIMsgReceive>().LoginMusicSlowDown();
            Assert.True(PlayerLoopStandIn.RunUntil(() => background.isPlaying, 500, 2));
            Assert.Equal("audio_1001", background.clip.name);

            float last = login.volume;
            bool faded = false;
            for (int i = 0; i < 50 && login.isPlaying; i++)
            {
                PlayerLoopStandIn.RunFrame();
                if (login.isPlaying)
                {
                    Assert.True(login.volume < last);
                    faded = true;
                    last = login.volume;
                }
            }
            Assert.True(faded);
            Assert.False(login.isPlaying);
            // Stopped at volume 0, then set back to full for the next login track.
            Assert.Equal(1f, login.volume);
            Assert.True(background.isPlaying);
        }
        finally
        {
            PlayerLoopStandIn.FixedFrameTime = 0f;
        }
    }

    [Fact]
    public void AButtonSoundPlaysOnOnePoolSourceAndThatSourceIsReusedOnceTheClipEnds()
    {
        PlayerLoopStandIn.Reset();
        PlayerLoopStandIn.FixedFrameTime = 0.1f;
        try
        {
            ListShippedBundles("audio_clickbutton");
            Setting3DStatic.openSound = true;
            Setting3DStatic.soundValue = 0.5f;
            AudioManager manager = AudioManager._instance;
            Func<AudioSource[]> pool = () => Array.FindAll(manager.GetComponentsInChildren<AudioSource>(),
                s => s.name != "loginSource" && s.name != "backgroundSource" && s.name != "npcSource");

            // The first send loads the clip and plays it as an effect once it is there.
            Global.OpenCloseSound();
            Assert.True(PlayerLoopStandIn.RunUntil(() => pool().Length == 1 && pool()[0].isPlaying, 500, 2));
            AudioSource effect = pool()[0];
            Assert.Equal("audio_clickbutton", effect.clip.name);
            Assert.Equal(0.5f, effect.volume);

            // Sent again while it plays: the same source starts it over, no second source.
            PlayerLoopStandIn.RunFrames(3);
            Global.OpenCloseSound();
            Assert.Single(pool());
            Assert.Equal(0f, effect.time);

            // The clip ends after its length; the idle source takes the next send.
            Assert.True(PlayerLoopStandIn.RunUntil(() => !effect.isPlaying, 50));
            Global.OpenCloseSound();
            Assert.Single(pool());
            Assert.True(effect.isPlaying);
        }
        finally
        {
            PlayerLoopStandIn.FixedFrameTime = 0f;
        }
    }
}
