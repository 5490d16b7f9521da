/*
 * Moves a configured set of UI textures and sprites under a shared BG transform and later shows,
 * hides or destroys them. The caller builds it with the list and a transform inside the panel,
 * then calls HandleNeedMaskList with one action per call; each pair's texture and sprite are
 * handled separately and null ones are skipped.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Serializable so lists can be filled in the Inspector; texDepth goes with texture and sprDepth
/// with sprite.
/// </summary>
[System.Serializable]
public class DepthWidgetPairs
{
	public int texDepth;
	public UITexture texture;
	public int sprDepth;
	public UISprite sprite;
}

public class FuBenSetTexturesUnderFullShield
{
	private List<DepthWidgetPairs> needMaskList;
	private Transform panelDataTrans;

	public FuBenSetTexturesUnderFullShield(List<DepthWidgetPairs> maskList, Transform dataObject)
	{
		needMaskList = maskList;
		panelDataTrans = dataObject;
	}

	public void HandleNeedMaskList(HandleMaskListEnum handleType)
	{
		if (needMaskList != null && needMaskList.Count > 0)
		{
			// Found once per call: the nearest AfMenuContentView above the data transform, its
			// parent, the first AfMenuControllerView below that, then its child named BG. A null
			// or empty list skips this lookup.
			Transform tempTrans = panelDataTrans.GetComponentInParent<AfMenuContentView>().transform.parent.GetComponentInChildren<AfMenuControllerView>().transform.Find("BG");
			for (int i = 0; i < needMaskList.Count; i++)
			{
				var texture = needMaskList[i].texture;
				var sprite = needMaskList[i].sprite;
				if (texture != null)
				{
					switch (handleType)
					{
						case HandleMaskListEnum.SetDepth:
						{
							texture.depth = needMaskList[i].texDepth;
							// One-argument SetParent keeps the world position.
							texture.transform.SetParent(tempTrans);
						}
							break;
						case HandleMaskListEnum.SetEnable:
							texture.transform.gameObject.SetActive(true);
							break;
						case HandleMaskListEnum.SetUnEnable:
							texture.transform.gameObject.SetActive(false);
							break;
						case HandleMaskListEnum.SetDestroy:
							{
								GameObject.Destroy(texture.transform.gameObject);
								texture = null;
							}
							break;
						default:
							break;
					}
				}

				if (sprite != null)
				{
					switch (handleType)
					{
						case HandleMaskListEnum.SetDepth:
						{
							sprite.depth = needMaskList[i].sprDepth;
							sprite.transform.SetParent(tempTrans);
						}
							break;
						case HandleMaskListEnum.SetEnable:
							sprite.transform.gameObject.SetActive(true);
							break;
						case HandleMaskListEnum.SetUnEnable:
							sprite.transform.gameObject.SetActive(false);
							break;
						case HandleMaskListEnum.SetDestroy:
						{
							GameObject.Destroy(sprite.transform.gameObject);
							sprite = null;
						}
							break;
						default:
							break;
					}
				}
			}
		}
	}
}
