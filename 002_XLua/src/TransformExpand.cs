// In namespace AFUI beside GameObjectExpand (HuoDongCtrlData names it AFUI.TransformExpand);
// GameObjectExpand.cs imports AFUI for the whole assembly.
using UnityEngine;

namespace AFUI
{
	/// <summary>
	/// Setters for one part of a transform's local position, scale or rotation, leaving the other
	/// parts as they are (NGUI layouts place widgets by their local position).
	/// </summary>
	public static class TransformExpand
	{
		public static void AFSetX(this Transform transform, float x)
		{
			Vector3 v = transform.localPosition;
			v.x = x;
			transform.localPosition = v;
		}

		public static void AFSetY(this Transform transform, float y)
		{
			Vector3 v = transform.localPosition;
			v.y = y;
			transform.localPosition = v;
		}

		public static void AFSetZ(this Transform transform, float z)
		{
			Vector3 v = transform.localPosition;
			v.z = z;
			transform.localPosition = v;
		}

		public static void AFSetXY(this Transform transform, float x, float y)
		{
			Vector3 v = transform.localPosition;
			v.x = x;
			v.y = y;
			transform.localPosition = v;
		}

		public static void AFSetXYZ(this Transform transform, float x, float y, float z)
		{
			transform.localPosition = new Vector3(x, y, z);
		}

		/// <summary>
		/// Puts the transform at its parent's origin: position zero, no rotation, scale one. Used
		/// after re-parenting so the object sits exactly on its new parent.
		/// </summary>
		public static void AFReset(this Transform transform)
		{
			transform.localPosition = Vector3.zero;
			transform.localRotation = Quaternion.identity;
			transform.localScale = Vector3.one;
		}

		public static void AFSetScaleAll(this Transform transform, float scale = 1)
		{
			transform.localScale = new Vector3(scale, scale, scale);
		}

		public static void AFSetScaleX(this Transform transform, float x)
		{
			Vector3 v = transform.localScale;
			v.x = x;
			transform.localScale = v;
		}

		public static void AFSetScaleY(this Transform transform, float y)
		{
			Vector3 v = transform.localScale;
			v.y = y;
			transform.localScale = v;
		}

		public static void AFSetScaleZ(this Transform transform, float z)
		{
			Vector3 v = transform.localScale;
			v.z = z;
			transform.localScale = v;
		}

		public static void AFSetScaleXY(this Transform transform, float x, float y)
		{
			Vector3 v = transform.localScale;
			v.x = x;
			v.y = y;
			transform.localScale = v;
		}

		public static void AFSetEulerAnglesX(this Transform transform, float x)
		{
			Vector3 v = transform.localEulerAngles;
			v.x = x;
			transform.localEulerAngles = v;
		}

		public static void AFSetEulerAnglesY(this Transform transform, float y)
		{
			Vector3 v = transform.localEulerAngles;
			v.y = y;
			transform.localEulerAngles = v;
		}

		public static void AFSetEulerAnglesZ(this Transform transform, float z)
		{
			Vector3 v = transform.localEulerAngles;
			v.z = z;
			transform.localEulerAngles = v;
		}
	}
}
