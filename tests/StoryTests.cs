using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using AllaNor;
using UnityEngine;
using Xunit;

public class StoryTests
{
    /// <summary>The main code's data folder (002_XLua), where the story bundle, its timeline and the tables ship.</summary>
    static string ShippedDataFolder([CallerFilePath] string thisFile = "")
    {
        foreach (string start in new[] { Path.GetDirectoryName(thisFile), AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
        {
            for (string dir = start; !string.IsNullOrEmpty(dir); dir = Path.GetDirectoryName(dir))
            {
                string folder = Path.Combine(dir, "002_XLua");
                if (File.Exists(Path.Combine(folder, "StreamingAssets", "pc", "ab", "story_opening.assetbundle")))
                    return folder.Replace('\\', '/');
            }
        }
        throw new InvalidOperationException("no 002_XLua folder holds the story bundle");
    }

    /// <summary>
    /// The shipped opening story (config row 1, bundle story_opening) played through StoryManager as the
    /// game does: the server's finished-story record preloads it, entering map 1001 plays it, its dialog
    /// clip opens the dialog panel through StoryManager's listener from 3 s to 5 s (while the actor track
    /// sets the bound actor's animator), and after the timeline's 6 s StopStory ends it and resumes the
    /// main task.
    /// </summary>
    [Fact]
    public void TheOpeningStoryPlaysItsClipsFromItsPrefabAndEndsAfterTheTimeline()
    {
        PlayerLoopStandIn.Reset();
        string data = ShippedDataFolder();
        string resources = Environment.GetEnvironmentVariable("UNITY_RESOURCES");
        Environment.SetEnvironmentVariable("UNITY_RESOURCES", data + "/Resources");
        PlayerLoopStandIn.FixedFrameTime = 0.1f;
        try
        {
            // The shipped streaming assets, with bare story panels beside them (the panels' own jobs are not
            // this test's).
            string pc = Path.Combine(Path.GetTempPath(), "story-test-" + Guid.NewGuid().ToString("N")).Replace('\\', '/');
            Directory.CreateDirectory(pc + "/json");
            Directory.CreateDirectory(pc + "/ab");
            string[] files = { "json/jsondb.assetbundle", "ab/story_opening.assetbundle", "ab/story_opening_actor.assetbundle" };
            foreach (string f in files)
                File.Copy(data + "/StreamingAssets/pc/" + f, pc + "/" + f);
            List<UnpackAssetsData> shipped = new List<UnpackAssetsData>();
            foreach (string f in files)
                shipped.Add(new UnpackAssetsData { p = f });
            foreach (string panel in new[] { "storyfadepanel", "storynarrationpanel", "storytalkpanel", "storybosspicturepanel" })
            {
                File.WriteAllText(pc + "/ab/" + panel + ".assetbundle", "UnityTextBundle\n{\"assets\":[{\"name\":\"assets/ab/" + panel + ".prefab\",\"type\":\"UnityEngine.GameObject\",\"prefab\":{}}]}");
                shipped.Add(new UnpackAssetsData { p = "ab/" + panel + ".assetbundle" });
            }
            Loader.Instance.Init(Path.Combine(Path.GetTempPath(), "story-tests"));
            GameConfigManager.STREAM_PLATFORM_PATH_D = "file:///" + pc + "/";
            AssetsManager._instance.ClearServerUnpackAssetsDic();
            AssetsManager._instance.AddStreamingAssetsUnpackAssetsDic(shipped.ToArray());
            AssetsManager.FinishParseJsonDB = false;
            GameHttpManager._instance.LoadJsonsDB();
            Assert.True(PlayerLoopStandIn.RunUntil(() => AssetsManager.FinishParseJsonDB, 1000, 2));

            // What the game scene holds when the character enters map 1001: the cameras, the panel root, the
            // map's items and the task runner.
            GameObject mainCamera = new GameObject("Main Camera");
            mainCamera.tag = "MainCamera";
            mainCamera.AddComponent<Camera>();
            GameObject uiCamera = new GameObject("Camera");
            uiCamera.transform.parent = new GameObject("UI").transform;
            uiCamera.AddComponent<Camera>();
            uiCamera.AddComponent<UICamera>();
            GameObject uiRoot = new GameObject("UIRoot");
            uiRoot.SetActive(false);
            UIMsgReceive receive = uiRoot.AddComponent<UIMsgReceive>();
            typeof(UIMsgReceive).GetProperty("instance").SetValue(null, receive);
            Global.uiMsgReceive = receive;
            receive.Windows = new GameObject("Windows");
            receive._DisplayGround = uiRoot.AddComponent<DisplayGround>();
            receive._DisplayGround.mMapItem = new GameObject("MapItem").transform;
            new GameObject("Ground").transform.parent = receive._DisplayGround.mMapItem;
            XmlDataParse tasks = new GameObject("Game").AddComponent<XmlDataParse>();
            tasks.mTaskMap[150] = new TaskData { mTaskID = 150, mDesp = "Find the village elder" };
            Global.mInterClient = new InterClient();
            Global.mInterClient.mMap.mMap_ID = "1001";
            Global.mInterClient.mMainCharacter = new InterMsg.InterCharacter { mGender = 200 };
            DisplayMap.mIsDoingTaskID = 0;

            StoryManager story = StoryManager._instance;
            story.Init();
            story.GetStoryRecord(new List<int>());
            Assert.True(story.TryPlayStory());
            Assert.True(PlayerLoopStandIn.RunUntil(() => story.IsPlayStorying(), 500, 2));
            float started = Time.time;
            Animator actor = story.GetComponentInChildren<Animator>();
            Assert.NotNull(actor);
            Assert.False(UIManager.GetInstance().IsPanelDisplay("storytalkpanel"));

            // The dialog clip starts at 3 s; the panel opens once its bundle has loaded.
            Assert.True(PlayerLoopStandIn.RunUntil(() => Time.time - started >= 2.85f, 100));
            Assert.False(UIManager.GetInstance().IsPanelDisplay("storytalkpanel"));
            Assert.False(actor.GetBool("talk"));
            Assert.True(PlayerLoopStandIn.RunUntil(() => UIManager.GetInstance().IsPanelDisplay("storytalkpanel"), 100, 20));
            Assert.InRange(Time.time - started, 2.95f, 4.5f);
            Assert.True(actor.GetBool("talk"));

            Assert.True(PlayerLoopStandIn.RunUntil(() => !UIManager.GetInstance().IsPanelDisplay("storytalkpanel"), 100, 2));
            Assert.InRange(Time.time - started, 4.95f, 5.25f);
            Assert.False(actor.GetBool("talk"));
            Assert.True(story.IsPlayStorying());

            Assert.True(PlayerLoopStandIn.RunUntil(() => !story.IsPlayStorying(), 100, 2));
            Assert.InRange(Time.time - started, 5.95f, 6.25f);
            Assert.Equal(150, DisplayMap.mIsDoingTaskID);
            Assert.False(story.TryPlayStory());
        }
        finally
        {
            Global.mInterClient = null;
            PlayerLoopStandIn.FixedFrameTime = 0f;
            Environment.SetEnvironmentVariable("UNITY_RESOURCES", resources);
        }
    }
}
