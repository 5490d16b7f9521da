/*
 * Plain data pair of an attribute id and its sort position.
 */
using UnityEngine;

public class GodBeastAttrData
{
    public int attrId;

    public int sortIndex;
}
