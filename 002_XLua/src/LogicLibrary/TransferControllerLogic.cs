/*
 * Drives a transfer menu through named dispatcher messages, acting only for the data object
 * captured by the first Awake. Start locates the XmlDataParse component and Init sets the mode.
 * ClickToFly then builds an "event:" link from the clicked object's name, hands it to XmlDataParse
 * and closes the menu.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

namespace LogicLibrary
{
	internal class TransferControllerLogic
	{
		private TransferControllerData transferController;

		private XmlDataParse _xmlDataParse;

		private int mState;

		public TransferControllerLogic()
		{
			// A value of -1 means Init has not run yet, so clicks fall to the default case and
			// only log.
			mState = -1;
			MsgDispatch.AddListener("transferController_Awake", new Action<object>(Awake));
			MsgDispatch.AddListener("transferController_OnDestroy", new Action<object>(OnDestroy));
			MsgDispatch.AddListener("transferController_Start", new Action<object>(Start));
			MsgDispatch.AddListener("transferController_Init", new Action<object>(Init));
			MsgDispatch.AddListener("transferController_ClickToFly", new Action<object>(ClickToFly));
		}

		private void Awake(object param)
		{
			if (transferController == null)
			{
				// Only the first Awake is kept, and any later sender fails the match checks in the
				// other handlers.
				transferController = (TransferControllerData)param;
			}
		}

		private void OnDestroy(object param)
		{
			if (!(transferController != (TransferControllerData)param))
			{
				// Unregisters all five handlers, after which this instance reacts to no transfer
				// messages.
				MsgDispatch.RemoveListener("transferController_Awake", new Action<object>(Awake));
				MsgDispatch.RemoveListener("transferController_OnDestroy", new Action<object>(OnDestroy));
				MsgDispatch.RemoveListener("transferController_Start", new Action<object>(Start));
				MsgDispatch.RemoveListener("transferController_Init", new Action<object>(Init));
				MsgDispatch.RemoveListener("transferController_ClickToFly", new Action<object>(ClickToFly));
			}
		}

		private void Start(object param)
		{
			if (!(transferController != (TransferControllerData)param))
			{
				// This must run before ClickToFly, which uses the component without checking it
				// for null.
				_xmlDataParse = UnityEngine.GameObject.Find("Game").GetComponent<XmlDataParse>();
			}
		}

		public void Init(object param1)
		{
			Dictionary<string, object> dictionary = (Dictionary<string, object>)param1;
			if (!(transferController != (TransferControllerData)dictionary["this"]))
			{
				object obj = dictionary["param"];
				// The payload must be a boxed int: 0 selects talk links and 1 selects itemtalk
				// links.
				mState = (int)obj;
			}
		}

		public void ClickToFly(object param)
		{
			Dictionary<string, object> dictionary = (Dictionary<string, object>)param;
			if (!(transferController != (TransferControllerData)dictionary["this"]))
			{
				UnityEngine.GameObject gameObject = (UnityEngine.GameObject)dictionary["param"];
				if (gameObject != null)
				{
					Global.OpenCloseSound();
					// The second '_' part of the name is the target, so state 0 with the name
					// "btn_5" gives "event:talk_5".
					string[] array = gameObject.name.Split('_');
					if (array.Length > 1)
					{
						string link = "event:";
						switch (mState)
						{
						case 0:
							link += "talk_";
							break;
						case 1:
							link += "itemtalk_";
							break;
						default:
							LoggerHelper.Debug("mTransferStateError!!!", null, false);
							break;
						}
						link += array[1];
						if (gameObject.transform.parent != null && gameObject.transform.parent.parent != null)
						{
							UnityEngine.Transform parent = gameObject.transform.parent.parent;
							// The fly effect is skipped when the grandparent is named "3_FB".
							if (parent != null && parent.name != "3_FB")
							{
								_xmlDataParse.PlayFlyEffect();
							}
						}
						_xmlDataParse.ParseLinkText(link, "", false, 0, false);
						Close();
					}
				}
			}
		}

		private void Close()
		{
			UIManager.GetInstance().Close("afmenu");
		}
	}
}
