/*
 * Declares an empty model type derived from ModelBase, adding no members.
 */
using UnityEngine;

public class ViewingMountInfoLogic : ModelBase
{
}
