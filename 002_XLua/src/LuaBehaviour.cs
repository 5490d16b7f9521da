/*
 * Runs a Lua script as a Unity component. On Awake it registers the protobuf assets, loads the
 * script's text through NewLuaManager into a table bound to this GameObject, and writes the
 * Inspector-assigned GameObjects into that table. After that it forwards each Unity lifecycle
 * callback to Lua by event name. The same table serves GetAction and Init, and it is disposed in
 * OnDestroy.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

/// <summary>
/// A name and GameObject pair, set in the Inspector, that InitGameObject writes into the script
/// table as a field of that name.
/// </summary>
[Serializable]
public class StringToGameObject
{
	public string name;

	public GameObject gameObject;
}

public class LuaBehaviour : CustomBehavior
{
	[CSharpCallLua]
	public delegate void LuaFuncWithObjectDelegate(object param);

	public TextAsset luaAsset;

	public string chunkName;

	public List<TextAsset> protobufAssets;

	public List<StringToGameObject> gameObjects;

	private LuaTable luaScriptTable;

	[HideInInspector]
	public LuaTable scriptTable
	{
		get
		{
			return this.luaScriptTable;
		}
		private set
		{
			this.luaScriptTable = value;
		}
	}

	private void Awake()
	{
		// Protobuf schemas are registered before the script is loaded, so they exist by the time
		// the chunk's code runs.
		this.RegisterProtobuf();
		string text = this.luaAsset.text;
		this.scriptTable = NewLuaManager.Instance.LoadScriptGameObject(text, this.chunkName, base.gameObject);
		// This must come after loading because it writes into scriptTable, and before the Awake
		// event so the Lua side already sees the injected fields.
		this.InitGameObject();
		NewLuaManager.Instance.CallUnityEvent(base.gameObject, "Awake");
	}

	/// <summary>
	/// Looks a function up by field name in the script table, so it is only usable after Awake has
	/// created the table.
	/// </summary>
	public Action GetAction(string actionStr)
	{
		return this.scriptTable.Get<Action>(actionStr);
	}

	private void RegisterProtobuf()
	{
		if (this.protobufAssets != null)
		{
			using (List<TextAsset>.Enumerator enumerator = this.protobufAssets.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					TextAsset asset = enumerator.Current;
					// One bad asset is logged by name and skipped, and the remaining assets are
					// still registered.
					try
					{
						NewLuaManager.Instance.RegisterProtobuf(asset.bytes);
					}
					catch (Exception ex)
					{
						LoggerHelper.Error(ex.Message, null, false);
						LoggerHelper.Error("register protobuf failed: " + asset.name, null, false);
					}
				}
			}
		}
	}

	private void InitGameObject()
	{
		if (this.gameObjects != null)
		{
			using (List<StringToGameObject>.Enumerator enumerator = this.gameObjects.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					StringToGameObject entry = enumerator.Current;
					string name = entry.name;
					GameObject gameObject = entry.gameObject;
					// If two entries share a name, the later one overwrites the earlier field.
					this.scriptTable.Set(name, gameObject);
				}
			}
		}
	}

	private void Start()
	{
		NewLuaManager.Instance.CallUnityEvent(base.gameObject, "Start");
	}

	private void OnEnable()
	{
		NewLuaManager.Instance.CallUnityEvent(base.gameObject, "OnEnable");
	}

	private void OnDisable()
	{
		// The Lua call is skipped once NewLuaManager reports it has been destroyed.
		if (!NewLuaManager.Destroyed)
		{
			NewLuaManager.Instance.CallUnityEvent(base.gameObject, "OnDisable");
		}
	}

	private void Update()
	{
		NewLuaManager.Instance.CallUnityEvent(base.gameObject, "Update");
	}

	private void FixedUpdate()
	{
		NewLuaManager.Instance.CallUnityEvent(base.gameObject, "FixedUpdate");
	}

	private void LateUpdate()
	{
		NewLuaManager.Instance.CallUnityEvent(base.gameObject, "LateUpdate");
	}

	private void OnDestroy()
	{
		if (!NewLuaManager.Destroyed)
		{
			NewLuaManager.Instance.CallUnityEvent(base.gameObject, "OnDestroy");
		}
		// Runs whether or not the OnDestroy event reached Lua, so the table is released in both
		// cases.
		this.scriptTable.Dispose();
	}

	public override void Init(object param)
	{
		// Nothing happens before Awake has created the table, or when the script defines no Init
		// function.
		if (this.scriptTable != null)
		{
			LuaBehaviour.LuaFuncWithObjectDelegate luaFuncWithObjectDelegate = this.scriptTable.Get<LuaBehaviour.LuaFuncWithObjectDelegate>("Init");
			if (luaFuncWithObjectDelegate != null)
			{
				luaFuncWithObjectDelegate(param);
			}
		}
	}
}
