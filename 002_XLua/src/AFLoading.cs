using UnityEngine;

public class AFLoading : MonoBehaviour
{
    public int depth = 0;
    private float time = 0;
    private Vector3 v3 = new Vector3(0, 0, -8);

    private void Start()
    {
        UISprite sprite = gameObject.GetComponent<UISprite> ();
		if(sprite == null)
		{
			sprite = gameObject.AddComponent<UISprite> ();
			sprite.depth = depth;
			sprite.SetDimensions (96, 96);
		}
	
        // Existing sprites are re-pointed to the atlas too, but keep their own depth and size.
        sprite.atlas = Global.AtlasDic["ItemQuaA1"];
        sprite.spriteName = "yuanl";
    }

    private void Update()
    {
        // Unscaled time keeps the spin independent of game speed. With a timeScale of 0
        // the icon still turns once per frame.
        time += Time.unscaledDeltaTime;
        // Since 0.01 s is below one frame at normal rates, this in practice rotates -8° about Z
        // every frame.
        if (time >= 0.01f)
        {
            time = 0;
            gameObject.transform.Rotate(v3);
        }
    }
}
