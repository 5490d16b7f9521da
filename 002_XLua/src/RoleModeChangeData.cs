/// <summary>
/// Shows a character in a pooled, rotatable UI 3D model. The model reloads when dispatch event 171
/// carries the tracked id (mSrcid), whether that id was set by OnEnable (main character when
/// isMain), by ShowModel or by the GetScrid setter, which only stores it without reloading.
/// ShowOtherPlayerModel builds the model straight from a ghost's own fields. showWing, showWeapon
/// and showDefault decide which pieces are loaded.
/// </summary>
public class RoleModeChangeData : UnityEngine.MonoBehaviour
{
	public int systemPanelUID;

	public int defaultPlayAni;

	public bool showWing = true;

	public bool showWeapon = true;

	public bool isMain = true;

	public bool showDefault;

	private uint mSrcid;

	private int cacheCloth;

	private int cacheWeapon;

	private int cacheWing;

	private UI3DModel ui3DModel;

	public uint GetScrid
	{
		get { return mSrcid; }
		set { mSrcid = value; }
	}

	private void Awake()
	{
		if (ui3DModel == null)
		{
			ui3DModel = UI3DModelMgr.Pool(gameObject);
			ui3DModel.SetRotateStatus(true);
		}
		AllaNor.MsgDispatch.AddListener(171, cNotifyPlayerChange);
	}

	private void OnEnable()
	{
		if (isMain && Global.mInterClient != null && Global.mInterClient.mMainCharacter != null)
		{
			mSrcid = Global.mInterClient.mMainCharacter.mID;
			cNotifyPlayerChange(mSrcid);
		}
	}

	private void OnDestroy()
	{
		AllaNor.MsgDispatch.RemoveListener(171, cNotifyPlayerChange);
	}

	public void ShowModel(uint id)
	{
		mSrcid = id;
		cNotifyPlayerChange(mSrcid);
	}

	private void cNotifyPlayerChange(object param)
	{
		// The event payload must be a boxed uint, otherwise the cast throws. Events for other ids
		// are ignored.
		uint id = (uint)param;
		if (id != mSrcid || ui3DModel == null)
		{
			return;
		}

		PlayerSculptParam sculpt = new PlayerSculptParam();
		// Job, gender, cloth, weapon and wing are always read from the main character, even when
		// id names someone else. Only the cloak and harden effect below depend on id.
		InterMsg.InterCharacter character = Global.mInterClient.mMainCharacter;
		sculpt.job = character.mJob;
		sculpt.gender = character.mGender;
		if (!showDefault)
		{
			cacheCloth = character.mCloth;
			sculpt.clothID = character.mCloth;
		}
		else
		{
			// Config format is "job;clothId|...". The first entry whose job matches sets the
			// cloth. If none matches, clothID keeps its default, and a non-numeric part makes
			// int.Parse throw.
			string config = Global.GetGlobalConfig("PLAYER_BASE_CLOTH_ID");
			if (!string.IsNullOrEmpty(config))
			{
				foreach (string entry in config.Split('|'))
				{
					string[] parts = entry.Split(';');
					if (parts.Length >= 2 && Global.mInterClient.mMainCharacter.mJob == int.Parse(parts[0]))
					{
						cacheCloth = int.Parse(parts[1]);
						sculpt.clothID = int.Parse(parts[1]);
						break;
					}
				}
			}
		}

		if (showWeapon)
		{
			cacheWeapon = character.mWeapon;
			sculpt.lWeaponID = character.mWeapon;
		}
		else
		{
			// With showWeapon off, -1000 is written here, whereas ShowOtherPlayerModel leaves the
			// field unset.
			sculpt.lWeaponID = -1000;
		}

		if (showWing)
		{
			cacheWing = character.GetAppearanceID(100);
			sculpt.wingID = character.GetAppearanceID(100);
		}

		sculpt.centerSprite = gameObject.GetComponent<UISprite>();
		sculpt.systemUId = systemPanelUID;
		sculpt.defaultAni = defaultPlayAni;

		// For other ids, mGhosts is searched by the id as a string, then mMiniGhosts by the uint.
		// A mini ghost gives a harden effect only when it is positive, and if neither map has the
		// id, cloak and harden stay default.
		if (id == Global.mInterClient.mMainCharacter.mID)
		{
			if (Global.mInterClient.mMainCharacter.mPlayerSystem.ContainsKey(3000))
			{
				sculpt.hardenSuitEffectId = Global.mInterClient.mMainCharacter.mPlayerSystem[3000];
			}
			sculpt.cloakId = Global.mInterClient.mMainCharacter.GetAppearanceID(2900);
		}
		else
		{
			InterMsg.InterGhost ghost = null;
			if (Global.mInterClient.mMap.mGhosts.TryGetValue(id.ToString(), out ghost))
			{
				sculpt.cloakId = ghost.GetAppearanceID(2900);
				if (ghost.mPlayerSystem.ContainsKey(3000))
				{
					sculpt.hardenSuitEffectId = ghost.mPlayerSystem[3000];
				}
			}
			else if (Global.mInterClient.mMap.mMiniGhosts.TryGetValue(id, out ghost))
			{
				sculpt.cloakId = ghost.GetAppearanceID(2900);
				if (ghost.hardenEffectId > 0)
				{
					sculpt.hardenSuitEffectId = ghost.hardenEffectId;
				}
			}
		}

		ui3DModel.LoadClothModel(sculpt);
	}

	public void ShowOtherPlayerModel(InterMsg.InterGhost ig)
	{
		// Pools the model here as well if it does not exist yet, and stops if pooling gives back
		// null.
		if (ui3DModel == null)
		{
			ui3DModel = UI3DModelMgr.Pool(gameObject);
			ui3DModel.SetRotateStatus(true);
		}
		if (ui3DModel == null)
		{
			return;
		}

		PlayerSculptParam sculpt = new PlayerSculptParam();
		sculpt.job = ig.mGhostJob;
		sculpt.gender = ig.mGhostGender;
		cacheCloth = ig.mCloth;
		sculpt.clothID = ig.mCloth;
		if (showWeapon)
		{
			cacheWeapon = ig.mWeapon;
			sculpt.lWeaponID = ig.mWeapon;
		}
		if (showWing)
		{
			cacheWing = ig.mWing;
			sculpt.wingID = ig.mWing;
		}
		sculpt.cloakId = ig.GetAppearanceID(2900);
		sculpt.centerSprite = gameObject.GetComponent<UISprite>();
		sculpt.systemUId = systemPanelUID;
		sculpt.defaultAni = defaultPlayAni;
		// A player-system entry 3000 takes priority, and hardenEffectId is only a fallback when it
		// is positive.
		if (ig.mPlayerSystem.ContainsKey(3000))
		{
			sculpt.hardenSuitEffectId = ig.mPlayerSystem[3000];
		}
		else if (ig.hardenEffectId > 0)
		{
			sculpt.hardenSuitEffectId = ig.hardenEffectId;
		}
		LoggerHelper.Debug("查看玩家==加载模型==数据==" + sculpt.job + "==" + sculpt.gender + "==" + sculpt.clothID + "==" + sculpt.wingID + "==" + showWing, null, false);
		ui3DModel.LoadClothModel(sculpt);
	}
}
