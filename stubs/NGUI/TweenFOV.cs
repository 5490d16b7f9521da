// Stand-in for NGUI's TweenFOV: tweens the field of view of the camera on the object; only named by the
// program's script bridges.

public class TweenFOV : UITweener
{
	protected override void OnUpdate(float factor, bool isFinished)
	{
	}
}
