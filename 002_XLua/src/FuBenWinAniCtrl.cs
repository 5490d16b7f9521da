/*
 * Pops in award items one by one. ShowAward hides every child of awardParent, then the coroutine
 * waits a frame and scales each child from zero to full over 0.1 s, 0.1 s apart. btnParent is
 * revealed 0.2 s after the last child.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;

public class FuBenWinAniCtrl : MonoBehaviour
{
	public Transform awardParent;

	public GameObject btnParent;

	private void Start()
	{
	}

	private void Update()
	{
	}

	public void ShowAward()
	{
		foreach (Transform item in awardParent)
		{
			item.gameObject.AFHide();
		}
		StartCoroutine(StartShowAward());
	}

	private IEnumerator StartShowAward()
	{
		yield return null;
		foreach (Transform child in awardParent)
		{
			yield return WaitForSecondsCache.WaitForSeconds_01;
			child.transform.localScale = Vector3.zero;
			child.gameObject.AFShow();
			DOTween.To(() => child.transform.localScale, delegate(Vector3 x)
			{
				child.transform.localScale = x;
			}, Vector3.one, 0.1f);
		}
		yield return WaitForSecondsCache.WaitForSeconds_02;
		btnParent.AFShow();
	}
}
