// Stand-in for NGUI's UIButtonMessage: on a click ("OnClick" message) sends the named message to the target
// object (its own object when no target is set), passing the clicked object.
using UnityEngine;

public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;

	public string functionName;

	private void OnClick()
	{
		if (!enabled || string.IsNullOrEmpty(functionName)) return;
		GameObject go = target != null ? target : gameObject;
		go.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
	}
}
