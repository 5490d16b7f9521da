using UnityEngine;
/// <summary>
/// One actor of a story timeline, kept in StoryActors.actors: the timeline track it is bound to
/// (a name holding "character" or "wing" marks the player's own model), the asset to load and its
/// local position, rotation (Euler angles) and scale under the story root.
/// </summary>
[System.Serializable]
public class ActorData
{
    public string trackName;

    public string actorName;

    public Vector3 actorPos;

    public Vector3 actorRot;

    public Vector3 actorScale;
}
