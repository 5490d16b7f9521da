/*
 * Builds the main HUD when the panel wakes. It first positions the anchors, then instantiates HUD
 * prefabs under the anchor transforms. The parts are wired into Global.uiMsgReceive,
 * gamePanelController and two ControllerShowUIs entries, filling their NeedControlShowTf slots by
 * fixed index. InterfacePCsdk.PCSdkType picks touch or PC variants: a joystick is made only when
 * it is None, and otherwise the chat and bottom-right controller prefabs switch to their PC
 * versions.
 */
using GamePCSDK;
using System;
using System.Collections.Generic;
using AllaNor;
using static GarteRel.StaticData;
using UnityEngine;

public class MainPanel : MonoBehaviour
{
	public static MainPanel _instance
	{
		get
		{
			// Returns the panel that Awake registered; if there is none, it creates a GameObject
			// with a new MainPanel.
			if (MainPanel.instance == null)
			{
				MainPanel.instance = new GameObject("MainPanel").AddComponent<MainPanel>();
			}
			return MainPanel.instance;
		}
	}

	private void Awake()
	{
		// Set first so that _instance, if called during the setup below, returns this panel.
		MainPanel.instance = this;
		// Passing true includes inactive children; only anchors already in this hierarchy are
		// positioned, before any prefab is added.
		foreach (AFAnchor afanchor in base.transform.GetComponentsInChildren<AFAnchor>(true))
		{
			afanchor.InitPosition(null);
		}
		GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.leftTopControllerPrefab, this.topLeftPanel);
		Global.uiMsgReceive._DisplayGround._LeftTopController = gameObject.GetComponent<LeftTopControllerView>();
		Global.uiMsgReceive._MiniTaskController = gameObject.GetComponentInChildren<MiniTaskControllerData>(true);
		// Slot indices are fixed: entry 0 uses slots 0 to 8 and entry 1 uses 0 to 6. Both
		// NeedControlShowTf collections must already be that long, or these writes throw.
		this.controllerShowUIFun.ControllerShowUIs[0].NeedControlShowTf[1] = gameObject;
		this.controllerShowUIFun.ControllerShowUIs[1].NeedControlShowTf[1] = gameObject;
		GameObject gameObject2 = UnityEngine.Object.Instantiate<GameObject>(this.activityTipPrefab, this.topLeftPanel);
		GameObject gameObject3 = UnityEngine.Object.Instantiate<GameObject>(this.miniTeamTipPrefab, this.topLeftPanel);
		this.controllerShowUIFun.ControllerShowUIs[0].NeedControlShowTf[5] = gameObject2;
		this.controllerShowUIFun.ControllerShowUIs[0].NeedControlShowTf[6] = gameObject3;
		this.controllerShowUIFun.ControllerShowUIs[1].NeedControlShowTf[5] = gameObject2;
		this.controllerShowUIFun.ControllerShowUIs[1].NeedControlShowTf[6] = gameObject3;
		// Transform.Find returns null for a missing child, so BOOSSPK and campWarCountTime must
		// match the prefab's child names or the accesses below throw.
		GameObject gameObject4 = UnityEngine.Object.Instantiate<GameObject>(this.topAnchorPrefab, this.topPanel);
		this.gamePanelController.mTopTips = gameObject4.GetComponentInChildren<TopTips>(true);
		this.gamePanelController.BOSSPK = gameObject4.transform.Find("BOOSSPK").gameObject;
		this.gamePanelController.campWarCountTime_lbl = gameObject4.transform.Find("campWarCountTime").GetComponent<UILabel>();
		Global.uiMsgReceive.littleMap = UnityEngine.Object.Instantiate<GameObject>(this.littleMapPrefab, this.topRightPanel).GetComponent<LittleMapData>();
		GameObject gameObject5 = Global.uiMsgReceive.littleMap.transform.Find("SlideOut").gameObject;
		this.controllerShowUIFun.ControllerShowUIs[0].NeedControlShowTf[0] = gameObject5;
		this.controllerShowUIFun.ControllerShowUIs[1].NeedControlShowTf[0] = gameObject5;
		// Without a PC SDK a joystick fills slot 7 of entry 0; otherwise slot 7 is set to null,
		// which clears anything assigned there.
		if (GamePCSDK.InterfacePCsdk.PCSdkType == InterfacePCsdk.PCSdkTypeEnum.None)
		{
			GameObject gameObject6 = UnityEngine.Object.Instantiate<GameObject>(this.joystickOffsetPrefab, this.bottomLeftPanel);
			this.gamePanelController.Joystick = gameObject6.GetComponentInChildren<UIJoystickView>(true);
			this.controllerShowUIFun.ControllerShowUIs[0].NeedControlShowTf[7] = gameObject6;
		}
		else
		{
			this.controllerShowUIFun.ControllerShowUIs[0].NeedControlShowTf[7] = null;
		}
		GameObject gameObject7 = UnityEngine.Object.Instantiate<GameObject>(this.plantLoadingPrefab, this.bottomPanel);
		Global.uiMsgReceive.mPlantLoad = gameObject7.GetComponent<ToolsPlantLoader>();
		UnityEngine.Object.Instantiate<GameObject>(this.expControllerPrefab, this.bottomPanel);
		// The chat prefab and the root path change together. On PC the table path becomes
		// BottomLeft/ChatButton/MessPanel/Table instead of ChatButton/MessPanel/Table.
		GameObject original = this.littleChatPrefab;
		string name = "ChatButton";
		if (GamePCSDK.InterfacePCsdk.PCSdkType != InterfacePCsdk.PCSdkTypeEnum.None)
		{
			original = this.littleChatPrefabPC;
			name = "BottomLeft/ChatButton";
		}
		GameObject gameObject8 = UnityEngine.Object.Instantiate<GameObject>(original, this.bottomPanel);
		Global.uiMsgReceive.littleChatPanel = gameObject8;
		Global.uiMsgReceive.mainPanelIconNotify = gameObject8.GetComponent<MainPanelIconNotify>();
		// AddRange appends chat texts, inactive ones included, after any entries already in the
		// list.
		Global.uiMsgReceive._ChatMessage.ChatTextList.AddRange(gameObject8.GetComponentsInChildren<ChatMessageChatText>(true));
		Global.uiMsgReceive._ChatMessage.ChatButton = gameObject8.transform.Find(name).gameObject;
		Global.uiMsgReceive._ChatMessage.MessPanel = gameObject8.transform.Find(name + "/MessPanel").GetComponent<UIPanel>();
		Global.uiMsgReceive._ChatMessage.mMessTable = gameObject8.transform.Find(name + "/MessPanel/Table").GetComponent<UITable>();
		this.controllerShowUIFun.ControllerShowUIs[0].NeedControlShowTf[3] = gameObject8;
		this.controllerShowUIFun.ControllerShowUIs[1].NeedControlShowTf[3] = gameObject8;
		UnityEngine.Object.Instantiate<GameObject>(this.dressEquipTipPrefab, this.bottomRightPanel);
		this.gamePanelController.expPanel = UnityEngine.Object.Instantiate<GameObject>(this.expPanelPrefab, this.bottomRightPanel).transform;
		UnityEngine.Object.Instantiate<GameObject>(this.fpsPrefab, this.bottomRightPanel);
		// The bottom-right controller fills slot 8 of entry 0 only, while its buttonWidt and
		// BecomeStrongButton children fill slots 2 and 4 of both entries.
		GameObject original2 = this.downControllerPrefab;
		if (GamePCSDK.InterfacePCsdk.PCSdkType != InterfacePCsdk.PCSdkTypeEnum.None)
		{
			original2 = this.downControllerPrefabPC;
		}
		GameObject gameObject9 = UnityEngine.Object.Instantiate<GameObject>(original2, this.bottomRightPanel);
		this.controllerShowUIFun.ControllerShowUIs[0].NeedControlShowTf[8] = gameObject9;
		GameObject gameObject10 = gameObject9.transform.Find("Panel/buttonWidt").gameObject;
		this.controllerShowUIFun.ControllerShowUIs[0].NeedControlShowTf[2] = gameObject10;
		this.controllerShowUIFun.ControllerShowUIs[1].NeedControlShowTf[2] = gameObject10;
		GameObject gameObject11 = gameObject9.transform.Find("Panel/RightDownPanel/rightDown_grid/BecomeStrongButton").gameObject;
		this.controllerShowUIFun.ControllerShowUIs[0].NeedControlShowTf[4] = gameObject11;
		this.controllerShowUIFun.ControllerShowUIs[1].NeedControlShowTf[4] = gameObject11;
		this.CheckLoadAntiAddictionBtn();
	}

	private void CheckLoadAntiAddictionBtn()
	{
		// The button is loaded asynchronously and only when Global.IsVietnam() is true; a null
		// result adds nothing.
		if (Global.IsVietnam())
		{
			Global.netload.LoadGameAsset("antiaddictionbtn", delegate(object retVal, object param)
			{
				if (retVal != null)
				{
					GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(retVal as GameObject);
					if (gameObject != null)
					{
						gameObject.name = "antiaddictionbtn(LUA)";
						// Assigning transform.parent keeps the world transform, so local scale and
						// position are set afterwards, putting the button at (36, -515) in the
						// top-left panel's space.
						gameObject.transform.parent = this.topLeftPanel;
						gameObject.transform.localScale = Vector3.one;
						gameObject.transform.localPosition = new Vector3(36f, -515f, 0f);
					}
				}
			}, null, null, false, false, SourceLoderType.AFASSET);
		}
	}

	private void Start()
	{
		LoggerHelper.Debug("MainPanel--->>Start", null, false);
	}

	private void OnEnable()
	{
		LoggerHelper.Debug("MainPanel--->>OnEnable", null, false);
	}

	private static MainPanel instance;

	/// <summary>
	/// Anchor roots that Awake parents the HUD prefabs under; leftPanel, centerPanel and rightPanel
	/// get none here.
	/// </summary>
	public Transform topLeftPanel;

	public Transform topPanel;

	public Transform topRightPanel;

	public Transform leftPanel;

	public Transform centerPanel;

	public Transform rightPanel;

	public Transform bottomLeftPanel;

	public Transform bottomPanel;

	public Transform bottomRightPanel;

	public GamePanelController gamePanelController;

	/// <summary>
	/// Holds the ControllerShowUIs entries whose slots Awake fills.
	/// </summary>
	public ControllerShowUIFun controllerShowUIFun;

	/// <summary>
	/// Prefabs that Awake instantiates; the PC fields replace littleChatPrefab and
	/// downControllerPrefab when a PC SDK is active.
	/// </summary>
	public GameObject leftTopControllerPrefab;

	public GameObject activityTipPrefab;

	public GameObject miniTeamTipPrefab;

	public GameObject topAnchorPrefab;

	public GameObject littleMapPrefab;

	public GameObject joystickOffsetPrefab;

	public GameObject plantLoadingPrefab;

	public GameObject expControllerPrefab;

	public GameObject littleChatPrefab;

	public GameObject littleChatPrefabPC;

	public GameObject dressEquipTipPrefab;

	public GameObject expPanelPrefab;

	public GameObject fpsPrefab;

	public GameObject downControllerPrefab;

	public GameObject downControllerPrefabPC;
}
