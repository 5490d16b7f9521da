/*
 * Serializable pair filing one GuildDomainWarPublicCfgDB row under an int key.
 */
using UnityEngine;
using System;

[Serializable]
public class GuildDomainWarPublicCfgDBPair
{
    public int          Key;
    
    public GuildDomainWarPublicCfgDB                 Value;

}
