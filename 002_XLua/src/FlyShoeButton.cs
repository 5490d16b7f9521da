/*
 * Shows a fly button for travel to the last found map target, and handles its click. The label
 * reads "VIP" while VIP time remains, and otherwise shows a count from CountShoeNum. With no VIP
 * time and no counted items, a click opens a shop. Otherwise the click plays an effect and, half a
 * second later, calls the client's Fly and destroys the button. A per-character PlayerPrefs
 * counter shows the tips on the first three showings.
 */
using UnityEngine;
using System.Collections.Generic;
using AllaNor;

public class FlyShoeButton : MonoBehaviour
{
	/// <summary>
	/// Set in Awake, so it points to the most recently awakened button.
	/// </summary>
	public static FlyShoeButton Instance;
	public GameObject FirstThreeTips;
	public UILabel mFlyShoeNum;

	// Use this for initialization
	void Awake ()
	{
		Instance = this;
		this.FirstThreeTips.AFHide ();
	}
	
	public void ShowFlyButton()
	{
		if (Global.mInterClient == null || DisplayMap.mTarget == null || !DisplayMap.CouldUseFeiXie)
		{
			return;
		}
		if(VIPData.VIPTIME > 0)
		{
			this.mFlyShoeNum.applyGradient = true;
			this.mFlyShoeNum.text = "VIP";
		}
		else
		{
			this.mFlyShoeNum.applyGradient = false;
			this.mFlyShoeNum.text = "x"+CountShoeNum();
		}
		string mKey = Global.mInterClient.mMainCharacter.mName  + "FlyShoe";
		// First call stores 1, and stored values 1 and 2 are raised to 2 and 3, so the tips show
		// on three calls and stay hidden after that.
		if(PlayerPrefs.HasKey(mKey))
		{
			int num = PlayerPrefs.GetInt(mKey);
			if(num<3)
			{
				this.FirstThreeTips.AFShow();
				num++;
				PlayerPrefs.SetInt(mKey,num);
			}
			else
			{
				this.FirstThreeTips.AFHide();
			}
		}
		else
		{
			PlayerPrefs.SetInt(mKey,1);
			this.FirstThreeTips.AFShow();
		}
		this.gameObject.AFShow();
	}
	
	public void HideFlyButton()
	{
		DisplayMap.mFlyToFight = false;
		this.gameObject.AFHide();
	}
	
	public void Click_FlyButton()
	{
		if(VIPData.VIPTIME <= 0 && CountShoeNum()<=0)
		{
			MsgDispatch.SendMsg(GameEvent.EVENT_ENTER_CITY_COMMON_SHOP, 2, false);
		}
		else
		{
			// Flying is skipped with an alert when the target map is already the current map.
			if(!DisplayMap.mLastFindMap.Equals(Global.mInterClient.mMap.mMap_ID))
			{
				DisplayMap.mTarget.StopAutoGotoLogic();
				PlayFlyEffect();
				// The delay lets the effect start before Fly destroys this object.
				this.Invoke("Fly", 0.5f);
			}
			else
			{
				Global.Alert(Global.GetTip("F_S_B_11439"),false);
			}
		}
		// Runs on every branch, so each click clears mFlyToFight.
		HideFlyButton();
	}
	
	void Fly()
	{
		if (Global.mInterClient != null)
		{
			Global.mInterClient.Fly(DisplayMap.mLastFindMap, DisplayMap.mLastFindMapX, DisplayMap.mLastFindMapY,1,DisplayMap.mLastFindTargetName,0);
			Destroy(this.gameObject);
		}
	}
	
	void PlayFlyEffect()
	{
		if (DisplayMap.mTarget == null)
		{
			return;
		}
		Dictionary<object, object> dictionary = new Dictionary<object, object>();
		dictionary["skill_name"] = "skill406";
		dictionary["skill_type"] = SkillType.ST_FLY;
		dictionary["paramID"] = DisplayMap.mTarget.mParam;
		dictionary["resID"] = 0;
		dictionary["ownerID"] = DisplayMap.mTarget.mParam;
		// The Z coordinate is sent as paramY, giving a ground-plane position.
		dictionary["paramX"] = DisplayMap.mTarget.GetTransformX();
		dictionary["paramY"] = DisplayMap.mTarget.GetTransformZ();
		dictionary["local"] = true;
		MsgDispatch.SendMsg(GameEvent.MODEL_PLAY_MODEL, dictionary, false);
		MsgDispatch.SendMsg(GameEvent.GAMEEVENT_PLAYSOUND,"fly" ,true);
	}
	
	int CountShoeNum()
	{
		int result = 0;
		lock(Global.mInterClient.mMainCharacter.mItems)
		{
			// Only slots 0 to 48 are checked, and mZipNum is summed for items whose type id is
			// 19067.
			for(int i=0;i<49;i++)
			{
				if(Global.mInterClient.mMainCharacter.mItems.ContainsKey(i))
				{
					InterMsg.InterItem mItem = (InterMsg.InterItem)Global.mInterClient.mMainCharacter.mItems[i];
					if(mItem.mTypeID == 19067)
					{
						result += mItem.mZipNum;
					}
				}
			}
		}
		return result;
	}
}
