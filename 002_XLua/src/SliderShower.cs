using UnityEngine;

public class SliderShower : MonoBehaviour{
	public UISlider mUISlider;
	public UISprite mSpriteLabel;

	public float time = 0.7f;
	private bool isStarting = false;
	private float currentValue;            //计算显示出来的值  
	private float timeElapsed = 0.0f;        //当前走入动画的时间  

	void Update()
    {
		if (isStarting) {
			var color = mSpriteLabel.color;
			mSpriteLabel.color = new Color (color.r, color.g, color.b, 0.4f);
			// Using unscaled time keeps the fill speed the same when the game is slowed, sped
			// up or paused.
			timeElapsed += Time.unscaledDeltaTime;
			currentValue = Mathf.Lerp (0.0f, 1f, timeElapsed / time);
			mUISlider.value = currentValue;
			// Lerp reaches 1 only at the full duration, so the bar snaps to full once it passes
			// 0.99 and the label's alpha is restored.
			if (currentValue >= 0.99f) {
				mSpriteLabel.color = new Color (color.r, color.g, color.b, 1f);
				mUISlider.value = 1;
				isStarting = false;
			}
		}
	}

	public void Restart(){
		// A call while the fill is running is ignored; the animation is not restarted midway.
		if (!isStarting) {
			timeElapsed = 0.0f;
			currentValue = 0.0f;
			isStarting = true;
		}
	}


}
