/*
 * A serializable record of one Int32 _height, with a pair keying it by Int32.
 */
using System;

[Serializable]
public class pet_scene_heightDB
{
    public Int32 _height;
}

[Serializable]
public class pet_scene_heightDBPair
{
    public Int32 Key;
    public pet_scene_heightDB Value;
}
