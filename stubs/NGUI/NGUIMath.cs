// Stand-in for NGUI's NGUIMath: pivot offsets, widget bounds and rectangle constraining, computed for real.
using UnityEngine;

public static class NGUIMath
{
	/// <summary>Where the pivot lies inside a rectangle: x 0 left to 1 right, y 0 bottom to 1 top.</summary>
	public static Vector2 GetPivotOffset(UIWidget.Pivot pv)
	{
		Vector2 v = Vector2.zero;
		if (pv == UIWidget.Pivot.Top || pv == UIWidget.Pivot.Center || pv == UIWidget.Pivot.Bottom) v.x = 0.5f;
		else if (pv == UIWidget.Pivot.TopRight || pv == UIWidget.Pivot.Right || pv == UIWidget.Pivot.BottomRight) v.x = 1f;
		else v.x = 0f;
		if (pv == UIWidget.Pivot.Left || pv == UIWidget.Pivot.Center || pv == UIWidget.Pivot.Right) v.y = 0.5f;
		else if (pv == UIWidget.Pivot.TopLeft || pv == UIWidget.Pivot.Top || pv == UIWidget.Pivot.TopRight) v.y = 1f;
		else v.y = 0f;
		return v;
	}

	/// <summary>The bounds of the active widgets under trans, in trans's own space.</summary>
	public static Bounds CalculateRelativeWidgetBounds(Transform trans)
	{
		return CalculateRelativeWidgetBounds(trans, trans, false);
	}

	/// <summary>The bounds of the widgets under trans (inactive ones too when asked), in trans's own space.</summary>
	public static Bounds CalculateRelativeWidgetBounds(Transform trans, bool considerInactive)
	{
		return CalculateRelativeWidgetBounds(trans, trans, considerInactive);
	}

	/// <summary>The bounds of the active widgets under content, in relativeTo's space.</summary>
	public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content)
	{
		return CalculateRelativeWidgetBounds(relativeTo, content, false);
	}

	/// <summary>The bounds of the widgets under content, in relativeTo's space; empty bounds at zero when there are none.</summary>
	public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content, bool considerInactive)
	{
		if (content == null || relativeTo == null) return new Bounds(Vector3.zero, Vector3.zero);
		UIWidget[] widgets = content.GetComponentsInChildren<UIWidget>(considerInactive);
		bool any = false;
		Vector3 vMin = Vector3.zero;
		Vector3 vMax = Vector3.zero;
		for (int i = 0; i < widgets.Length; i++)
		{
			UIWidget w = widgets[i];
			if (!considerInactive && !w.enabled) continue;
			Vector3[] corners = w.worldCorners;
			for (int j = 0; j < 4; j++)
			{
				Vector3 p = relativeTo.InverseTransformPoint(corners[j]);
				if (!any)
				{
					vMin = p;
					vMax = p;
					any = true;
				}
				else
				{
					vMin = Vector3.Min(vMin, p);
					vMax = Vector3.Max(vMax, p);
				}
			}
		}
		if (!any) return new Bounds(Vector3.zero, Vector3.zero);
		Bounds b = new Bounds(vMin, Vector3.zero);
		b.Encapsulate(vMax);
		return b;
	}

	/// <summary>
	/// How far a rectangle must move to lie inside an area; a rectangle larger than the area must instead cover it.
	/// </summary>
	public static Vector2 ConstrainRect(Vector2 minRect, Vector2 maxRect, Vector2 minArea, Vector2 maxArea)
	{
		return new Vector2(ConstrainAxis(minRect.x, maxRect.x, minArea.x, maxArea.x),
			ConstrainAxis(minRect.y, maxRect.y, minArea.y, maxArea.y));
	}

	private static float ConstrainAxis(float minRect, float maxRect, float minArea, float maxArea)
	{
		if (maxRect - minRect <= maxArea - minArea)
		{
			if (minRect < minArea) return minArea - minRect;
			if (maxRect > maxArea) return maxArea - maxRect;
			return 0f;
		}
		if (minRect > minArea) return minArea - minRect;
		if (maxRect < maxArea) return maxArea - maxRect;
		return 0f;
	}
}
