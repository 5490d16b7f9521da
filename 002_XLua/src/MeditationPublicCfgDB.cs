/*
 * Serializable row holding one text field, paired with an int key.
 */
using System;
using UnityEngine;

[Serializable]
public class MeditationPublicCfgDBPair
{
    public int Key;
    public MeditationPublicCfgDB Value;
}

[Serializable]
public class MeditationPublicCfgDB
{
	public string _baseExp;
}
