using UnityEngine;

/// <summary>
/// Sits on a clipped UIPanel (a scroll view's panel) and keeps the particle effects of its
/// children inside it: Clip shows each particle renderer whose position lies within the panel's
/// clip rectangle and hides the others. Callers run it again after the content moves (for
/// example every two seconds while the task list is shown, or after a scroll).
/// </summary>
public class ParticleSystemClipper : MonoBehaviour
{
    public void Clip()
    {
        UIPanel panel = GetComponent<UIPanel>();
        if (panel == null)
        {
            return;
        }
        // worldCorners: bottom-left, top-left, top-right, bottom-right.
        Vector3[] corners = panel.worldCorners;
        float minX = corners[0].x;
        float minY = corners[0].y;
        float maxX = corners[2].x;
        float maxY = corners[2].y;
        ParticleSystemRenderer[] renderers = GetComponentsInChildren<ParticleSystemRenderer>(true);
        for (int i = 0; i < renderers.Length; i++)
        {
            Vector3 pos = renderers[i].transform.position;
            renderers[i].enabled = pos.x >= minX && pos.x <= maxX && pos.y >= minY && pos.y <= maxY;
        }
    }
}
