using UnityEngine;

/// <summary>
/// The second window manager beside AfWindowMgrView: the window it shows now (curWindow) and the
/// one shown before it (lastWindow). No C# code opens windows through it, so both stay null unless
/// the script sets them.
/// </summary>
public class mWindowMgrView
{
	private static mWindowMgrView instance;

	public static mWindowMgrView Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new mWindowMgrView();
			}
			return instance;
		}
	}

	public GameObject curWindow;
	public GameObject lastWindow;
}
