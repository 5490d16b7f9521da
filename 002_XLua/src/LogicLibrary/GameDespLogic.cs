/*
 * An empty public class in LogicLibrary with no members or behaviour.
 */
using UnityEngine;

namespace LogicLibrary
{
    public class GameDespLogic
    {
    }
}
