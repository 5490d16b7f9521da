// Stand-in for NGUI's UIEventListener: per-object event callbacks. The click, double-click and press messages an
// object receives (sent to it with SendMessage, as the event camera would) are delivered to the callbacks.
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);

	public delegate void BoolDelegate(GameObject go, bool state);

	public VoidDelegate onClick;
	public VoidDelegate onDoubleClick;
	public BoolDelegate onPress;

	/// <summary>The listener on go, added first when it has none.</summary>
	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (listener == null) listener = go.AddComponent<UIEventListener>();
		return listener;
	}

	private void OnClick()
	{
		if (onClick != null) onClick(gameObject);
	}

	private void OnDoubleClick()
	{
		if (onDoubleClick != null) onDoubleClick(gameObject);
	}

	private void OnPress(bool isPressed)
	{
		if (onPress != null) onPress(gameObject, isPressed);
	}
}
