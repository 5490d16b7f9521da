/*
 * Static helpers for equipment UI and rules. Integer item positions are classified into worn slots
 * (negative), the bag, pet, spirit and seven "four system" bag ranges. Gem info is looked up per
 * job and slot for the main character or a nearby ghost. Item qualities map to sprite names, label
 * colours and NGUI frame animations, gated by the DisplayMap effect flags. Item definitions are
 * found in InterClient.mItemDesp2 by id or by name, and the caller's callback runs only while its
 * target and parameter still exist.
 */
using System;
using System.Collections.Generic;
using DataLibrary;
using InterMsg;
using UnityEngine;

public class EquipUtil
{
	/// <summary>
	/// Worn slot codes for the character; every worn position is negative, which is what
	/// IsItemEquiping relies on.
	/// </summary>
	public static int[] roleEquipPos = new int[] { -4, -8, -12, -6, -10, -14, -18, -16, -56, -22, -40, -38 };
    /// <summary>
    /// Worn slot codes for each extra equipment family. IsDressedIn* does a linear membership test
    /// against these arrays, so a new slot is recognised only once it is added here.
    /// </summary>
    public static int[] horseEquipPos = new int[] { -44, -46, -48, -50, -52 };
    /// <summary>
    /// Each family after the horse uses six even codes in one block, e.g. -3702 down to -3712 in
    /// steps of 2.
    /// </summary>
    public static int[] wingEquipPos = new int[] { -3702, -3704, -3706, -3708, -3710, -3712 };
    public static int[] fazhenEquipPos = new int[] { -3802, -3804, -3806, -3808, -3810, -3812 };
    public static int[] traceEquipPos = new int[] { -3902, -3904, -3906, -3908, -3910, -3912 };
    public static int[] jadeEquipPos = new int[] { -4602, -4604, -4606, -4608, -4610, -4612 };
    public static int[] cloakEquipPos = new int[] { -4702, -4704, -4706, -4708, -4710, -4712 };
    public static int[] trumpEquipPos = new int[] { -4802, -4804, -4806, -4808, -4810, -4812 };
    
    /// <summary>
    /// Receives the found definition plus the caller's param, passed through unchanged.
    /// </summary>
    public delegate void GetDespCallBack(InterMsg.InterItemDef itemDef, object param);
    
    /// <summary>
    /// A typeID of 0 is ignored. An unknown id also never invokes the callback, so callers must not
    /// wait for a reply that may not come.
    /// </summary>
    public static void GetDesp(int typeID, GetDespCallBack callback, object param)
    {
        if (typeID == 0)
        {
            return;
        }

        HelpGetDesp(typeID, callback, param);
    }
    
    /// <summary>
    /// Lookup by display name; this is a linear scan over every definition, slower than the id
    /// overload.
    /// </summary>
    public static void GetDesp(string name, GetDespCallBack callback, object param)
	{
		HelpGetDesp(name, callback, param);
	}
	
	public static bool CheckHasStone(InterItem it)
	{
		return false;
	}
	
	/// <summary>
	/// Targets -2 and non-worn (positive) positions get an empty EquipGemInfo. The job comes from
	/// the main character for -1 or its own id, otherwise from the map's ghost table.
	/// </summary>
	public static EquipGemInfo GetEquipGemInfo(int position, int targetID)
	{
        if (targetID == -2 || position > 0)
            return new EquipGemInfo();

        int occu = -1;
        if (targetID == Global.mInterClient.mMainCharacter.mID || targetID == -1)
        {
            //主人物
            occu = Global.mInterClient.mMainCharacter.mJob;
        }
        else if (Global.mInterClient != null && Global.mInterClient.mMap != null &&
                 Global.mInterClient.mMap.mMiniGhosts.ContainsKey((uint) targetID))
        {
            //是玩家
            occu = Global.mInterClient.mMap.mMiniGhosts[(uint) targetID].mGhostJob;
        }

        // Unknown targets, neither the player nor a listed ghost, end here with an empty result.
        if (occu == -1)
            return new EquipGemInfo();

        // The key is built as job * 100 + |position|, the same as in the one-argument overload.
        return GetEquipGemInfo(occu * 100 + position * -1, targetID, true);
	}
	
	/// <summary>
	/// Main-character shortcut; e.g. job 3 and position -12 give key 312.
	/// </summary>
	public static EquipGemInfo GetEquipGemInfo(int position)
	{
		return GetEquipGemInfo(Global.mInterClient.mMainCharacter.mJob * 100 + position * -1, -1, true);
	} 
	
