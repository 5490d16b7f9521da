/*
 * A settings view that holds UI references and forwards its lifecycle and UI callbacks to
 * DataCallLogic delegates. Awake loads "Setting3DEffectLogic", broadcasts itself under
 * "Setting3DEffectData_Awake", registers for message 219 and sends misc request 118. CommonLuaMsg
 * handles only window 2009 with talk id 18, showing or hiding four flag objects from the shield
 * settings it deserializes.
 */
using LogicLibrary;
using ProtoBuf;
using UnityEngine;

public class Setting3DEffectView : AFBaseData
{
    public GameObject privateChatFlag_go;
    public GameObject bangpaiFlag_go;
    public GameObject haoyouFlag_go;
    public GameObject zuduiFlag_go;

    public UISprite model_spr;
    public GameObject objGouMusic;
    public GameObject objGouSound;
    public UIProgressBar barMusic;
    public UIProgressBar barSound;
    public UIProgressBar barPeople;
	public UI3DModel ui3DModel;
    public UILabel PBplayer;
    public GameObject objGouEffect1;
    public GameObject objGouEffect2;
    public GameObject objGouEffect3;
    public GameObject objGouOtherSkillEffect;
    public GameObject objGouOtherPlayerEff;
    public GameObject objGouFlowerEff;
    public GameObject objGouOtherSuiCong;
	public GameObject objRaiseDragon;

	public GameObject objGouCamera1;
	public GameObject objGouCamera2;
	public GameObject objGouCamera3;

	/// <summary>
	/// These delegates are invoked without a null check, so each must be assigned by the time its
	/// callback runs, LogicStart by Start.
	/// </summary>
	public DataCallLogic LogicStart;

	public DataCallLogic LogicOnDestroy;

	public DataCallLogic LogicOnCheck;

	public DataCallLogic LogicOnMusicChange;

	public DataCallLogic LogicOnSoundChange;

	public DataCallLogic LogicOnPeopleChange;

	public DataCallLogic LogicOnReturnCharacter;

	public DataCallLogic LogicOnSwitchAccount;

	public DataCallLogic LogicOnReset;

    private void AddUIListeners()
    {
    }

    private void AddListeners()
    {
        AllaNor.MsgDispatch.AddListener(219, CommonLuaMsg);
    }

    private void RemoveListeners()
    {
        AllaNor.MsgDispatch.RemoveListener(219, CommonLuaMsg);
    }

    /// <summary>
    /// The param is cast to a dictionary with windowid, talkid and msg entries; other windows and
    /// talk ids are ignored. Node types 1 to 4 map to the team, friend, gang and private-chat
    /// flags. A status of 1 shows the flag and any other status hides it, and other types leave the
    /// flags unchanged.
    /// </summary>
    private void CommonLuaMsg(object param)
    {
        var tmpDict = (System.Collections.Generic.Dictionary<object, object>)param;
        if ((int)tmpDict["windowid"] == 2009)
        {
            var tmpTalkId = (int)tmpDict["talkid"];
            var tmpMs = (System.IO.Stream)tmpDict["msg"];
            if (tmpTalkId == 18)
            {
                var tmpData = Global.ProtoDeserialize<Misc.S_C_SystemShieldSetting>(tmpMs);
                for (int i = 0; i < tmpData.list.Count; i++)
                {
                    var tmpNode = tmpData.list[i];
                    switch (tmpNode.nType)
                    {
                        case 1:
                            zuduiFlag_go.SetActive(tmpNode.nStatus == 1);
                            break;
                        case 2:
                            haoyouFlag_go.SetActive(tmpNode.nStatus == 1);
                            break;
                        case 3:
                            bangpaiFlag_go.SetActive(tmpNode.nStatus == 1);
                            break;
                        case 4:
                            privateChatFlag_go.SetActive(tmpNode.nStatus == 1);
                            break;
                    }
                }
            }
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    void Awake()
    {
        LoadLogic("Setting3DEffectLogic");
        // Sends the view itself as the message payload with the flag true, after LoadLogic has
        // run.
        AllaNor.MsgDispatch.SendMsg("Setting3DEffectData_Awake", this,true);
        AddUIListeners();
        // The message 219 listener is added before request 118 is sent, so any 219 message that
        // follows the request reaches CommonLuaMsg.
        AddListeners();
        Global.mInterClient.LuaMsg("misc", 118, "");
    }

    void Start()
    {
		LogicStart.Invoke(null);
	}

    void OnDestroy()
    {
		// The logic callback runs before the listeners are removed.
		LogicOnDestroy.Invoke(null);

		RemoveListeners();
    }
	public void OnCheck(string msg)
	{
        LogicOnCheck.Invoke(msg);
	}

	public void OnMusicChange()
	{
        LogicOnMusicChange.Invoke(null);

	}

	public void OnSoundChange()
	{
        LogicOnSoundChange.Invoke(null);

	}

	public void OnPeopleChange()
	{
        LogicOnPeopleChange.Invoke(null);
    }
	
	public void OnReturnCharacter()
	{
        LogicOnReturnCharacter.Invoke(null);
    }

	public void OnSwitchAccount()
	{
        LogicOnSwitchAccount.Invoke(null);
	}

	public void OnReset()
	{
        // The other forwarders pass null or the check message, but this one passes true.
        LogicOnReset.Invoke(true);
	}
}
