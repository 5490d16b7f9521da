/*
 * Holds the widget references for a boss head bar and a player head bar. The behaviour lives in a
 * hot-loaded object, "LogicLibrary.BossHeadControllerLogic", which Awake creates. Awake and
 * OnDisable send messages carrying this view, so the logic can drive the public fields. InitData
 * with a ghost forwards it. A null ghost or the int overload only clears the animation flag.
 * UpdateBossBlood posts a refresh message every 0.3 seconds until the coroutine stops. Nothing in
 * this class starts it.
 */
using System.Collections;
using InterMsg;
using UnityEngine;
using AllaNor;

public class BossHeadControllerView : MonoBehaviour
{
	//玩家阵营
	public UISprite playerCamp_spr;

	public GameObject gotoGodEquip_go;

	public UILabel playerBloodNum_lbl;

	public GameObject godPowerBossTips_go;

	public UIButton gotoGodEquip_btn;

	public UILabel godPowerBossTips_lbl;

	public GameObject ownerMsg_go;

	public UILabel ownerName_lbl;

	public UILabel owner_lbl;

	public GameObject obj_BossPanel;

	public GameObject obj_PlayerPanel;

	public UISprite m_bossHeadIcon;

	public UITexture m_bossHeadIconTex;

	public UILabel m_bossNameLab;

	public UILabel m_bossNameLevel;

	public UILabel m_bossLevelLab;

	public UISprite m_curBloodSpr;

	public UISprite m_nextBloodSpr;

	public TweenFill m_hpTF;

	public UILabel m_hpNum;

	public bool mBossHead_IsDoingAnim;

	public UISprite sprite_PlayerHead;

	public UISprite sprite_PlayerHeadBg;

	public UITexture sprite_PlayerHeadBgTex;

	public UILabel label_level;

	public UILabel label_name;

	public UISprite sprite_curBlood;

	public TweenFill player_HpTF;

	public void GotoGodEquipClick()
	{
		SystemOpenUtil.OpenPanel(2213, null);
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}

	private void Awake()
	{
		HotInterface.InitObject("LogicLibrary.BossHeadControllerLogic");

        MsgDispatch.SendMsg("BossHeadControllerLogic_Awake", this, true);
	}

	private void OnDisable()
	{
		MsgDispatch.SendMsg("BossHeadControllerLogic_OnDisable", this, true);
	}

	private void OnDestroy()
	{
		// Unlike Awake and OnDisable, the destroy message carries null instead of this view.
		MsgDispatch.SendMsg("BossHeadControllerLogic_Destroy", null, true);
	}

	public void InitData(InterMsg.InterGhost param)
	{
		if(param != null)
			MsgDispatch.SendMsg("BossHeadControllerLogic_InitData", param, false);
		else
		{
            // Inverting a true flag sets it to false, the same result as the int overload.
            if (mBossHead_IsDoingAnim)
                mBossHead_IsDoingAnim = !mBossHead_IsDoingAnim;
        }
	}

	public void InitData(int param)
	{
        if (mBossHead_IsDoingAnim)
            mBossHead_IsDoingAnim = false;
	}

	public IEnumerator UpdateBossBlood()
	{
		// The loop never ends by itself. Unity stops it when the coroutine is stopped, the
		// GameObject is deactivated or the component is destroyed.
		while (true)
		{
			yield return new WaitForSeconds(0.3f);
			MsgDispatch.SendMsg("BossHeadControllerLogic_UpdateBossBlood", null, false);
		}
	}

	private void ShowPlayerMsg()
	{
		MsgDispatch.SendMsg("BossHeadControllerLogic_ShowPlayerMsg", null, false);
	}
}