	/// <summary>
	/// Reads the cached gem dictionary of the chosen character. The ghost table is locked while it
	/// is read, and any missing entry yields a fresh empty EquipGemInfo rather than null.
	/// </summary>
	private static EquipGemInfo GetEquipGemInfo(int pos, int targetID, bool isPrivate)
	{
		if(targetID == Global.mInterClient.mMainCharacter.mID || targetID == -1) {
			if(Global.mInterClient.mMainCharacter.mEquipGemInfoDic.ContainsKey(pos))
				return Global.mInterClient.mMainCharacter.mEquipGemInfoDic[pos];
		}else{
			lock(Global.mInterClient.mMap.mMiniGhosts) {
				uint id = (uint)targetID;
				if(Global.mInterClient.mMap.mMiniGhosts.ContainsKey(id)) {
					InterGhost g = Global.mInterClient.mMap.mMiniGhosts[id];
					if(g.mEquipGemInfoDic.ContainsKey(pos))
						return g.mEquipGemInfoDic[pos];
				}
			}
		}
			
		return new EquipGemInfo();
	}
	
	/// <summary>
	/// An equip type counts here only if it is not magic equipment, a gem stone or a YuanShen item.
	/// </summary>
	public static bool IsHeroEquip(int typeID)
	{
		if (InterMsg.InterItemDef.IsEquip(typeID) && !InterMsg.InterItemDef.IsMagicEquipment(typeID) && !InterMsg.InterItemDef.IsGemStone(typeID) && !InterMsg.InterItemDef.IsYuanShenEquip(typeID))
		{
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Narrows IsHeroEquip further by excluding medal items and wind amulets.
	/// </summary>
	public static bool IsCanGemEquip(int typeID)
	{
		if (IsHeroEquip(typeID) && !InterMsg.InterItemDef.IsMedalItems(typeID) && !InterMsg.InterItemDef.isWindAmulet(typeID))
		{
			return true;
		}
		return false;
	}
	
	public static bool IsItemEquiping(InterItem it)
	{
		return IsItemEquiping(it.mPosition);
	}
	
	/// <summary>
	/// Negative positions mean worn; zero and above are storage.
	/// </summary>
	public static bool IsItemEquiping(int position)
	{
		return position < 0;
	}
	
	public static bool IsItemInBag(InterItem it)
	{
		return IsItemInBag(it.mPosition);
	}
	
	/// <summary>
	/// The upper bound comes from InterItemDef.BagSize(), so position 0 up to BagSize()-1 counts as
	/// bag.
	/// </summary>
	public static bool IsItemInBag(int position)
	{
		return position >= 0 && position < InterMsg.InterItemDef.BagSize();
	}
	
	/// <summary>
	/// Half-open ranges: 8000..8199 pet, 9000..9999 pet equipment, 6000..6099 spirit equipment.
	/// </summary>
	public static bool IsItemInPet(int position)
	{
		return position >= 8000 && position < 8200 ? true : false;
	}
	
	public static bool IsItemInPetEquip(int position)
	{
		return position >= 9000 && position < 10000 ? true : false;
	}
	
	public static bool IsItemInSpiritEquip(int position)
	{
		return position >= 6000 && position < 6100 ? true : false;
	}
	
	/// <summary>
	/// Single fixed worn slot codes: -28, -42 and -34.
	/// </summary>
	public static bool IsTalisman(int pos)
	{
		if (pos == -28) {
			return true;
		}
		return false;
	}
	
	public static bool IsCloak(int pos)
	{
		if (pos == -42) {
			return true;
		}
		return false;
	}
	
	public static bool IsShirt(int pos)
	{
		if (pos == -34) {
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// The bag ranges below are inclusive at both ends, so each one covers 121 positions, e.g.
	/// 10000..10120.
	/// </summary>
	public static bool IsInHorseEquipBag(int pos)
	{
		return pos >= 10000 && pos <= 10120 ? true : false;
	}
	
	public static bool IsInWingEquipBag(int pos)
	{
		return pos >= 11000 && pos <= 11120 ? true : false;
    }

    public static bool IsInFazhenEquipBag(int pos)
    {
        return pos >= 12000 && pos <= 12120 ? true : false;
    }

    public static bool IsInTraceEquipBag(int pos)
    {
        return pos >= 13000 && pos <= 13120 ? true : false;
    }

    public static bool IsInJadeEquipBag(int pos)
    {
        return pos >= 14000 && pos <= 14120 ? true : false;
    }

    public static bool IsInCloakEquipBag(int pos)
    {
        return pos >= 15000 && pos <= 15120 ? true : false;
    }

    public static bool IsInTrumpEquipBag(int pos)
    {
        return pos >= 16000 && pos <= 16120 ? true : false;
    }
	
	/// <summary>
	/// True if the position falls in any of the seven bag ranges from 10000 to 16120. The gaps
	/// between blocks, such as 10121..10999, match none.
	/// </summary>
	public static bool IsInFourSysEquipBag(int pos)
	{
        if (IsInHorseEquipBag(pos) ||
            IsInWingEquipBag(pos) ||
            IsInFazhenEquipBag(pos) ||
            IsInTraceEquipBag(pos) ||
            IsInJadeEquipBag(pos) ||
            IsInCloakEquipBag(pos) ||
            IsInTrumpEquipBag(pos)) {
            return true;
        }
        return false;
	}
	
	public static bool IsDressedInHorse(int pos)
	{
		for (int i=0; i<horseEquipPos.Length; i++) {
			if (pos == horseEquipPos[i]) {
				return true;
			}
		}
		return false;
	}
	
	public static bool IsDressedInWing(int pos)
	{
		for (int i=0; i<wingEquipPos.Length; i++) {
			if (pos == wingEquipPos[i]) {
				return true;
			}
		}
		return false;
    }

    public static bool IsDressedInFazhen(int pos)
    {
        for (int i = 0; i < fazhenEquipPos.Length; i++)
        {
            if (pos == fazhenEquipPos[i]) {
                return true;
            }
        }
        return false;
    }

    public static bool IsDressedInTrace(int pos)
    {
        for (int i = 0; i < traceEquipPos.Length; i++)
        {
            if (pos == traceEquipPos[i]) {
                return true;
            }
        }
        return false;
    }

    public static bool IsDressedInJade(int pos)
    {
        for (int i = 0; i < jadeEquipPos.Length; i++)
        {
            if (pos == jadeEquipPos[i]) {
                return true;
            }
        }
        return false;
    }

    public static bool IsDressedInCloak(int pos)
    {
        for (int i = 0; i < cloakEquipPos.Length; i++)
        {
            if (pos == cloakEquipPos[i]) {
                return true;
            }
        }
        return false;
    }

    public static bool IsDressedInTrump(int pos)
    {
        for (int i = 0; i < trumpEquipPos.Length; i++)
        {
            if (pos == trumpEquipPos[i]) {
                return true;
            }
        }
        return false;
    }
	
	/// <summary>
	/// Worn-side counterpart of IsInFourSysEquipBag; it tests membership in the seven slot arrays,
	/// excluding roleEquipPos.
	/// </summary>
	public static bool IsDressInFourSystemEquipPos(int pos)
	{
        if (IsDressedInHorse(pos) ||
            IsDressedInWing(pos) ||
            IsDressedInFazhen(pos) ||
            IsDressedInTrace(pos) ||
            IsDressedInJade(pos) ||
            IsDressedInCloak(pos) ||
            IsDressedInTrump(pos))
        {
            return true;
        }
        return false;
	}
	
	/// <summary>
	/// Without a client or main character, level and reborn level stay 0, so only items needing
	/// level 0 pass. Equip types must also meet _need_param against reborn level, while other items
	/// check level alone.
	/// </summary>
	public static bool IsEnoughLevelToEquip(InterItemDef itemDef)
	{
		int level = 0;
		int rebornLevel = 0;
		
		if(Global.mInterClient != null && Global.mInterClient.mMainCharacter != null)
		{
			level = Global.mInterClient.mMainCharacter.mLevel;
			rebornLevel = Global.mInterClient.mMainCharacter.mRebornLevel;
		}
		
		if(InterItemDef.IsEquip(itemDef._DB._item_id))
		{
			if(level >= itemDef._DB._need_level && rebornLevel >= itemDef._DB._need_param)
			{
				return true;
			}
		}
		else
		{
			if(level >= itemDef._DB._need_level)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Same rule as IsEnoughLevelToEquip, but it reads the raw DB record directly.
	/// </summary>
	public static bool IsEnoughLevelToAuction(itemdefDB itemDef)
	{
		int level = 0;
		int rebornLevel = 0;
		
		if(Global.mInterClient != null && Global.mInterClient.mMainCharacter != null)
		{
			level = Global.mInterClient.mMainCharacter.mLevel;
			rebornLevel = Global.mInterClient.mMainCharacter.mRebornLevel;
		}
		
		if(InterItemDef.IsEquip(itemDef._item_id))
		{
			if(level >= itemDef._need_level && rebornLevel >= itemDef._need_param)
			{
				return true;
			}
		}
		else
		{
			if(level >= itemDef._need_level)
			{
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Does nothing for a null sprite. Otherwise it resizes the sprite to a square of the given
	/// size and sets the sprite name from GetEffectColor.
	/// </summary>
	public static void SetItemQua(UISprite Qua, int quality, int size = 68)
	{
		if(Qua == null)
			return;
		
		string effectColorStr = GetEffectColor(quality);
		
		if(string.IsNullOrEmpty(effectColorStr))
			return;
		
		Qua.SetDimensions(size, size);
		Qua.spriteName = effectColorStr;
	}
	
	/// <summary>
	/// Qualities below 4 always hide the effect. Higher ones show it, switch to the shared
	/// item-effect atlas only when it differs, and restart the frame animation using the colour
	/// name plus "_" as the prefix.
	/// </summary>
	public static void SetItemEffect(UISprite ItemEffect, int quality)
	{
		if (ItemEffect == null)
		{
			return;
		}
		if (quality < 4)
		{
			GameObjectExpand.AFHide(ItemEffect.gameObject);
		}
		else
		{
			string effectColorStr = GetEffectColor(quality);
			if (string.IsNullOrEmpty(effectColorStr))
			{
				GameObjectExpand.AFHide(ItemEffect.gameObject);
			}
			else
			{
				GameObjectExpand.AFShow(ItemEffect.gameObject);
				if (ItemEffect.atlas != Global.uiMsgReceive.Res_ItemEffect)
				{
					ItemEffect.atlas = Global.uiMsgReceive.Res_ItemEffect;
				}
                ItemEffect.SetDimensions(79, 79);
				ItemEffect.GetComponent<AFFrameAnimation>().ChangeAnimation(effectColorStr + "_", 0, 11, 0.1f);
			}
		}
	}
	
	private string GetQualityEffectColor()
	{
		return "";
	}
	
	/// <summary>
	/// An empty or "0" colour removes all child objects, including any animation child. Otherwise
	/// it shows a sized background sprite and hands the animation over to AddQuaEffect.
	/// </summary>
	public static void AddItemEffect(UISprite ItemEffect, int quality, int wid = 68)
	{
		if(ItemEffect == null) return;
		
		string effectBg = GetEffectColor(quality);
		
		if(string.IsNullOrEmpty(effectBg) || effectBg.Equals("0"))
		{
			NGUITools.DestroyChildren(ItemEffect.transform);
			return;
		}
			
		GameObjectExpand.AFShow(ItemEffect.gameObject);
		ItemEffect.SetDimensions(wid, wid);
		ItemEffect.spriteName = effectBg;
		
		AddQuaEffect(ItemEffect, quality);
	}
	
	/// <summary>
	/// Keeps at most one animated child per parent by reusing the one with the fixed name. Below
	/// quality 4 every child is destroyed instead. Any exception is swallowed, so a failure leaves
	/// the icon without animation rather than breaking the caller.
	/// </summary>
	private static void AddQuaEffect(UISprite parent, int quality)
	{
		try
		{
	        string effectColorStr = GetEffectColor(quality);
	        
			AFFrameAnimation afframeAn = null;
			if (quality < 4) {
				foreach (Transform child in parent.transform) {
					UnityEngine.Object.Destroy (child.gameObject);
				}
				return;
			}

			string name = "(clone)qua_sprite";
			foreach (Transform child in parent.transform) {
				if (child.name == name) {
					afframeAn = child.GetComponent<AFFrameAnimation> ();
					break;
				}
			}

			// The first call creates the child at depth 400 with size 82x82, so it draws over the
			// background sprite.
			if (afframeAn == null) {
				GameObject childObj = new GameObject (name) {
					layer = parent.gameObject.layer,
					transform = {
						parent = parent.transform,
						localScale = Vector3.one,
						localPosition = Vector3.zero
					}
				};
				UISprite childSprite = childObj.AddComponent<UISprite>();
				childSprite.atlas = Global.uiMsgReceive.Res_ItemEffect;
				childSprite.depth = 400;
				childSprite.SetDimensions (82, 82);

				afframeAn = childObj.AddComponent<AFFrameAnimation> ();
				afframeAn.spriteList = new List<UISprite> ();
				afframeAn.spriteList.Add (childSprite);
			}

			afframeAn.ChangeAnimation(effectColorStr + "_", 0, 11, 0.1f);
		}
		catch
		{
		}
	}
    
	/// <summary>
	/// Parses the second-to-last character of the name and returns it minus one; e.g. "ab3x" gives
	/// 3, so the result is 2. If that character is not a digit, it returns 1. Strings shorter than
	/// two characters make Substring throw.
	/// </summary>
	public static int GetItemQuality(string EffectColorStr)
	{
		int quality = 0;
		if(int.TryParse(EffectColorStr.Substring(EffectColorStr.Length - 2, 1), out quality))
		{
			return quality - 1;
		}
		
		return 1;
	}
	
	/// <summary>
	/// Starts from the quality-0 background. Qualities 1 to 6 swap in their own background only
	/// while the matching DisplayMap flag is set, and 5 and 6 share the red flag. Example: quality
	/// 4 with mOrangeEffectFlag off keeps the quality-0 sprite.
	/// </summary>
	public static string GetEffectColor(int quality)
	{
        string EffectBg = GetQualityBgSprName(0);
        
		switch (quality) {
		case 1:
			if (DisplayMap.mBlueEffectFlag) {
				EffectBg = GetQualityBgSprName(quality);
            }
                break;
            case 2:
                if (DisplayMap.mPurpleEffectFlag) {
                    EffectBg = GetQualityBgSprName(quality);
                }
                break;
            case 3:
                if (DisplayMap.mGoldenEffectFlag) {
                    EffectBg = GetQualityBgSprName(quality);
                }
                break;
            case 4:
                if (DisplayMap.mOrangeEffectFlag) {
                    EffectBg = GetQualityBgSprName(quality);
                }
                break;
            case 5:
            case 6:
                if (DisplayMap.mRedEffectFlag) {
                    EffectBg = GetQualityBgSprName(quality);
                }
                break;
            default:
                break;
		}
		
		return EffectBg;
	}
	
	/// <summary>
	/// Plain lookup table; any type outside 1..6 maps to 0.
	/// </summary>
	public static int type2qua(int type)
	{
		switch(type)
		{
		case 1:
			return 1;
		case 2:
			return 3;
		case 3:
			return 1;
		case 4:
			return 5;
		case 5:
			return 5;
		case 6:
			return 3;
		default:
			return 0;
		}
	}
	
	public static Color GetLabelColor(int quality, bool light = false)
	{
		return ColorFormatHelper.GetRBGColorByQuality(quality, light, false);
	}
	
	public static string GetEffectItemLabelColor(int quality)
	{
		return ColorFormatHelper.GetItemHexColorByQuality(quality, false, false);
	}
	
	public static string GetEffectLabelColor(int quality)
	{
		return ColorFormatHelper.GetHexColorByQuality(quality, false, false);
	}
	
	/// <summary>
	/// Strips the square brackets and parses the rest as hex; e.g. "[FF8400]" becomes 0xFF8400 =
	/// 16745472. A config value that is not hex throws a FormatException.
	/// </summary>
	public static int GetEffectLabelColorInt(int quality)
	{
		string colorStr = Global.GetGlobalConfig("ITEM_NAME_COLOR_" + quality).Replace("[", "").Replace("]", "");
		return System.Convert.ToInt32("0x" + colorStr, 16);;
	}

    /// <summary>
    /// Moves the label left and adds a new star sprite under it on every call. Stars are picked in
    /// bands of ten upgrades whose upper end is inclusive. For example, 1..10 use index 0, 11..20
    /// index 1 and 50 index 4, and anything above 50 uses the last entry.
    /// </summary>
    public static void AddGradeStar(UILabel label, int upgrade)
    {
        if (label != null && upgrade > 0) {
            label.transform.localPosition = new Vector3(-24f, -1f);
            UISprite sprite = new GameObject("(clone)star") {
                layer = label.gameObject.layer,
                transform = { parent = label.transform }
            }.AddComponent<UISprite>();
            sprite.atlas = Global.uiMsgReceive.Res_ItemEffect;
            string[] spriteNames = new string[] { "xing2_huang", "xing2_lan", "xing2_zi", "xing2_cheng", "xing2_hong" };
            if (upgrade <= 50) {
                if (upgrade % 10 == 0) {
                    sprite.spriteName = spriteNames[(upgrade / 10) - 1];
                } else {
                    sprite.spriteName = spriteNames[upgrade / 10];
                }
            } else {
                sprite.spriteName = spriteNames[spriteNames.Length - 1];
            }
            sprite.pivot = UIWidget.Pivot.Left;
            sprite.MakePixelPerfect();
            sprite.depth = label.depth;
            sprite.transform.localPosition = new Vector3(0f, 2f);
        }
    }
	
	/// <summary>
	/// Same banding as AddGradeStar but returns an NGUI colour tag; upgrades of 0 or less return an
	/// empty string.
	/// </summary>
	public static string GetStarLabelColor(int upgrade)
	{
		string[] spriteNames = new string[] { "[FFFF00]", "[00B1FF]", "[F100FF]", "[FF8400]", "[FF0000]" };
        if (upgrade <= 0)
            return "";
        if (upgrade <= 50)
		{
			if (upgrade % 10 == 0)
			{
				return spriteNames[(upgrade / 10) - 1];
			}
			else
			{
				return spriteNames[upgrade / 10];
			}
		}
		else
		{
			return spriteNames[spriteNames.Length - 1];
		}
	}
	
	/// <summary>
	/// Bands of three levels: below 3, 3..5, 6..8, 9..11, and 12 or more. Negative levels fall into
	/// the first band.
	/// </summary>
	public static Color LevelLabelColor(int level)
	{
		if (level < 3) {
			return new Color (0f, 1f, 0f);
		} else if (level < 6) {
			return new Color (0f, 177f / 255f, 1f);
		} else if (level < 9) {
			return new Color (241f / 255f, 0f, 1f);
		} else if (level < 12) {
			return new Color (1f, 132f / 255f, 0f);
		} else {
			return new Color (1f, 0f, 0f);
		}
	}
	
	/// <summary>
	/// Called only when the id is present, so a missing id silently skips the callback.
	/// </summary>
	private static void HelpGetDesp(int typeID, GetDespCallBack callback, object param)
	{
		if (InterClient.mItemDesp2.ContainsKey (typeID)) {
			InterItemDef itemDef = InterClient.mItemDesp2 [typeID];
			SafeCallBack (callback, itemDef, param);
		}
	}

	private static void HelpGetDesp (string name, GetDespCallBack callback, object param)
	{
		InterItemDef itemDef = TryGetItemDef (name);
		if (itemDef != null) {
			SafeCallBack (callback, itemDef, param);
		}
	}

	/// <summary>
	/// Returns the first definition whose name matches exactly, in the dictionary's enumeration
	/// order. The comparison is case-sensitive, and null means no match.
	/// </summary>
	private static InterItemDef TryGetItemDef (string name)
	{
		using (Dictionary<int, InterItemDef>.ValueCollection.Enumerator enumerator = InterClient.mItemDesp2.Values.GetEnumerator ()) {
			while (enumerator.MoveNext ()) {
				InterItemDef current = enumerator.Current;
				if (current._DB._name.Equals (name)) {
					return current;
				}
			}
		}
		return null;
	}

	/// <summary>
	/// The callback runs only when it is non-null, its target is still alive and a Unity param has
	/// not been destroyed.
	/// </summary>
	private static void SafeCallBack (GetDespCallBack callback, InterItemDef itemDef, object param)
	{
		if (callback == null) {
			return;
		}
		if (!ShouldCallbackBeCalled (callback)) {
			return;
		}
		if (!ShouldParamNotBeDestroyed (param)) {
			return;
		}
		callback (itemDef, param);
	}

	/// <summary>
	/// Static methods need no target. For instance methods, Target.Equals(null) uses
	/// UnityEngine.Object's override, which also reports a destroyed component as null.
	/// </summary>
	private static bool ShouldCallbackBeCalled (GetDespCallBack callback)
	{
		if (callback.Method.IsStatic) {
			return true;
		}
		if (callback.Target != null && !callback.Target.Equals (null)) {
			return true;
		}
		
		return false;
	}

	/// <summary>
	/// Non-Unity params, including null, always pass. A Unity object fails when the overloaded ==
	/// reports it as null, which is true once it has been destroyed.
	/// </summary>
	private static bool ShouldParamNotBeDestroyed (object param)
	{
		if (param is UnityEngine.Object) {
			UnityEngine.Object @object = param as UnityEngine.Object;
			if (@object == null) {
				return false;
			}
			if (@object != null && object.Equals (@object, null)) {
				return false;
			}
		}
		return true;
	}
	
	/// <summary>
	/// A missing typeid makes the dictionary indexer throw, which is caught. A missing id and an
	/// empty tip both end with obj hidden, checked through Unity's implicit bool so a destroyed obj
	/// is skipped.
	/// </summary>
	public static void SetEquipType(GameObject obj, UILabel label, int typeid)
	{
		try{
			string name =  GetEquipType(InterClient.mItemDesp2[typeid]);
			if(!string.IsNullOrEmpty(name))
			{
				GameObjectExpand.AFShow(obj);
				label.text = name;
				return;
			}
		}catch{
		}
		if(obj)GameObjectExpand.AFHide(obj);
	}
	
	/// <summary>
	/// Any exception, such as a null def or _DB, yields an empty string.
	/// </summary>
	public static string GetEquipType(InterItemDef def)
	{
		try {
			return def._DB._left_tips;
		}
		catch {
			return "";
		}
	}

    /// <summary>
    /// Qualities 1 to 6 each have their own name; every other value, including 0, gets the default.
    /// </summary>
    public static string GetQualityBgSprName(int quality)
    {
        string resutlt = "";
        switch (quality)
        {
            case 1:
                resutlt = "img_wupinlan2";
                break;
            case 2:
                resutlt = "img_wupinlan3";
                break;
            case 3:
                resutlt = "img_wupinlan4";
                break;
            case 4:
                resutlt = "img_wupinlan5";
                break;
            case 5:
                resutlt = "img_wupinlan6";
                break;
            case 6:
                resutlt = "img_wupinlan7";
                break;
            default:
                resutlt = "img_wupinlan1";
                break;
        }
        return resutlt;
    }

    /// <summary>
    /// Only qualities 1 to 4 have a background; anything else returns an empty string.
    /// </summary>
    public static string GetQualityBg(int quality)
    {
        switch (quality)
        {
            case 1:
                return "img_sj_kpzxcd_lv";
            case 2:
                return "img_sj_kpzxcd_lan";
            case 3:
                return "img_sj_kpzxcd_huang";
            case 4:
                return "img_sj_kpzxcd_hong";
            default:
                return "";
        }
    }

    /// <summary>
    /// Returns [level, progress] from the upgrade view data, or [0, 0] when the position has no
    /// harden node.
    /// </summary>
    public static int[] GetEquipHardenLvAndProgress(int pos)
    {
        int[] arr = new int[2];
        if (ModelManager.Instance.Get<EquipUpgradeViewData>().hardenNodeDic.ContainsKey(pos))
        {
            var node = ModelManager.Instance.Get<EquipUpgradeViewData>().hardenNodeDic[pos];
            arr[0] = node.nLevel;
            arr[1] = node.nProgress;
        }
        return arr;
    }

    /// <summary>
    /// Same as GetEquipHardenLvAndProgress but reads the inspected player's nodes from Global.
    /// </summary>
    public static int[] GetOtherPlayerEquipHardenLvAndProgress(int pos)
    {
        int[] arr = new int[2];
        if (Global.otherPlayerHardenNodeDic.ContainsKey(pos))
        {
            var node = Global.otherPlayerHardenNodeDic[pos];
            arr[0] = node.nLevel;
            arr[1] = node.nProgress;
        }
        return arr;
    }

    /// <summary>
    /// Two stars per band: 0..2 give 0, 3..4 give 1, and so on up to 9..10 giving 4, and 11 or more
    /// give 5.
    /// </summary>
    public static int GetCapeAttrQualityByStar(int star)
    {
        if (star <= 2)
        {
            return 0;
        }
        else if (star >= 3 && star <= 4)
        {
            return 1;
        }
        else if (star >= 5 && star <= 6)
        {
            return 2;
        }
        else if (star >= 7 && star <= 8)
        {
            return 3;
        }
        else if (star >= 9 && star <= 10)
        {
            return 4;
        }
        return 5;
    }
}
