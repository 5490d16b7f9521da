using UnityEngine;

/// <summary>
/// Sits on the "ProjectShadow" prefab that Player3DMain puts under the main character; SetRotate
/// turns the projector to the angle the shadow is cast from, relative to the character.
/// </summary>
public class ProjectorShadow : MonoBehaviour
{
    public void SetRotate(Vector3 eulerAngles)
    {
        transform.localEulerAngles = eulerAngles;
    }
}
