/*
 * Pairs a key with its MapLightRingDB record; GetPos and GetScale start unset.
 */
using UnityEngine;
 

public class MapLightRingDef
{
    public MapLightRingDB _DB;
    public int key = 0;
    public Vector2 GetPos;
    public Vector2 GetScale;


    public MapLightRingDef(int nkey, MapLightRingDB jd)
    {
        key = nkey;
        _DB = jd;
    }
}
