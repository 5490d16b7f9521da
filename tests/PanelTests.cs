/*
 * Tests open game panels by name through UIManager and check that each built view behaves as its
 * prefab and data dictate. Several tests point GameConfigManager's streaming path at the shipped
 * pc folder and register a single bundle with AssetsManager. They then step PlayerLoopStandIn
 * until the panel appears under a fresh parent transform. The other tests build Player3D objects
 * by hand and drive private load callbacks or private fields through reflection.
 * Global.mInterClient and seeded JsonDB rows are shared static state, so tests that change them
 * put them back. The "ConfigTables" collection keeps xUnit from running these tests in parallel
 * with others in that collection.
 */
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
    /// <summary>
    /// Searches from three starting points in turn: this source file's directory (filled in by
    /// CallerFilePath), the app base directory and the working directory. From each it climbs
    /// parent by parent until GetDirectoryName yields null or empty at the root. The first folder
    /// whose ab subfolder holds serverlistpanel.assetbundle is the answer. For example, starting at
    /// /a/b/tests it tries /a/b/tests/002_XLua/StreamingAssets/pc, then
    /// /a/b/002_XLua/StreamingAssets/pc.
    /// </summary>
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
        // Failing loudly here keeps every panel test from silently loading from a wrong folder.
        throw new InvalidOperationException("no StreamingAssets folder holds the panel bundles");
    }

    [Fact]
    public void TheRoleCreationPanelOpensFromItsBundleAndItsPrefabWiredInputButtonCutsTheName()
    {
        PlayerLoopStandIn.Reset();
        Loader.Instance.Init(Path.Combine(Path.GetTempPath(), "panel-tests"));
        // The trailing slash matters: bundle paths such as "ab/characterpanel.assetbundle" are
        // relative, so the base needs it before they can be joined onto it.
        GameConfigManager.STREAM_PLATFORM_PATH_D = "file:///" + ShippedPlatformFolder() + "/";
        AssetsManager._instance.ClearServerUnpackAssetsDic();
        // After the server list is cleared, this one entry is the only bundle path the test itself
        // registers, so the panel has to come from the shipped StreamingAssets file.
        AssetsManager._instance.AddStreamingAssetsUnpackAssetsDic(new[] { new UnpackAssetsData { p = "ab/characterpanel.assetbundle" } });
        Transform login = new GameObject("Login").transform;

        // Opening is asynchronous from the test's side: nothing exists under login until frames
        // are stepped.
        UIManager.GetInstance().Open("characterpanel", null, 0, login);

        // The RunUntil result is asserted, so a panel that never appears fails here rather than as
        // a null reference at the Find below.
        Assert.True(PlayerLoopStandIn.RunUntil(() => login.Find("characterpanel") != null, 500, 2));
        PlayerLoopStandIn.RunFrames(2);
        GameObject panel = login.Find("characterpanel").gameObject;
        CharacterPanelView view = panel.GetComponent<CharacterPanelView>();
        Assert.NotNull(view);
        // ScriptExceptions is checked after opening and again after the click, so an error in
        // either phase is caught separately.
        Assert.Empty(PlayerLoopStandIn.ScriptExceptions);

        // The name button is wired on the prefab (UIButtonMessage → CharacterPanelView.InputClick): a
        // name longer than 20 characters is cut to 20, in the input and in its label.
        view.inputName.value = "abcdefghijklmnopqrstuvwxy";
        // SendMessage reaches the button's own components, so the click travels through the
        // prefab's wiring instead of calling InputClick directly. Input
        // "abcdefghijklmnopqrstuvwxy" is 25 letters; the first 20 are "abcdefghijklmnopqrst".
        panel.transform.Find("Btn_InputClick").gameObject.SendMessage("OnClick");
        Assert.Equal("abcdefghijklmnopqrst", view.inputName.value);
        Assert.Equal("abcdefghijklmnopqrst", view.inputName.label.text);
        Assert.Empty(PlayerLoopStandIn.ScriptExceptions);
        // Destroying the parent also removes the panel, which is its child.
        UnityEngine.Object.DestroyImmediate(login.gameObject);
    }

    [Fact]
    public void TheActivityResultPanelPlaysTheFailureSoundOnADefeatAndNotOnAVictory()
    {
        PlayerLoopStandIn.Reset();
        Loader.Instance.Init(Path.Combine(Path.GetTempPath(), "panel-tests"));
        GameConfigManager.STREAM_PLATFORM_PATH_D = "file:///" + ShippedPlatformFolder() + "/";
        AssetsManager._instance.ClearServerUnpackAssetsDic();
        AssetsManager._instance.AddStreamingAssetsUnpackAssetsDic(new[] { new UnpackAssetsData { p = "ab/activitywinorfailpanel.assetbundle" } });
        System.Collections.Generic.List<object> sounds = new System.Collections.Generic.List<object>();
        // The delegate is kept in a variable so the same instance can be removed at the end.
        Action<object> heard = sound => sounds.Add(sound);
        MsgDispatch.AddListener(LocalMsgType.PLAY_SOUND, heard);
        Transform root = new GameObject("UI").transform;

        UIManager.GetInstance().Open("activitywinorfailpanel", new System.Collections.Generic.Dictionary<string, object> { { "nWin", true } }, 0, root);
        Assert.True(PlayerLoopStandIn.RunUntil(() => root.Find("activitywinorfailpanel") != null, 500, 2));
        // The panel was opened with nWin true, so no "fbfailure" payload may have been dispatched
        // yet.
        Assert.DoesNotContain("fbfailure", sounds);
        // Init is called again on the same view with nWin false, rather than opening a second
        // panel, so only the defeat branch can add the sound.
        root.Find("activitywinorfailpanel").GetComponent<ActivityWinOrFailPanelView>().Init(new System.Collections.Generic.Dictionary<string, object> { { "nWin", false } });
        Assert.Contains("fbfailure", sounds);

        // Removing the listener stops later tests' PLAY_SOUND messages from landing in this list.
        MsgDispatch.RemoveListener(LocalMsgType.PLAY_SOUND, heard);
        UnityEngine.Object.DestroyImmediate(root.gameObject);
    }

    [Fact]
    public void TheSecondRidersWeaponAndWingLoadWhileNoWeaponIsLoaded()
    {
        PlayerLoopStandIn.Reset();
        // The shared client is swapped for a fresh one and restored at the end of the test.
        InterClient savedClient = Global.mInterClient;
        Global.mInterClient = new InterClient();
        GameObject loader = new GameObject("loader");
        loader.AddComponent<Model3DLoader>();
        Player3D player = new GameObject("player").AddComponent<Player3D>();
        Player3DLoadRenderComponent render = player.mPlayer3DRenderComponent;
        render.playerRoot = new GameObject("root");
        render.playerRoot.transform.parent = player.transform;
        GameObject wing = new GameObject("wing");
        // The wing's animator lists its own MeshRenderer, which the callback is expected to switch
        // on.
        wing.AddComponent<Player3DAnimator>().renders = new Renderer[] { wing.AddComponent<MeshRenderer>() };
        GameObject weapon = new GameObject("weapon");
        weapon.AddComponent<Player3DWeapon>();
        System.Reflection.BindingFlags hidden = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;

        // The second rider's wing load finishes before any weapon of its own; the wing is then shown.
        wing.GetComponent<MeshRenderer>().enabled = false;
        // Private callbacks are invoked by reflection with the loaded object and a null second
        // argument, standing in for a finished load.
        typeof(Player3DLoadRenderComponent).GetMethod("OnLoadMirrorWingDone", hidden).Invoke(render, new object[] { wing, null });
        Assert.True(render.wingMirrorAnimator.GetComponent<MeshRenderer>().enabled);
        // The second rider's weapon load finishes; the player has loaded no weapon of its own.
        typeof(Player3DLoadRenderComponent).GetMethod("OnLoadMirrorWeaponDone", hidden).Invoke(render, new object[] { weapon, null });
        // The weapon callback runs with no weapon of the player's own loaded, and it must still
        // store the mirror weapon.
        Assert.NotNull(render.playerMirrorWeapon);
        UnityEngine.Object.DestroyImmediate(player.gameObject);
        UnityEngine.Object.DestroyImmediate(loader);
        Global.mInterClient = savedClient;
    }

    [Fact]
    public void TheLightWeaponSkillPopupOpensForASkillWithNoIconRow()
    {
        PlayerLoopStandIn.Reset();
        Loader.Instance.Init(Path.Combine(Path.GetTempPath(), "panel-tests"));
        GameConfigManager.STREAM_PLATFORM_PATH_D = "file:///" + ShippedPlatformFolder() + "/";
        AssetsManager._instance.ClearServerUnpackAssetsDic();
        AssetsManager._instance.AddStreamingAssetsUnpackAssetsDic(new[] { new UnpackAssetsData { p = "ab/lightweaponskill.assetbundle" } });
        Transform root = new GameObject("UI").transform;

        // The skill item adds no "bufftriggerDB" when the skill has no icon row.
        lightWeaponSkillDB skill = new lightWeaponSkillDB { _buff_id = 990001, _level = 1, _needStrengthenLv = 1 };
        // The skill, its level and the strengthen level travel to the panel as a dictionary keyed
        // by name.
        UIManager.GetInstance().Open("lightweaponskill", new System.Collections.Generic.Dictionary<string, object> { { "strengthenLv", 1 }, { "skillLv", 1 }, { "skillDB", skill } }, 0, root);
        Assert.True(PlayerLoopStandIn.RunUntil(() => root.Find("lightweaponskill") != null, 500, 2));
        lightWeaponSkillView view = root.Find("lightweaponskill").GetComponent<lightWeaponSkillView>();
        // The skill is at its top level (no next level): no upgrade button.
        Assert.False(view.up_go.activeSelf);
        UnityEngine.Object.DestroyImmediate(root.gameObject);
    }

    [Fact]
    public void TheKingNpcDressedWithARaiseDragonKeepsItsGodPowerEffect()
    {
        PlayerLoopStandIn.Reset();
        InterClient savedClient = Global.mInterClient;
        Global.mInterClient = new InterClient();
        // A main character with mJob 1 is set, since dressing reads the shared client.
        Global.mInterClient.mMainCharacter = new InterMsg.InterCharacter { mJob = 1 };
        GameObject loader = new GameObject("loader");
        loader.AddComponent<Model3DLoader>();
        Player3D king = new GameObject("king").AddComponent<Player3D>();
        king.mUniqueID = "10401";
        GameObject godPower = new GameObject("godPower");
        System.Reflection.FieldInfo godPowerField = typeof(Player3DLoadRenderComponent).GetField("objGodPower", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        // The private field is seeded with a known object, so Assert.Same proves Dress left that
        // very instance in place.
        godPowerField.SetValue(king.mPlayer3DRenderComponent, godPower);
        // The finally block puts the global client back even when Dress throws.
        try
        {
            king.mPlayer3DRenderComponent.Dress(FashionHelper.FASHION_RAISE_DRAGON, 990001);
            Assert.Same(godPower, godPowerField.GetValue(king.mPlayer3DRenderComponent));
        }
        finally
        {
            Global.mInterClient = savedClient;
            UnityEngine.Object.DestroyImmediate(king.gameObject);
            UnityEngine.Object.DestroyImmediate(godPower);
            UnityEngine.Object.DestroyImmediate(loader);
        }
    }

    [Fact]
    public void TheLightWeaponUpgradePanelLoadsTheWeaponModelOnItsIcon()
    {
        PlayerLoopStandIn.Reset();
        Loader.Instance.Init(Path.Combine(Path.GetTempPath(), "panel-tests"));
        GameConfigManager.STREAM_PLATFORM_PATH_D = "file:///" + ShippedPlatformFolder() + "/";
        AssetsManager._instance.ClearServerUnpackAssetsDic();
        AssetsManager._instance.AddStreamingAssetsUnpackAssetsDic(new[] { new UnpackAssetsData { p = "ab/lightweaponuppanel.assetbundle" } });
        InterClient savedClient = Global.mInterClient;
        Global.mInterClient = new InterClient();
        Global.mInterClient.mMainCharacter = new InterMsg.InterCharacter { mJob = 1 };
        // The step row holds no base attributes, one consume pair and model 77001, the number the
        // icon's model must carry.
        JsonDB.lightWeaponStepDBDict[990001] = new lightWeaponStepDB { _base_attributes = new DBVector2[0], _consume = new[] { new DBVector2(1, 10) }, _lightWeapon_model = 77001 };
        JsonDB.lightWeaponCfgDBDict[990] = new lightWeaponCfgDB { _lightWeapon_name = "Sword" };
        Transform root = new GameObject("UI").transform;
        try
        {
            // Weapon 990 at step 1 reads step row 990001, whose model is 77001.
            UIManager.GetInstance().Open("lightweaponuppanel", new LightWeaponSystem.lightWeaponInfo { nId = 990, nStep = 1 }, 0, root);
            Assert.True(PlayerLoopStandIn.RunUntil(() => root.Find("lightweaponuppanel") != null, 500, 2));
            UI3DModel model = root.Find("lightweaponuppanel/icon_spr").GetComponent<UI3DModel>();
            Assert.NotNull(model);
            // The icon's cached model data shows which row the panel read: 990 at step 1 resolves
            // to row 990001, whose model is 77001.
            Assert.Equal(77001, model.GetCacheUIModelData.instanceID);
        }
        finally
        {
            UnityEngine.Object.DestroyImmediate(root.gameObject);
            // The seeded rows are removed so other tests in the collection see the tables without
            // them.
            JsonDB.lightWeaponStepDBDict.Remove(990001);
            JsonDB.lightWeaponCfgDBDict.Remove(990);
            Global.mInterClient = savedClient;
        }
    }
}
