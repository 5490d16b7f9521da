// Stand-in for NGUI's UIButtonColor: the base of buttons; holds the object the button's look applies to.
using UnityEngine;

public class UIButtonColor : MonoBehaviour
{
	/// <summary>The object whose widget shows the button's state; the button's own object when not set.</summary>
	public GameObject tweenTarget;

	protected virtual void Awake()
	{
		if (tweenTarget == null) tweenTarget = gameObject;
	}
}
