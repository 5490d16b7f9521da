// Stand-in for NGUI's UIRoot: holds the manual design size and scaling settings; the active height follows them.
using UnityEngine;

public class UIRoot : MonoBehaviour
{
	public enum Scaling
	{
		Flexible,
		Constrained,
		ConstrainedOnMobiles,
	}

	public enum Constraint
	{
		Fit,
		Fill,
		FitWidth,
		FitHeight,
	}

	public Scaling scalingStyle = Scaling.Flexible;
	public int manualWidth = 1280;
	public int manualHeight = 720;
	public int minimumHeight = 320;
	public int maximumHeight = 1536;

	/// <summary>The height the UI is laid out for: the manual height unless scaling is flexible.</summary>
	public int activeHeight
	{
		get
		{
			if (scalingStyle == Scaling.Flexible)
			{
				int h = Screen.height;
				if (h < minimumHeight) return minimumHeight;
				if (h > maximumHeight) return maximumHeight;
				return h;
			}
			return manualHeight;
		}
	}
}
