// Stand-in for NGUI's UIRect: the base of widgets and panels; caches the transform and game object and holds an alpha.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
	public Transform cachedTransform { get { return transform; } }

	public GameObject cachedGameObject { get { return gameObject; } }

	public abstract float alpha { get; set; }
}
