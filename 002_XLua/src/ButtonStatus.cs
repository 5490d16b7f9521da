/*
 * Swaps the sprite on ChangeTarget to DownName while pressed and to UpName on release, and does
 * nothing when no target is set.
 */
using UnityEngine;

public class ButtonStatus : MonoBehaviour
{
	public UISprite ChangeTarget;

	public string DownName;

	public string UpName;

	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnPress(bool IsDown)
	{
		bool noTarget = this.ChangeTarget == null;
		if (!noTarget)
		{
			if (IsDown)
			{
				this.ChangeTarget.spriteName = this.DownName;
			}
			else
			{
				this.ChangeTarget.spriteName = this.UpName;
			}
		}
	}
}
