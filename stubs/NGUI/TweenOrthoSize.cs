// Stand-in for NGUI's TweenOrthoSize: tweens the orthographic size of the camera on the object; only named by
// the program's script bridges.

public class TweenOrthoSize : UITweener
{
	protected override void OnUpdate(float factor, bool isFinished)
	{
	}
}
