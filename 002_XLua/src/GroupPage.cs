/*
 * Gives Page access to the grid inside one page prefab.
 */
using UnityEngine;

/// <summary>
/// 
/// 功能描述：底页
/// 
/// </summary>
public class GroupPage : MonoBehaviour
{

	public GameObject grid;
	public GameObject GetGrid ()
	{
		return grid;
	}
}
