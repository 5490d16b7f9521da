/*
 * Declares an empty class; it has no fields or methods.
 */
using AllaNor;
using UnityEngine.EventSystems;
using UnityEngine;
namespace LogicLibrary
{
    class JingYanItemLogic 
    {
    }
}
