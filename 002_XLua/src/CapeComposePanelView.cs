/// <summary>
/// Works out and shows what decomposing a cape returns, then asks the server to decompose it. Init
/// indexes the cape culture rows by "column_level" and adds the base items from the public equip
/// config to the per-level costs of every attribute position below its current level. It then shows
/// one entry from the totals. SureClick uses the item stored by Init (mIt), so it does nothing
/// until Init has had a non-null parameter.
/// </summary>
public class CapeComposePanelView : CustomBehavior
{
	public UILabel materialNum_lbl;

	public UnityEngine.Transform metrialItem_tf;

	public UnityEngine.GameObject sure_go;

	public UnityEngine.GameObject cancel_go;

	private InterMsg.InterItem mIt;

	private void AddUIListeners()
	{
		UIEventListener.Get(sure_go).onClick = SureClick;
		UIEventListener.Get(cancel_go).onClick = CancelClick;
	}

	private void AddListeners()
	{
	}

	private void RemoveListeners()
	{
	}

	private void Awake()
	{
		AddUIListeners();
		AddListeners();
	}

	private void OnDestroy()
	{
		RemoveListeners();
	}

	public override void Init(object param)
	{
		if (param == null)
		{
			return;
		}

		// Key is "attrColumnId_attrColumnLevel", for example "2_5". If several rows share a key,
		// only the first one seen is kept.
		System.Collections.Generic.Dictionary<string, EquipCapeCultureDB> cultureByLevel = new System.Collections.Generic.Dictionary<string, EquipCapeCultureDB>();
		foreach (EquipCapeCultureDB culture in JsonDB.EquipCapeCultureDBDict.Values)
		{
			string cultureKey = StringHelper.BuildString(new object[] { culture._attrColumnId, "_", culture._attrColumnLevel });
			if (!cultureByLevel.ContainsKey(cultureKey))
			{
				cultureByLevel.Add(cultureKey, culture);
			}
		}

		// Maps item id to total count. Ids that repeat across the config and the level costs add
		// up instead of replacing each other.
		System.Collections.Generic.Dictionary<int, int> materials = new System.Collections.Generic.Dictionary<int, int>();
		mIt = (InterMsg.InterItem)param;
		EquipPublicDB publicDB = JsonDB.Get_EquipPublicDB(1);
		// An empty string or "0" means there are no base items. Otherwise the expected format is
		// "id;count|id;count", and entries with fewer than two parts are skipped.
		if (publicDB != null && !string.IsNullOrEmpty(publicDB._capeDecomposeItem) && !publicDB._capeDecomposeItem.Equals("0"))
		{
			foreach (string entry in publicDB._capeDecomposeItem.Split('|'))
			{
				string[] parts = entry.Split(';');
				if (parts.Length > 1)
				{
					int itemId = StringExpand.AFToInt(parts[0], 0);
					int count = StringExpand.AFToInt(parts[1], 0);
					if (!materials.ContainsKey(itemId))
					{
						materials.Add(itemId, count);
					}
					else
					{
						materials[itemId] += count;
					}
				}
			}
		}

		// List indexes are 0-based but culture keys use 1-based positions. Levels 1 to level-1 are
		// counted, so index 0 at level 3 adds the costs of "1_1" and "1_2", and level 1 or below
		// adds nothing.
		for (int pos = 0; pos < mIt.mCapeDataParam.capeAttrPosLevel.Count; pos++)
		{
			int level = mIt.mCapeDataParam.capeAttrPosLevel[pos];
			for (int lv = 1; lv < level; lv++)
			{
				string key = StringHelper.BuildString(new object[] { pos + 1, "_", lv });
				if (cultureByLevel.ContainsKey(key))
				{
					EquipCapeCultureDB culture = cultureByLevel[key];
					for (int i = 0; i < culture._consume.Length; i++)
					{
						if (!materials.ContainsKey(culture._consume[i]._key))
						{
							materials.Add(culture._consume[i]._key, culture._consume[i]._value);
						}
						else
						{
							materials[culture._consume[i]._key] += culture._consume[i]._value;
						}
					}
				}
			}
		}

		// Returns after the first entry, so one icon and one count are shown. An empty total
		// leaves the label unchanged.
		foreach (System.Collections.Generic.KeyValuePair<int, int> material in materials)
		{
			UtilItemParam itemParam = new UtilItemParam();
			itemParam.mParent = metrialItem_tf;
			itemParam.mTypeID = material.Key;
			Global.uiMsgReceive.CreatPubItem(itemParam);
			materialNum_lbl.text = StringHelper.BuildString(new object[] { "x", material.Value });
			return;
		}
	}

	// hotfix can not access protect or private member, please mark follow line as public, then build hotfix code

	public void SureClick(UnityEngine.GameObject go)
	{
		if (mIt != null)
		{
			EquipSystem.C_S_CapeDecompose msg = new EquipSystem.C_S_CapeDecompose();
			// The server is told which cape by its position, not by item id.
			msg.nCapePos = mIt.mPosition;
			Global.SendLuaMsg<EquipSystem.C_S_CapeDecompose>("EquipSystem", 143, msg);
			CancelClick(null);
		}
	}

	public void CancelClick(UnityEngine.GameObject go)
	{
		UIManager.GetInstance().Close("capecomposepanel");
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
