/*
 * Component holding a list of ActorData entries, empty when created.
 */
using System.Collections.Generic;
using UnityEngine;
public class StoryActors : MonoBehaviour
{
    public List<ActorData> actors;

    public StoryActors()
    {
        this.actors = new List<ActorData>();
    }
}
