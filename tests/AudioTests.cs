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

    [Fact]
    public void LoginMusicPlaysFromItsBundleAndFadesOutWhenTheMapMusicStarts()
    {
        PlayerLoopStandIn.Reset();
        PlayerLoopStandIn.FixedFrameTime = 0.1f;
        try
        {
            Loader.Instance.Init(Path.Combine(Path.GetTempPath(), "audio-tests"));
            GameConfigManager.STREAM_PLATFORM_PATH_D = "file:///" + ShippedPlatformFolder() + "/";
            AssetsManager._instance.ClearServerUnpackAssetsDic();
            AssetsManager._instance.AddStreamingAssetsUnpackAssetsDic(new[]
            {
                new UnpackAssetsData { p = "ab/audio_1003.assetbundle" },
                new UnpackAssetsData { p = "ab/audio_1001.assetbundle" },
            });
            Setting3DStatic.openMusic = true;
            Setting3DStatic.musicValue = 0.5f;
            AudioManager manager = AudioManager._instance;
            AudioSource login = manager.transform.Find("loginSource").GetComponent<AudioSource>();
            AudioSource background = manager.transform.Find("backgroundSource").GetComponent<AudioSource>();

            // The login screen's music, as UIMsgReceive.PlayDengLuSound sends it.
            MsgDispatch.SendMsg(100211, "1003");
            Assert.True(PlayerLoopStandIn.RunUntil(() => login.isPlaying, 500, 2));
            Assert.Equal("audio_1003", login.clip.name);
            Assert.Equal(0.5f, login.volume);

            // Entering the map: its music starts and the login music is slowed down.
            MsgDispatch.SendMsg(100208, "1001");
            manager.ReduceLoginMusic();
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
}
