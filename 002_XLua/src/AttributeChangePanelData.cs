/*
 * Shows a short animated list of attribute changes after a local message arrives. The message is
 * handled only when the client's game-over entry flag is set and this panel is active in the
 * hierarchy. DelayShow spawns one item per dictionary entry and stacks each 30 units below the
 * last. Each item slides to x = 500, with a cached wait between spawns. After a longer wait,
 * PlayDestroyAni calls Play on each spawned item in turn. itemList holds the items that are
 * showing and sets where the next one is placed.
 */
using System;
using System.Collections;
using System.Collections.Generic;


using DG.Tweening;



using UnityEngine;
using AllaNor;

public class AttributeChangePanelData : MonoBehaviour
{
	public GameObject itemPrefab;

	public Transform tran;

	/// <summary>
	/// Items spawned since the last PlayDestroyAni, in spawn order; its Count gives the next item's
	/// vertical slot.
	/// </summary>
	private List<AttributeChangeItemData> itemList;

	public AttributeChangePanelData()
	{
		this.itemList = new List<AttributeChangeItemData>();
	}

	private void Awake()
	{
		MsgDispatch.AddListener(LocalMsgType.SHOW_ATTRIBUTE_CHANGE, new Action<object>(this.OnAttributeChange));
	}

	private void OnDestroy()
	{
		// Unregisters the handler added in Awake, so messages that arrive after destruction no
		// longer reach this component.
		MsgDispatch.RemoveListener(LocalMsgType.SHOW_ATTRIBUTE_CHANGE, new Action<object>(this.OnAttributeChange));
	}

	private void OnAttributeChange(object param)
	{
		bool isEnterGameOver = Global.mInterClient.isEnterGameOver;
		if (isEnterGameOver)
		{
			Dictionary<string, int> dictionary = param as Dictionary<string, int>;
			bool activeInHierarchy = base.gameObject.activeInHierarchy;
			if (activeInHierarchy)
			{
				// The coroutine is started only when the object is active, because starting one on
				// an inactive object does not run it.
				base.StartCoroutine(this.DelayShow(dictionary));
			}
		}
	}

	private IEnumerator DelayShow(Dictionary<string, int> dic)
	{
		foreach (KeyValuePair<string, int> current in dic)
		{
			AttributeChangeItemData item = Global.AddWidget<AttributeChangeItemData>(this.tran, this.itemPrefab);
			// Each item sits 30 units below the previous one; with two items already listed, the
			// third is placed at y = -60 before it slides right.
			item.transform.localPosition = new Vector3(0f, (float)(this.itemList.Count * -30), 0f);
			item.Init(current.Key, current.Value);
			DOTween.To(() => item.transform.localPosition, x => item.transform.localPosition = x, new Vector3(500f, item.transform.localPosition.y, 0f), 0.3f);
			this.itemList.Add(item);
			yield return WaitForSecondsCache.WaitForSeconds_01;
		}
		yield return WaitForSecondsCache.WaitForSeconds_2;
		bool activeInHierarchy = base.gameObject.activeInHierarchy;
		if (activeInHierarchy)
		{
			base.StartCoroutine(this.PlayDestroyAni());
		}
	}

	private IEnumerator PlayDestroyAni()
	{
		yield return null;
		// The list is copied and cleared before the staggered Play calls, so a new batch starting
		// meanwhile stacks from y = 0 again.
		List<AttributeChangeItemData> list = new List<AttributeChangeItemData>(this.itemList);
		this.itemList.Clear();
		for (int i = 0; i < list.Count; i++)
		{
			list[i].GetComponent<AttributeChangeItemData>().Play();
			yield return WaitForSecondsCache.WaitForSeconds_01;
		}
	}
}
