/*
 * Declares an empty internal class that holds no state or behavior.
 */
using AllaNor;
using UnityEngine;

namespace LogicLibrary
{
    class JinJieItemLogic
    {
    }
}
