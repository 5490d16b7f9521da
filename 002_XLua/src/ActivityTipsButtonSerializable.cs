/*
 * Inspector-editable pair that links an integer uid to the button GameObject it belongs to.
 */
using System;
using UnityEngine;

[Serializable]
public class ActivityTipsButtonSerializable
{
	[Tooltip("（四大系统 //200:坐骑   100:翅膀   300:法阵    401:仙迹  407:灵玉  408：披风   409：法宝） 1088妖灵 1139神魂 1045背包分解")]
	public int uid;

	public GameObject buttonGameObject;
}
