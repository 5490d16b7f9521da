using UnityEngine;
using DG.Tweening;

public class Basics : MonoBehaviour
{
	public Transform cubeA;
	public Transform cubeB;
	
	void Start()
	{
		// Have the cube tween its position with a shortcut,
		// relative to its own current position by using SetRelative
		DOTween.Init(false, true, LogBehaviour.ErrorsOnly);
		// -1 loops repeat forever.
		cubeA.DOMove(new Vector3(-2, 2, 0), 1).SetRelative().SetLoops(-1, LoopType.Yoyo);

		// Have the second cube tween its position through a generic getter/setter tween
		// with the same options
		DOTween.To(()=>cubeB.position, x=>cubeB.position = x, new Vector3(-2, 2, 0), 1).SetRelative().SetLoops(-1, LoopType.Yoyo);
	}
}
