/*
 * A serializable record holding one String _audio_name, keyed by Int32 through its pair.
 */
using System;

[Serializable]
public class preload_audioDB
{
    public String _audio_name;
}

[Serializable]
public class preload_audioDBPair
{
    public Int32 Key;
    public preload_audioDB Value;
}
