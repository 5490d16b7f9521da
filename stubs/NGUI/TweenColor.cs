// Stand-in for NGUI's TweenColor: tweens the colour of the widget on the object; only named by the program's
// script bridges.
public class TweenColor : UITweener
{
	protected override void OnUpdate(float factor, bool isFinished)
	{
	}
}
