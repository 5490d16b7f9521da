using UnityEngine;

/// <summary>
/// Tells whether the game's main UI is up: mainPanel is the main operating panel of the game scene
/// (UIMsgReceive's GamePanelController), null until that panel exists.
/// </summary>
public class PverUIManager
{
	private static PverUIManager instance;

	public static PverUIManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new PverUIManager();
			}
			return instance;
		}
	}

	public GameObject mainPanel
	{
		get
		{
			if (UIMsgReceive.instance == null || UIMsgReceive.instance._GamePanelController == null)
			{
				return null;
			}
			return UIMsgReceive.instance._GamePanelController.gameObject;
		}
	}
}
