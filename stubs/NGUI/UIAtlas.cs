// Stand-in for NGUI's UIAtlas: holds the sprite material and the list of sprites for real and finds sprites by name.
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
	public Material spriteMaterial;

	public List<UISpriteData> spriteList = new List<UISpriteData>();

	private Dictionary<string, UISpriteData> mIndex;

	/// <summary>The sprite with the given name, or null.</summary>
	public UISpriteData GetSprite(string name)
	{
		if (string.IsNullOrEmpty(name)) return null;
		if (mIndex == null) MarkSpriteListAsChanged();
		UISpriteData sd;
		if (mIndex.TryGetValue(name, out sd)) return sd;
		// The list may have been edited without a rebuild; look through it before giving up.
		for (int i = 0; i < spriteList.Count; i++)
		{
			UISpriteData s = spriteList[i];
			if (s != null && s.name == name)
			{
				mIndex[name] = s;
				return s;
			}
		}
		return null;
	}

	/// <summary>Rebuilds the name look-up after the sprite list has changed.</summary>
	public void MarkSpriteListAsChanged()
	{
		mIndex = new Dictionary<string, UISpriteData>();
		for (int i = 0; i < spriteList.Count; i++)
		{
			UISpriteData s = spriteList[i];
			if (s != null && s.name != null && !mIndex.ContainsKey(s.name)) mIndex[s.name] = s;
		}
	}
}
