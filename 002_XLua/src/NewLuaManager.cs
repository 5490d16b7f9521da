/*
 * Owns a single xLua environment: Awake loads the main Lua module and calls its EntryPoint, Update
 * ticks the environment each frame, and OnDestroy tears everything down. Lua scripts attached to
 * GameObjects run in per-object tables whose reads fall back to globals. Their Unity lifecycle
 * functions are collected and later invoked through CallUnityEvent. A separate patch script keeps
 * only its OnDestroy handler, which runs before the next patch loads and on shutdown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using XLua.LuaDLL;

public class NewLuaManager : MonoBehaviour
{
    private static NewLuaManager _instance;

    /// <summary>
    /// Static so the flag outlives the instance; it is set on destroy and cleared when Instance
    /// creates a new manager.
    /// </summary>
    private static bool _destroyed;

    public static bool Destroyed
    {
        private set => _destroyed = value;
        get => _destroyed;
    }

    /// <summary>
    /// Lazily creates the manager on a new GameObject; AddComponent runs Awake immediately, so the
    /// Lua environment exists when this returns.
    /// </summary>
    public static NewLuaManager Instance
    {
        get
        {
            if (_instance == null)
            {
                Destroyed = false;
                _instance = new GameObject("NewLuaManager").AddComponent<NewLuaManager>();
            }

            return _instance;
        }
    }

    private LuaEnv _luaEnv;

    private static readonly int UNITY_EVENT_SIZE = 9;

    private static readonly string[] UNITY_EVENT_ARRAY =
    {
        "Awake",
        "Start",
        "OnEnable",
        "OnDisable",
        "Update",
        "FixedUpdate",
        "LateUpdate",
        "OnDestroy",
        "OnApplicationQuit"
    };

    private Dictionary<GameObject, Dictionary<string, Action>> _unityEventActions = new Dictionary<GameObject, Dictionary<string, Action>>();

    private Action _entryPointAction;

    private Action<byte[]> _registerProtobufAction;

    private Action _patchDestroyAction;

    private void Awake()
    {
        _luaEnv = new LuaEnv();

        // 将rapidjson模块注入Lua，模块名为rapidjson
        _luaEnv.AddBuildin("rapidjson", Lua.LoadRapidJson);

        // 将lpeg模块注入Lua，模块名为lpeg
        _luaEnv.AddBuildin("lpeg", Lua.LoadLpeg);

        // 将pb模块注入Lua，模块名为protobuf.c
        _luaEnv.AddBuildin("protobuf.c", Lua.LoadProtobufC);

        // Globals are read only after the main module has run, since the module defines them; any
        // that are missing come back null.
        _luaEnv.DoString("require 'new_lua_manager_main'");

        _entryPointAction = _luaEnv.Global.Get<Action>("EntryPoint");
        _registerProtobufAction = _luaEnv.Global.Get<Action<byte[]>>("RegisterProtobuf");

        // Set before EntryPoint so the Lua entry code can reach the manager as the global this.
        _luaEnv.Global.Set("this", this);

        _entryPointAction?.Invoke();
    }


    private void Update()
    {
        _luaEnv.Tick();
    }


    /// <summary>
    /// Order matters: Lua handlers run first while the environment is still alive. The delegates
    /// wrapping Lua functions are dropped before the environment is disposed.
    /// </summary>
    private void OnDestroy()
    {
        Destroyed = true;
        _patchDestroyAction?.Invoke();
        CallChildDestroyEvent();
        _registerProtobufAction = null;
        _entryPointAction = null;
        _patchDestroyAction = null;
        _unityEventActions.Clear();
        _luaEnv.Dispose();
    }

    private void CallChildDestroyEvent()
    {
        // For each registered object except the manager's own, OnDisable runs only if the object
        // is active in the hierarchy, and OnDestroy runs after it.
        foreach (KeyValuePair<GameObject, Dictionary<string, Action>> kv in _unityEventActions)
        {
            var obj = kv.Key;
            if (obj != gameObject)
            {
                var eventActions = kv.Value;
                if (obj.activeInHierarchy && eventActions.TryGetValue("OnDisable", out var onDisableAction))
                {
                    onDisableAction();
                }

                if (eventActions.TryGetValue("OnDestroy", out var onDestroyAction))
                {
                    onDestroyAction();
                }
            }
        }
    }

    /// <summary>
    /// Does nothing for unregistered objects or missing handlers; an OnDestroy event always removes
    /// the object's entry, whether or not it had a handler.
    /// </summary>
    public void CallUnityEvent(GameObject obj, string eventName)
    {
        if (_unityEventActions.TryGetValue(obj, out var actions) && actions.TryGetValue(eventName, out var action))
        {
            action();
        }

        // 清除该物体的LuaTable
        if (eventName == "OnDestroy")
        {
            _unityEventActions.Remove(obj);
        }
    }

    /// <summary>
    /// The chunk runs with luaTable as its environment, so its top-level functions land in the
    /// table. this is set afterwards, so top-level chunk code that reads this reaches the global
    /// this through __index; handlers called later see obj.
    /// </summary>
    public LuaTable LoadScriptGameObject(string luaCode, string chunkName, GameObject obj)
    {
        LuaTable luaTable = NewTable();
        _luaEnv.DoString(luaCode, chunkName, luaTable);
        InitializeUnityEvent(obj, luaTable);
        luaTable.Set("this", obj);
        return luaTable;
    }

    public void PatchScript(string luaCode, string chunkName)
    {
        // 销毁上次的补丁逻辑
        _patchDestroyAction?.Invoke();
        // 包裹LuaTable
        LuaTable luaTable = NewTable();
        // 执行脚本
        _luaEnv.DoString(luaCode, chunkName, luaTable);
        // 获取OnDestroy事件方法
        _patchDestroyAction = luaTable.Get<Action>("OnDestroy");
    }

    /// <summary>
    /// Writes stay in the new table, while reads of missing keys fall through __index to the
    /// globals. Disposing the C# metatable reference leaves the Lua metatable attached.
    /// </summary>
    private LuaTable NewTable()
    {
        var luaTable = _luaEnv.NewTable();
        var metatable = _luaEnv.NewTable();
        metatable.Set("__index", _luaEnv.Global);
        luaTable.SetMetaTable(metatable);
        metatable.Dispose();
        return luaTable;
    }

    private void InitializeUnityEvent(GameObject obj, LuaTable luaTable)
    {
        var eventActions = new Dictionary<string, Action>(UNITY_EVENT_SIZE);
        for (var i = 0; i < UNITY_EVENT_SIZE; i++)
        {
            var eventName = UNITY_EVENT_ARRAY[i];
            var method = luaTable.Get<Action>(eventName);
            if (method != null) eventActions.Add(eventName, method);
        }

        // Objects without any lifecycle function are not tracked; registering the same object
        // twice makes Dictionary.Add throw.
        if (eventActions.Count > 0) _unityEventActions.Add(obj, eventActions);
    }

    public void RegisterProtobuf(byte[] protobufAssetBytes)
    {
        // The call is skipped when the bytes are null or when Lua defined no RegisterProtobuf.
        if (protobufAssetBytes != null && _registerProtobufAction != null)
        {
            _registerProtobufAction(protobufAssetBytes);
        }
    }
}
