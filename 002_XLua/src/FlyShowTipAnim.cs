/*
 * Makes a tip float by moving it vertically at 15 units per second and reversing once its tracked
 * offset leaves 0 to 10. OnEnable places it at height 75 moving up, and a click on close hides it.
 */
using UnityEngine;
/// <summary>
/// 漂浮效果
/// </summary>
public class FlyShowTipAnim : MonoBehaviour
{
	private float offset = 0;
	private int dir = 1;
	private const float distance = 10;
	public GameObject close;
	void Start()
	{
		UIEventListener.Get(close).onClick = OnCloseClick;
	}

	void OnCloseClick(GameObject obj)
	{
		GameObjectExpand.AFHide(gameObject);
	}

	void OnEnable()
	{
		dir = 1;
		transform.localPosition = new Vector3(0, 75, 0);
	}

	void Update()
	{
		// offset gets the same step that is applied to the position below, so its 0 to 10 bounds
		// limit how far the tip travels.
		offset += distance * Time.deltaTime * dir * 1.5f;
		if (offset > distance)
		{
			dir = -1;
		
		}
		else
		if (offset < 0)
		{
			dir = 1;
		
	}
		transform.localPosition += new Vector3(0, dir * distance * Time.deltaTime * 1.5f, 0);
	}
}
