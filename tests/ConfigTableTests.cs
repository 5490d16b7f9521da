using System;
using System.IO;
using System.Runtime.CompilerServices;
using AllaNor;
using UnityEngine;
using Xunit;

/// <summary>
/// The table tests drive the Loader's coroutines and fill JsonDB's static tables, so they run alone.
/// </summary>
[CollectionDefinition("ConfigTables", DisableParallelization = true)]
public class ConfigTablesCollection
{
}

[Collection("ConfigTables")]
public class ConfigTableTests
{
    const string BundlePath = "json/jsondb.assetbundle";

    /// <summary>The main code's streaming-assets platform folder, where the config bundle ships.</summary>
    static string ShippedPlatformFolder([CallerFilePath] string thisFile = "")
    {
        foreach (string start in new[] { Path.GetDirectoryName(thisFile), AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
        {
            for (string dir = start; !string.IsNullOrEmpty(dir); dir = Path.GetDirectoryName(dir))
            {
                string folder = Path.Combine(dir, "002_XLua", "StreamingAssets", "pc");
                if (File.Exists(Path.Combine(folder, BundlePath)))
                    return folder.Replace('\\', '/');
            }
        }
        throw new InvalidOperationException("no StreamingAssets folder holds " + BundlePath);
    }

    /// <summary>Runs GameHttpManager.LoadJsonsDB with the streaming assets at folder; true once LoadDone finished parsing.</summary>
    static bool LoadTables(string folder, int maxFrames)
    {
        Loader.Instance.Init(Path.Combine(Path.GetTempPath(), "config-table-tests"));
        GameConfigManager.STREAM_PLATFORM_PATH_D = "file:///" + folder + "/";
        AssetsManager._instance.ClearServerUnpackAssetsDic();
        AssetsManager._instance.AddStreamingAssetsUnpackAssetsDic(new[] { new UnpackAssetsData { p = BundlePath } });
        AssetsManager.FinishParseJsonDB = false;
        GameHttpManager._instance.LoadJsonsDB();
        return PlayerLoopStandIn.RunUntil(() => AssetsManager.FinishParseJsonDB, maxFrames, 5);
    }

    [Fact]
    public void TablesLoadFromTheShippedBundleAndRowsAreFoundByKey()
    {
        Assert.True(LoadTables(ShippedPlatformFolder(), 1000));

        pet_baseDB pet = JsonDB.Get_pet_baseDB(1001);
        Assert.NotNull(pet);
        Assert.Equal(1001, pet._id);
        Assert.Equal("Green Dragon", pet._name);
        Assert.Equal(30001, pet._egg_id);

        mongenDB spawn = JsonDB.Get_mongenDB("2001_1");
        Assert.NotNull(spawn);
        Assert.Equal(2001, spawn._mon_def_id);
        Assert.Equal("Mountain Boss", JsonDB.Get_mondefDB(spawn._mon_def_id)._name);

        npcgenDB npc = JsonDB.Get_npcgenDB(3001);
        Assert.Equal(120, npc._t_pos._key);
        Assert.Equal(180f, JsonDB.Get_npcdefDB(3001)._t_dialogModel.z);

        Assert.Equal("StorylineManager", JsonDB.ModulesNameConfigDBDict[1]._name);

        // LoadDone went on to Global.JsonSetGlobalText, which reads the text table.
        Assert.Equal("Creating the world...", LoadingPanel.CREATE_WORLD_TEXT);
    }

    [Fact]
    public void MissingKeyGivesNullAndMissingBundleLeavesParsingUnfinished()
    {
        Assert.True(LoadTables(ShippedPlatformFolder(), 1000));
        Assert.Null(JsonDB.Get_pet_baseDB(-1));
        Assert.Null(JsonDB.Get_mondefDB(-1));
        Assert.Null(JsonDB.Get_mongenDB("no such spawn"));

        // A folder without the bundle: the load fails, LoadDone gets null and parsing never finishes.
        string empty = Path.Combine(Path.GetTempPath(), "config-table-tests-empty").Replace('\\', '/');
        Directory.CreateDirectory(empty);
        Assert.False(LoadTables(empty, 200));
        Assert.False(AssetsManager.FinishParseJsonDB);
    }

    /// <summary>A new-json table's values of one column come back keyed by their rows' keys, one for each row.</summary>
    [Fact]
    public void AColumnOfANewJsonTableIsKeyedByRow()
    {
        ItemDBDictSerializableDictionary rows = new ItemDBDictSerializableDictionary();
        rows["1"] = new DetailDBDictSerializableDictionary { [0] = "Sword" };
        rows["2"] = new DetailDBDictSerializableDictionary { [0] = "Shield" };
        JsonDB.newJson["Items"] = rows;
        JsonDB.newJsonKeys["name"] = 0;

        var names = Global.Get_newJsondb_GetAllValueTb_byConfigName("Items", "name");
        Assert.Equal(2, names.Count);
        Assert.Equal("Sword", names["1"]);
        Assert.Equal("Shield", names["2"]);
    }
}
