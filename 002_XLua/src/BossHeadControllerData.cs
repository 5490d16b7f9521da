/*
 * Holds the boss and player head-bar widgets and forwards its lifecycle and update events as named
 * MsgDispatch messages. Awake sends the component itself, so the handler that receives it can
 * reach the public fields below. The only state changed here is mBossHead_IsDoingAnim, which both
 * InitData overloads reset.
 */
using UnityEngine;
using InterMsg;
using LitJson;
using System.Collections;
using AllaNor;

public class BossHeadControllerData : MonoBehaviour
{

    public void GotoGodEquipClick() {
        SystemOpenUtil.OpenPanel(2213,null,false,null,0);
    }
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #region UGUI绑定字段
    public GameObject godPowerBossTips_go;
    public UIButton gotoGodEquip_btn;
    public UILabel godPowerBossTips_lbl;
    public GameObject ownerMsg_go;
    public UILabel ownerName_lbl;
    public UILabel owner_lbl;

    public GameObject obj_BossPanel;
    public GameObject obj_PlayerPanel;
    public UISprite m_bossHeadIcon;
    public UILabel m_bossNameLab;
    public UILabel m_bossNameLevel;
    public UILabel m_bossLevelLab;
    public UISprite m_bossLevelSpr;
    public UISprite m_curBloodSpr;
    public UISprite m_nextBloodSpr;
    public TweenFill m_hpTF;
    public UILabel m_hpNum;
    public bool mBossHead_IsDoingAnim;

    public UISprite sprite_levelBg;
    public UISprite sprite_PlayerHead;
    public UISprite sprite_PlayerHeadBg;
    public UILabel label_level;
    public UILabel label_name;
    public UISprite sprite_curBlood;
    public TweenFill player_HpTF;
    #endregion
    #region 生命周期

    private void Awake()
    {
        HotInterface.InitObject("LogicLibrary.BossHeadControllerLogic");
        // The component itself is the payload, which is how the widget fields below reach the
        // message handler.
        MsgDispatch.SendMsg("BossHeadControllerLogic_Awake", this, true);
    }

    private void OnDisable()
    {
        // Stopping every coroutine ends any running UpdateBossBlood loop, which never exits on its
        // own.
        StopAllCoroutines();
    }

    private void OnDestroy()
    {
        MsgDispatch.SendMsg("BossHeadControllerLogic_Destroy", null, true);
    }
    #endregion

    #region 接口方法定义

    /// <summary>
    /// A non-null ghost is forwarded for display; null only clears the animation flag so the bar
    /// can be activated again.
    /// </summary>
    public void InitData(InterMsg.InterGhost param) {
        if (param!=null)
            MsgDispatch.SendMsg("BossHeadControllerLogic_InitData", param, false);
        else
        {
            //怪物死亡清空数据时候需要将血条加载状态为假 否则无法激活该血条
            if(mBossHead_IsDoingAnim)
                mBossHead_IsDoingAnim = !mBossHead_IsDoingAnim;
        }
    }

    /// <summary>
    /// The int value is ignored; any call just clears the animation flag, the same as the null case
    /// above.
    /// </summary>
    public void InitData(int param)
    {
        if (mBossHead_IsDoingAnim)
        {
            mBossHead_IsDoingAnim = false;
        }
    }
    
        
	/// <summary>
	/// Has to be started with StartCoroutine. It then sends one update message every 0.3 seconds,
	/// about three per second, until it is stopped, for example by OnDisable.
	/// </summary>
	public IEnumerator UpdateBossBlood()
	{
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
    #endregion
	//怪物头部dt
}
