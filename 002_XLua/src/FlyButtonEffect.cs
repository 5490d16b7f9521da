/*
 * Animates a sprite by cycling through five frame names, stepping one frame each time div seconds
 * of fixed time pass and wrapping back to the first.
 */
using UnityEngine;

public class FlyButtonEffect : MonoBehaviour
{
	public UISprite effect;

	private string[] spriteNames = new string[] { "feixie0", "feixie1", "feixie2", "feixie3", "feixie4" };
	private int current = 0;
	public float div; //间隔时间
	float time = 0;

	void FixedUpdate()
	{
		time += Time.fixedDeltaTime;
		if (time > div)
		{
			// Subtracting div instead of zeroing keeps the leftover time, so the pacing does not
			// drift.
			time -= div;
			current++;
			if (current == spriteNames.Length)
				current = 0;
			effect.spriteName = spriteNames[current];
		}
	}
}
