/*
 * Hands every lifecycle step of the tips panel (Init, Awake, Start, OnDestroy) to MsgDispatch
 * messages, passing itself, so logic outside this class drives the labels. Awake first creates the
 * named logic object through HotInterface, before any message is sent.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using DG.Tweening;

public class ActivateTipsData:CustomBehavior
{
	public UILabel NameLabel;
	public UITexture SkillTex;

	public ChatMessage _ChatMessage;

	object typeObj;

	public override void Init(System.Object param)
	{
		var maps = new Dictionary<string,object>();
		maps.Add ("this", this);
		maps.Add ("param", param);
		MsgDispatch.SendMsg("activateTips_AFUIInit", maps);
	}

	void Awake()
	{
		typeObj = HotInterface.InitObject("LogicLibrary.ActivateTipsLogic");
		MsgDispatch.SendMsg("activateTips_Awake", this);
	}

	void OnDestroy()
	{
		MsgDispatch.SendMsg("activateTips_OnDestroy", this);
	}

    void Start()
    {
        MsgDispatch.SendMsg("activateTips_Start", this);
    }

}
