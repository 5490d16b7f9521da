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

	/// <summary>
	/// Does nothing without a ChangeTarget; otherwise swaps the sprite name for pressed and
	/// released.
	/// </summary>
	private void OnPress(bool IsDown)
	{
		bool flag3 = this.ChangeTarget == null;
		if (!flag3)
		{
			bool flag4 = IsDown;
			if (flag4)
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
