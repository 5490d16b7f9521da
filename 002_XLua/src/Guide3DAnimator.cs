/*
 * Caches this object's Animator in Awake, then fires its "paishou" or "guide" trigger on request.
 */
using UnityEngine;
using XLua;

// 3D练功解决方案，动画状态机驱动
public class Guide3DAnimator : MonoBehaviour
{
	private Animator animator;

	[DoNotGen]
	void Awake()
	{
		animator = GetComponent<Animator>();
	}

	public void PaiShow()
	{
		animator.SetTrigger("paishou");
	}
	
	public void Guide()
	{
		animator.SetTrigger("guide");
	}
}
