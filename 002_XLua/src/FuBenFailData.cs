/*
 * Shows a dungeon-failure panel. Init unpacks a result dictionary, fills the star sprites, shows
 * or hides the retry button and starts a countdown that closes the panel when it reaches zero.
 * Awake plays a sound, moves the panel to the foreground layer after a short delay and runs the
 * title reveal. The button handlers either close the panel or re-enter the dungeon through the
 * experience logic, using the type and config ids that Init saved.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using LogicLibrary;
using UnityEngine;
using AllaNor;

public class FuBenFailData : CustomBehavior
{
    public UISprite title_spr;

    public GameObject star_go;

    public UILabel tile_lbl;

    public UITexture mask_tex;

    public UIButton gotoBeStrong_btn;

    public UILabel gotoBeStrong_lbl;

    public UIButton leaveButton_btn;
    public UILabel leave_lbl;

    public UILabel challengeAgain_lbl;

    public UIGrid buttonGrid_grid;
    public UIButton challengeAgainButton_btn;

    public GameObject mContent;

    public UILabel mMoveTime;

    public UISprite[] mStars;

    private LogicLibrary.ExperiencePanelLogic logic;

    private int typeId;

    private int configId;

    public const string panelName = "fubenfail";

    public void GotoBeStrongClick()
	{
		SystemOpenUtil.enterOpenUIID = 1295;
		Close();
	}

	private IEnumerator DoAnim()
	{
		title_spr.fillAmount = 0f;
		yield return WaitForSecondsCache.WaitForSeconds_03;
		// The reveal runs only while the mask texture is less than half filled; otherwise the
		// title stays at zero fill and this coroutine never shows the button grid.
		if (mask_tex.fillAmount < 0.5f)
		{
			DOTween.To(() => title_spr.fillAmount, delegate(float _x)
				{
					title_spr.fillAmount = _x;
				}, 1f, 0.6f).OnComplete(delegate
				{
					// Nested in OnComplete so the label widens to 640 only after the title has
					// filled, and the buttons appear last.
					DOTween.To(() => tile_lbl.width, delegate(int _x)
					{
						tile_lbl.width = _x;
					}, 640, 0.5f).OnComplete(delegate
					{
						GameObjectExpand.AFShow(buttonGrid_grid.gameObject);
						buttonGrid_grid.Reposition();
					});
				});
		}
	}

	public void LeaveButtonClick()
	{
		Close();
	}

	public void ChallengeAgainButtonClick()
	{
		// Normal experience copies re-enter with a fixed second argument of 1, and other copies
		// with the stored configId; both ids stay 0 if Init found no matching keys.
		if (logic.CheckIsNormalExperience(typeId))
		{
			logic.EnterCopy(typeId, 1);
		}
		else
		{
			logic.EnterOldCopy(typeId, configId);
		}
		// Closes by panel name directly, so the Fly call and storyline flag that Close sets are
		// not applied on this path.
		UIManager.GetInstance().Close("fubenfail");
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}

	private void Awake()
	{
		MsgDispatch.SendMsg(LocalMsgType.PLAY_SOUND, "fbfailure");
		StartCoroutine(SetLayer());
		StartCoroutine(DoAnim());
	}

	private void OnDestroy()
	{
	}

	private IEnumerator SetLayer()
	{
		yield return WaitForSecondsCache.WaitForSeconds_005;
		UIManager.GetInstance().ChangeSpecificLayer(gameObject, UIManager.UILayerType.Foreground);
	}

	public override void Init(object param)
	{
		if (logic == null)
		{
			logic = ModelManager.Instance.Get<LogicLibrary.ExperiencePanelLogic>();
		}
		// param must be a Dictionary<string, object> with an int "time" entry; the casts and
		// lookup throw otherwise.
		Dictionary<string, object> dictionary = (Dictionary<string, object>)param;
		MsgDispatch.SendMsg("hook", false);
		int seconds = (int)dictionary["time"];
		if (dictionary.ContainsKey("nCopyTypeID"))
		{
			typeId = (int)dictionary["nCopyTypeID"];
		}
		if (dictionary.ContainsKey("nCopyID"))
		{
			configId = (int)dictionary["nCopyID"];
		}
		if (dictionary.ContainsKey("star"))
		{
			star_go.AFShow();
			int stars = (int)dictionary["star"];
			// For example, star = 2 with three sprites lights sprites 0 and 1 and darkens sprite
			// 2.
			for (int i = 0; i < mStars.Length; i++)
			{
				mStars[i].gameObject.AFShow();
				if (i < stars)
				{
					mStars[i].spriteName = "img_scxx1";
				}
				else
				{
					mStars[i].spriteName = "img_heisexx1";
				}
			}
		}
		else
		{
			star_go.AFHide();
		}
		SetButtons();
		StartCoroutine(MoveTimeDown(seconds));
	}

	private void SetButtons()
	{
		if (logic.FailNeedAgain(typeId))
		{
			challengeAgainButton_btn.gameObject.AFShow();
		}
		else
		{
			challengeAgainButton_btn.gameObject.AFHide();
		}
		// Asks the grid to lay out again after the retry button's visibility changes.
		buttonGrid_grid.repositionNow = true;
	}

	public void Close()
	{
		Global.mInterClient.Fly("any", 0f, 0f, 1, "");
		StorylineManager.CanOpenLeaveStoryline = true;
		UIManager.GetInstance().Close("fubenfail");
	}

	private IEnumerator MoveTimeDown(int MoveDownTime)
	{
		// Shows the remaining seconds once per second; a starting time of zero or less closes the
		// panel at once.
		while (MoveDownTime > 0)
		{
			mMoveTime.text = Global.GetTip("U_L_P_D_11774", MoveDownTime);
			yield return new WaitForSeconds(1f);
			MoveDownTime--;
		}
		Close();
	}
}
