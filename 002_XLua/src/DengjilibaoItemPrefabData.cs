/*
 * Item view holding a state and id, plus a sound hook.
 */
using UnityEngine;
using DG.Tweening;

public class DengjilibaoItemPrefabData : MonoBehaviour
{
	public int m_State;
	public int id;

	public void PlaySound(){
		Global.OpenCloseSound();
	}
}
