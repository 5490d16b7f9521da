using System;
using System.IO;
using System.Runtime.CompilerServices;
using AllTargetSpace;
using UnityEngine;
using XLua;
using Xunit;

/// <summary>
/// The Lua tests change process-wide state (the Resources folder setting, the console, patch
/// fields), so they run alone.
/// </summary>
[CollectionDefinition("XLua", DisableParallelization = true)]
public class XLuaCollection
{
}

[Collection("XLua")]
public class XLuaTests
{
    /// <summary>
    /// Points the Resources stand-in at the main code's Resources folder, where the entry script
    /// ships, unless the folder set already holds it.
    /// </summary>
    static void UseMainResources([CallerFilePath] string thisFile = "")
    {
        string current = Environment.GetEnvironmentVariable("UNITY_RESOURCES");
        if (!string.IsNullOrEmpty(current) && File.Exists(Path.Combine(current, "new_lua_manager_main.lua.txt")))
            return;
        foreach (string start in new[] { Path.GetDirectoryName(thisFile), AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
        {
            for (string dir = start; !string.IsNullOrEmpty(dir); dir = Path.GetDirectoryName(dir))
            {
                string folder = Path.Combine(dir, "002_XLua", "Resources");
                if (File.Exists(Path.Combine(folder, "new_lua_manager_main.lua.txt")))
                {
                    Environment.SetEnvironmentVariable("UNITY_RESOURCES", folder);
                    return;
                }
            }
        }
        throw new InvalidOperationException("no Resources folder holds new_lua_manager_main.lua.txt");
    }

    /// <summary>A fresh manager: Awake requires the entry script, reads its globals and runs EntryPoint. Returns what was logged meanwhile.</summary>
    static NewLuaManager FreshManager(out string log)
    {
        string resources = Environment.GetEnvironmentVariable("UNITY_RESOURCES");
        UseMainResources();
        NewLuaManager existing = UnityEngine.Object.FindObjectOfType<NewLuaManager>();
        if (existing != null)
            UnityEngine.Object.DestroyImmediate(existing.gameObject);
        TextWriter console = Console.Out;
        var captured = new StringWriter();
        Console.SetOut(captured);
        bool rethrow = PlayerLoopStandIn.RethrowExceptions;
        PlayerLoopStandIn.RethrowExceptions = true;
        try
        {
            NewLuaManager manager = NewLuaManager.Instance;
            log = captured.ToString();
            return manager;
        }
        finally
        {
            PlayerLoopStandIn.RethrowExceptions = rethrow;
            Console.SetOut(console);
            Environment.SetEnvironmentVariable("UNITY_RESOURCES", resources);
        }
    }

    [Fact]
    public void NewLuaManager_RequiresEntryScript_AndLuaCallsBackIntoCSharp()
    {
        NewLuaManager manager = FreshManager(out string log);

        // EntryPoint ran and reached C# (Debug.Log, and the manager's own GameObject through "this").
        Assert.Contains("NewLuaManager: Lua entry point reached on NewLuaManager", log);

        // A per-object script: its Awake sets a C# property through "this", and reads back a C#
        // object as the very same object.
        var go = new GameObject("probe");
        LuaTable table = manager.LoadScriptGameObject(
            "function Awake() this.name = 'renamed by lua'; same = (this == probeAgain) end", "probe", go);
        table.Set("probeAgain", go);
        manager.CallUnityEvent(go, "Awake");
        Assert.Equal("renamed by lua", go.name);
        Assert.True(table.Get<bool>("same"));
        Assert.Same(go, table.Get<GameObject>("this"));
        manager.CallUnityEvent(go, "OnDestroy");
        UnityEngine.Object.DestroyImmediate(go);
    }

    [Fact]
    public void HotfixPatch_ReplacesProgramMethod_AndClearingRestoresIt()
    {
        NewLuaManager manager = FreshManager(out _);
        var info = new TargetInfo();
        info.nType = 5;
        info.nLv = 1;

        // The patch sets the class's __Hotfix0_get_nType / __Hotfix0_set_nType fields through
        // xlua.hotfix; its OnDestroy clears them again.
        manager.PatchScript(@"
local TargetInfo = CS.AllTargetSpace.TargetInfo
xlua.hotfix(TargetInfo, 'get_nType', function(self) return self.nLv * 100 end)
xlua.hotfix(TargetInfo, 'set_nType', function(self, value) self.nLv = value + 1 end)
function OnDestroy()
    xlua.hotfix(TargetInfo, 'get_nType', nil)
    xlua.hotfix(TargetInfo, 'set_nType', nil)
end", "target_info_patch");

        Assert.Equal(100, info.nType);
        info.nType = 9;
        Assert.Equal(10, info.nLv);
        Assert.Equal(1000, info.nType);

        // The next patch first runs the previous one's OnDestroy: the C# bodies are back.
        manager.PatchScript("", "empty_patch");
        Assert.Equal(5, info.nType);
        info.nType = 7;
        Assert.Equal(7, info.nType);
        Assert.Equal(10, info.nLv);
    }
}
