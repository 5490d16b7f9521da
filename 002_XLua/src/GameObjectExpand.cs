// The expand classes live in namespace AFUI (HuoDongCtrlData names them AFUI.GameObjectExpand);
// the other files call them unqualified, so the namespace is imported for the whole assembly.
global using AFUI;
using UnityEngine;

namespace AFUI
{
	/// <summary>
	/// Show/hide helpers for GameObjects (and for a component's GameObject). A null object is ignored,
	/// and the active flag is only written when it changes, so repeated calls cost nothing.
	/// </summary>
	public static class GameObjectExpand
	{
		/// <summary>
		/// Shows a GameObject, or the GameObject of a component.
		/// </summary>
		public static void AFShow<T>(this T target) where T : Object
		{
			GameObject go = ToGameObject(target);
			if (go != null && !go.activeSelf)
			{
				go.SetActive(true);
			}
		}

		/// <summary>
		/// Hides a GameObject, or the GameObject of a component.
		/// </summary>
		public static void AFHide<T>(this T target) where T : Object
		{
			GameObject go = ToGameObject(target);
			if (go != null && go.activeSelf)
			{
				go.SetActive(false);
			}
		}

		/// <summary>
		/// Hides and then shows the object, so its components go through OnDisable/OnEnable and
		/// effects on it play again from the start.
		/// </summary>
		public static void AFHideShow(this GameObject go)
		{
			if (go != null)
			{
				go.SetActive(false);
				go.SetActive(true);
			}
		}

		/// <summary>
		/// Flips the object's own active flag, e.g. a tick mark on each click.
		/// </summary>
		public static void AFSwitchActive(this GameObject go)
		{
			if (go != null)
			{
				go.SetActive(!go.activeSelf);
			}
		}

		private static GameObject ToGameObject(Object target)
		{
			GameObject go = target as GameObject;
			if (go == null)
			{
				Component component = target as Component;
				if (component != null)
				{
					go = component.gameObject;
				}
			}
			return go;
		}
	}
}
