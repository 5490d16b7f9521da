/*
 * Drives one player slot: SetData stores the panel and a display type, hiding the head and name
 * and showing the title. GetServerData then fills the slot from a sign-up record, choosing a head
 * sprite by job and replacing the title with the shortened name.
 */
using System.Collections.Generic;
using PeakednessFight;
using UnityEngine;

public class DianFengItemData : MonoBehaviour
{
	public UILabel mName;

	public UISprite mTitle;

	public UISprite mTouXiang;

	private int mjob;

	private DianFengPanelData mTarget;
	private int mType;

	private Dictionary<int, string> headDic = new Dictionary<int, string>
	{
		{ 100, "tx2" },
		{ 101, "tx1" },
		{ 102, "tx3" },
		{ 103, "tx4" }
	};

	public void GetServerData(sSignUpPlayerInfo PlayerInfo)
	{
		if (PlayerInfo == null)
		{
			return;
		}
		mjob = PlayerInfo.nJob;
		// A job outside 100 to 103 leaves the head hidden and keeps its previous sprite.
		if (headDic.ContainsKey(mjob))
		{
			GameObjectExpand.AFShow(mTouXiang.gameObject);
			if (mType == 0)
			{
				// Type 0 adds "_b", so job 101 gives "tx1_b". mType comes from SetData.
				mTouXiang.spriteName = headDic[mjob] + "_b";
			}
			else
			{
				mTouXiang.spriteName = headDic[mjob];
			}
		}
		mTouXiang.MakePixelPerfect();
		GameObjectExpand.AFHide(mTitle.gameObject);
		StopAllCoroutines();
		GameObjectExpand.AFShow(mName.gameObject);
		mName.text = StringHelper.GetShortName(PlayerInfo.strName);
	}

	public void SetData(DianFengPanelData target, int type)
	{
		mTarget = target;
		mType = type;
		GameObjectExpand.AFHide(mTouXiang.gameObject);
		GameObjectExpand.AFHide(mName.gameObject);
		GameObjectExpand.AFShow(mTitle.gameObject);
	}
}
