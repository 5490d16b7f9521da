/*
 * Slider component that reports whether its attached collider is enabled and has an empty pan
 * handler.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Interaction/Slider")]
public class UISlider : UIProgressBar
{
	public bool isColliderEnabled
	{
		get
		{
			Collider component = GetComponent<Collider>();
			if (component != null)
			{
				return component.enabled;
			}
			// Checked only when no 3D collider is attached; the result is false if neither
			// collider exists.
			Collider2D component2 = GetComponent<Collider2D>();
			return component2 != null && component2.enabled;
		}
	}
	
	public void OnPan(Vector2 delta)
	{
	}
}
