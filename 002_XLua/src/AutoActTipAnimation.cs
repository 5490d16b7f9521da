/*
 * Raises and lowers each listed transform in turn, with a short wait between starts, then pauses
 * and repeats without end.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AutoActTipAnimation : MonoBehaviour
{
	public List<Transform> list;

	public int up = 10;
	public float speed = 50f;

	private void OnEnable()
	{
		StartCoroutine(AutoPlay());
	}

	IEnumerator AutoPlay()
	{
		while (true)
		{
			for (int i = 0; i < list.Count; ++i)
			{
				StartCoroutine(Play(list[i]));
				yield return WaitForSecondsCache.WaitForSeconds_01;
			}
			yield return WaitForSecondsCache.WaitForSeconds_04;
		}
	}

	IEnumerator Play(Transform tran)
	{
		const int normal = 0;
		int top = normal + up;
		// The rise starts from the current y. With up 10 and speed 50 it takes about 0.2 s. The
		// fall usually ends just below 0, so y is then snapped to exactly 0.
		while (tran.localPosition.y < top)
		{
			Vector3 pos = tran.localPosition;
			pos.y += Time.deltaTime * speed;
			tran.localPosition = pos;
			yield return null;
		}
		while (tran.localPosition.y > normal)
		{
			Vector3 pos = tran.localPosition;
			pos.y -= Time.deltaTime * speed;
			tran.localPosition = pos;
			yield return null;
		}
		TransformExpand.AFSetY(tran, 0);
		yield break;
	}
}
